using System;

using Microsoft.Xna.Framework;

using QUARAREN;

namespace ProjectFluid
{
    /// <summary>
    /// The game's ApplicationManager: holds what the game's parts share, the player's data among it.
    /// </summary>
    public class GameManager : ApplicationManager
    {
        #region Constants

        private const int AchievmentCount = 100;

        #endregion Constants

        #region Fields

        private static GameManager instance;

        private static bool isTrialMode = true;
        private static bool[] unlockedAchievments;

        /// <summary>
        /// In gamepad debug mode the input manager reads only look input.
        /// </summary>
        public static bool DebugKeysGamepadDebug = false;

        public static int MaxLevelIndex;

        #endregion Fields

        #region Properties

        public static IGameScreen Screen { get; private set; }
        public static GraphicsDeviceManager Graphics { get; private set; }
        public static IInputManager Input { get; private set; }
        public static IFileStreamProvider FileStreamProvider { get; private set; }
        public static float ResolutionScale { get; private set; }

        public static GameSettings GameSettings { get; private set; }
        public static Camera Camera { get; private set; }

        public static bool IsTrialMode
        {
            get { return isTrialMode; }
        }

        public static bool[] UnlockedAchievments
        {
            get { return unlockedAchievments; }
        }

        #endregion Properties

        #region Constructors

        private GameManager(ProjFluidLogger logger)
            : base("ProjectFluid", AppContext.BaseDirectory, logger)
        {
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Keeps the game's parts and gives a new player's data: default settings, no level and
        /// no achievement. The trial state is left as it is, since activation sets it first.
        /// </summary>
        public static void InitializeGameManager(IGameScreen screen, GraphicsDeviceManager graphics, ProjFluidLogger logger, IInputManager input, IFileStreamProvider fileStreamProvider, float resolutionScale)
        {
            instance = new GameManager(logger);

            Screen = screen;
            Graphics = graphics;
            Input = input;
            FileStreamProvider = fileStreamProvider;
            ResolutionScale = resolutionScale;

            GameSettings = new GameSettings();
            MaxLevelIndex = 0;
            unlockedAchievments = new bool[AchievmentCount];
            Camera = new Camera(screen);
        }

        public static void SetTrialMode(bool trialMode)
        {
            isTrialMode = trialMode;
        }

        public static void UnlockedAchievmentsLoaded(bool[] achievments)
        {
            unlockedAchievments = achievments;
        }

        /// <summary>
        /// Ends the game's ApplicationManager; IsRunning turns false.
        /// </summary>
        public static void Stop()
        {
            if (instance != null)
                instance.Dispose();
        }

        #endregion Methods
    }
}
