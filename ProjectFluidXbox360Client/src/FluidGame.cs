/*
 * Runs the game host for the Xbox 360 through XNA. The constructor sets a 1280x720 back buffer.
 * Initialize hands the graphics manager, a logger, an input manager and a file stream provider to
 * the static GameManager. Each Update then drives storage-device selection until the selector
 * callback opens a container and StartGame reads UserData.bin; until then gameStarted stays false,
 * so input and game state are skipped and Draw only clears to black. SaveUserData writes the same
 * fields back in the same order, also on exit. DefaultInputManager turns one claimed gamepad into
 * per-frame movement, rotation and button flags.
 */
using System;
using System.IO;
using System.Threading;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;

using ProjectFluid;

using QUARAREN;

namespace ProjectFluid_Xbox360Client
{
	/// <summary>
	/// This is the main type for your game
	/// </summary>
	public class FluidGame : Microsoft.Xna.Framework.Game, IGameScreen
	{
		#region Constants

        /// <summary>
        /// Written first in UserData.bin; StartGame compares the stored number against 2 and 3 to
        /// decide which fields follow, so raising it needs a matching branch there.
        /// </summary>
        private const int UserDataFileVersion = 3;

		#endregion Constants

		#region Fields

		private GraphicsDeviceManager _GrDeviceMgr;
		private ProjFluidLogger _logger;
		private IInputManager _input;

        /// <summary>
        /// Set in the selector callback from EndShowSelector, which leaves it null when the player
        /// picks nothing.
        /// </summary>
        private StorageDevice device;
        /// <summary>
        /// Opened once in StorageDeviceSelectorCallback and disposed in OnExiting; while it is
        /// null, SaveUserData writes nothing and StartGame reads nothing.
        /// </summary>
        private StorageContainer container;

        /// <summary>
        /// Created in Initialize in the main menu state, and only updated and drawn once
        /// gameStarted is true.
        /// </summary>
        private GameStateManager _gameState;

        /// <summary>
        /// gameStarting is true while a selector request is pending, so Update does not open a
        /// second one; gameStarted turns true only after StartGame has finished loading user data.
        /// </summary>
        private bool gameStarting = false;
        private bool gameStarted = false;

        /// <summary>
        /// Set when the selector closes without a device; Update then shows one notice and clears
        /// it, after which a later frame opens the selector again.
        /// </summary>
        private bool selectMemCanceled = false;

        #region Resolution-Scale
        
        /// <summary>
        /// The resolution scale is a feature of the game that allows it to take
        /// advantage of high performance graphics cards by rendering everything
        /// (or most things) at a higher resolution than the screen.  This is
        /// sort of like antialiasing except it offers other benefits and gives a
        /// more dramatic effect higher scale levels.  Reducing this variable can
        /// greatly assist in the framerate of the game.  Setting it to one will
        /// completely disable resolution scales.
        /// </summary>
        public const float RESOLUTION_SCALE = 0.76f;

        #endregion Resolution-Scale

		#endregion Fields

		#region Properties

        private GraphicsDeviceManager GrDeviceMgr
        {
            get
            {
                return _GrDeviceMgr;
            }
            set
            {
                _GrDeviceMgr = value;
            }
        }

		#endregion Properties

		#region Constructors

        /// <summary>
        /// Creates a new FluidGame executor.
        /// </summary>
		public FluidGame()
		{
			// Created in the constructor so that the preferred settings below are in place when
			// the graphics device is built.
			_GrDeviceMgr = new GraphicsDeviceManager(this);

            this.Content.RootDirectory = "ProjectFluidContent_XBOX360";

            #region Set Rez
         
            this.GrDeviceMgr.PreferredBackBufferHeight = 720;
            this.GrDeviceMgr.PreferredBackBufferWidth = 1280;
            this.GrDeviceMgr.PreferredDepthStencilFormat = DepthFormat.Depth16;
            this.GrDeviceMgr.SynchronizeWithVerticalRetrace = true;
            
            this.GrDeviceMgr.PreferMultiSampling = false;
            // With a variable time step, Update and Draw run once per frame and the elapsed
            // seconds they derive vary from frame to frame; the vertical sync above paces frames
            // to the display.
            this.IsFixedTimeStep = false;

            #endregion Set Rez

            // The Guide calls used for trial mode, the storage selector and message boxes need
            // gamer services to be present.
            Components.Add(new Microsoft.Xna.Framework.GamerServices.GamerServicesComponent(this));

            System.Threading.Thread.CurrentThread.Name = "Xbox-Game-Main-Thread";
            
		}
		#endregion Constructors

		#region Methods

        protected override void OnActivated(object sender, EventArgs args)
        {
 	        base.OnActivated(sender, args);
            // Trial mode is read again on each activation, so GameManager follows the Guide's
            // current state; SaveUserData checks it before writing.
            GameManager.SetTrialMode(Guide.IsTrialMode);
        }

		/// <summary>
		/// Allows the game to perform any initialization it needs to before starting to run.
		/// This is where it can query for any required services and load any non-graphic
		/// related content.  Calling base.Initialize will enumerate through any components
		/// and initialize them as well.
		/// </summary>
		protected override void Initialize()
		{
			// base.Initialize runs first so the gamer services component is initialized before the
			// logger, input manager and GameManager are set up.
			base.Initialize();

            _logger = new ProjFluidLogger(null, ProjFluidLogger.MessageLogLevel.LOW, true);
			_input = new DefaultInputManager();

            // GameManager holds these objects statically; this class later reaches the logger and
            // camera through it, and the FileStreamProvider routes save requests back to
            // SaveUserData here.
            GameManager.InitializeGameManager(this, this.GrDeviceMgr, _logger, _input, new FileStreamProvider(this), RESOLUTION_SCALE);

            _gameState = new GameStateManager(_input, _logger, GameState.MAIN_MENU);
		}

        private void StorageDeviceSelectorCallback(IAsyncResult result)
        {
            // A null device means the player closed the selector without choosing, which takes the
            // else branch.
            device = StorageDevice.EndShowSelector(result);

            if (device != null)
            {
                try
                {
                    // The open is waited on in place, so StartGame runs only once the container is
                    // ready; any failure in opening or loading is logged and the game exits.
                    IAsyncResult asyncResult = device.BeginOpenContainer("Entropy-Data", null, null);

                    // Wait for the WaitHandle to become signaled.
                    asyncResult.AsyncWaitHandle.WaitOne();
                    container = device.EndOpenContainer(asyncResult);

                    // Close the wait handle.
                    asyncResult.AsyncWaitHandle.Close();

                    // StartGame runs inside this callback, and the exception it rethrows after
                    // logging lands in the catch below.
                    StartGame();
                }
                catch (Exception e)
                {
                    _logger.LogException(this.ToString(), "StartGame()", e, ProjFluidLogger.MessageLogLevel.ERROR);
                    try
                    {
                        this.Exit();
                    }
                    catch (Exception ei)
                    {
                        _logger.LogException(this.ToString(), "StartGame()-Message", ei, ProjFluidLogger.MessageLogLevel.ERROR);
                    }
                }
            }
            else
            {
                // Clearing gameStarting lets Update reopen the selector once the notice that
                // selectMemCanceled triggers has been dismissed.
                gameStarting = false;
                selectMemCanceled = true;
            }
        }

        private void StartGame()
        {
            StreamOperator so = null;
            try
            {
                // With no UserData.bin, as on a first run, every setting keeps its default and the
                // game is still marked as started.
                if (container != null
                    && container.FileExists("UserData.bin"))
                {
                    so = new StreamOperator(container.OpenFile("UserData.bin", FileMode.Open), true, _logger, true);

                    // The stored version decides which fields follow: version 1 files have neither
                    // the sensitivity nor the achievement flags, version 2 files lack only the
                    // sensitivity.
                    int version = so.ReadInt32();

                    // These reads must keep the exact order SaveUserData writes them in, since the
                    // file holds no field names or offsets.
                    GameManager.GameSettings.MusicVolume = so.ReadSingle();
                    GameManager.GameSettings.NoVibration = so.ReadBoolean();
                    GameManager.GameSettings.Quality = so.ReadInt32();
                    GameManager.GameSettings.SoundVolume = so.ReadSingle();
                    GameManager.GameSettings.YInverted = so.ReadBoolean();
                    // Older files get sensitivity 3, which DefaultInputManager maps to a factor of
                    // 1.0.
                    if (version >= 3)
                        GameManager.GameSettings.ControllerSensitivity = so.ReadInt32();
                    else
                        GameManager.GameSettings.ControllerSensitivity = 3;

                    GameManager.MaxLevelIndex = so.ReadInt32();

                    // For files older than version 2 the array stays all false and is still passed
                    // on, so no achievements count as unlocked.
                    bool[] bArr = new bool[100];
                    if (version >= 2)
                        for (int i = 0; i < 100; i++)
                            bArr[i] = so.ReadBoolean();

                    GameManager.UnlockedAchievmentsLoaded(bArr);

                    so.Close();
                }
            }
            catch (Exception e)
            {
                _logger.LogException(this.ToString(), "Initialize()-Load UserData", e, ProjFluidLogger.MessageLogLevel.ERROR);
                if (so != null)
                    so.Close();
                // Rethrowing hands the failure to the selector callback, which logs it and exits
                // the game, so gameStarted is never set.
                throw e;
            }

            gameStarted = true;
        }

        public void SaveUserData()
        {
            StreamOperator so = null;
            try
            {
                // Nothing is written in trial mode or without a container, and neither case
                // reports an error.
                if (container != null
                    && !GameManager.IsTrialMode)
                {
                    // FileMode.Create replaces any earlier file, and the fields then follow in the
                    // order StartGame reads them.
                    so = new StreamOperator(container.OpenFile("UserData.bin", FileMode.Create), true, _logger, true);

                    so.Write(UserDataFileVersion);
                    so.Write(GameManager.GameSettings.MusicVolume);
                    so.Write(GameManager.GameSettings.NoVibration);
                    so.Write(GameManager.GameSettings.Quality);
                    so.Write(GameManager.GameSettings.SoundVolume);
                    so.Write(GameManager.GameSettings.YInverted);
                    so.Write(GameManager.GameSettings.ControllerSensitivity);

                    so.Write(GameManager.MaxLevelIndex);

                    bool[] bArr = GameManager.UnlockedAchievments;
                    // This writes exactly 100 flags to match the fixed-size read in StartGame. An
                    // UnlockedAchievments array shorter than 100 throws here and lands in the
                    // error message path, which closes the file.
                    for (int i = 0; i < 100; i++)
                        so.Write(bArr[i]);

                    so.Close();
                }
            }
            catch (Exception e)
            {
                _logger.LogException(this.ToString(), "SaveUserData()", e, ProjFluidLogger.MessageLogLevel.ERROR);
                
                try
                {
                    // The error box is only requested while the Guide is hidden; the file is
                    // closed afterwards, and a failure in either step is logged instead of thrown.
                    if (!Guide.IsVisible)
                    {
                        Guide.BeginShowMessageBox("Storage Device Error", "Unable to save game-data", new string[] { "Ok" }, 0, Microsoft.Xna.Framework.GamerServices.MessageBoxIcon.Error, null, null);
                    }

                    if (so != null)
                        so.Close();
                }
                catch (Exception ie)
                {
                    _logger.LogException(this.ToString(), "SaveUserData()-Message", ie, ProjFluidLogger.MessageLogLevel.ERROR);
                }
            }
        }

		/// <summary>
		/// Allows the game to run logic such as updating the world,
		/// checking for collisions, gathering input, and playing audio.
		/// </summary>
		/// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Update(GameTime gameTime)
        {
            base.Update(gameTime);

            // The notice waits until the Guide is hidden; once it is shown the flag is cleared,
            // and the next frame with the Guide hidden reaches the selector branch again.
            if (selectMemCanceled && !Guide.IsVisible)
            {
                Guide.BeginShowMessageBox("Storage Device Required", "No storage device was selected. A storage device is required to continue", new string[] { "Ok" }, 0, Microsoft.Xna.Framework.GamerServices.MessageBoxIcon.None, null, null);
                selectMemCanceled = false;
            }
            else if (!gameStarted && !gameStarting && !Guide.IsVisible)
            {
                try
                {
                    // Set before the request so no further selector opens while this one is
                    // pending; the callback either starts the game or clears it again.
                    gameStarting = true;
                    StorageDevice.BeginShowSelector(StorageDeviceSelectorCallback, null);
                }
                catch
                {
                    // The selector did not open, so a later frame tries again.
                    gameStarting = false;
                }
            }

            if (gameStarted)
            {
                // Ticks divided by TicksPerSecond gives seconds, e.g. a 60 Hz frame of about
                // 166667 ticks becomes about 0.0167.
                float elapsedSeconds = (float)gameTime.ElapsedGameTime.Ticks / TimeSpan.TicksPerSecond;

                // Input is polled before the game state updates, so the state reads this frame's
                // controls.
                _input.UpdateInput(elapsedSeconds);

                _gameState.Update(elapsedSeconds);
            }
        }

        /// <summary>
		/// This is called when the game should draw itself.
		/// </summary>
		/// <param name="gameTime">Provides a snapshot of timing values.</param>
		protected override void Draw(GameTime gameTime)
		{
            if (gameStarted)
            {
                float elapsedSeconds = (float)gameTime.ElapsedGameTime.Ticks / TimeSpan.TicksPerSecond;

                _gameState.Draw(elapsedSeconds);
            }
            else
                this.GraphicsDevice.Clear(Color.Black);

            // base.Draw still runs on both branches, so registered components draw every frame.
            base.Draw(gameTime);
		}

        protected override void OnExiting(object sender, EventArgs args)
        {
            // Saving and stopping GameManager happen only after the game has started, so quitting
            // during device selection writes nothing.
            if (gameStarted)
            {
                SaveUserData();

                GameManager.Logger.EndLogging();
                GameManager.Stop();
            }

            // Disposing the container commits what was written to it.
            if (container != null)
                container.Dispose();

            base.OnExiting(sender, args);
        }

        #region IGameScreen Implementation

        public bool IsFullScreen
        {
            // The console build always reports full screen.
            get { return true; }
        }

        public int Width
        {
            get { return this.GraphicsDevice.PresentationParameters.BackBufferWidth; }
            set
            {
                // A new back buffer size takes effect through a device reset, after which the
                // camera, if one exists, rebuilds its projection for the new size.
                this.GraphicsDevice.PresentationParameters.BackBufferWidth = value;
                this.GraphicsDevice.Reset(this.GraphicsDevice.PresentationParameters);

                if (GameManager.Camera != null)
                    GameManager.Camera.UpdateProjectionMatrix();
            }
        }

        public int Height
        {
            get { return this.GraphicsDevice.PresentationParameters.BackBufferHeight; }
            set
            {
                this.GraphicsDevice.PresentationParameters.BackBufferHeight = value;
                this.GraphicsDevice.Reset(this.GraphicsDevice.PresentationParameters);

                if (GameManager.Camera != null)
                    GameManager.Camera.UpdateProjectionMatrix();
            }
        }

        public void SetSize(int width, int height)
        {
            // Both sizes are set before a single reset, instead of the two resets that setting
            // Width and then Height would cause.
            this.GraphicsDevice.PresentationParameters.BackBufferWidth = width;
            this.GraphicsDevice.PresentationParameters.BackBufferHeight = height;
            this.GraphicsDevice.Reset(this.GraphicsDevice.PresentationParameters);

            if (GameManager.Camera != null)
                GameManager.Camera.UpdateProjectionMatrix();
        }
        #endregion IGameScreen Implementation

		#endregion Methods
	}

    #region Project Fluid Classes



    /// <summary>
    /// Serves GameManager's read requests from the title's own content files and passes save
    /// requests to the game.
    /// </summary>
    public class FileStreamProvider : IFileStreamProvider
    {
        private readonly FluidGame game;
        public FileStreamProvider(FluidGame _game)
        {
            game = _game;
        }

        public StreamOperator GetLevelLoadStream(uint levelIndex)
        {
            // Levels are named by index, e.g. index 7 opens Levels\7.level.
            return new StreamOperator(TitleContainer.OpenStream("Levels\\" + levelIndex + ".level"), true, GameManager.Logger, true);
        }

        public StreamOperator GetConfigStream()
        {
            return new StreamOperator(TitleContainer.OpenStream("GameConstants.bin"), true, GameManager.Logger, true);
        }

        public StreamOperator GetMaterialStream()
        {
            return new StreamOperator(TitleContainer.OpenStream("Materials.bin"), true, GameManager.Logger, true);
        }

        public void SaveUserData()
        {
            // Saving goes back to FluidGame because the storage container lives there.
            game.SaveUserData();
        }
    }

    #endregion Project Fluid Classes

    #region Input

    /// <summary>
    /// Polls one gamepad per UpdateInput call and stores the results in fields that the properties
    /// return until the next call.
    /// </summary>
    public class DefaultInputManager : IInputManager
    {
        #region Constants

        /// <summary>
        /// Multiplier on the shaped right-stick vector, applied together with the sensitivity
        /// factor.
        /// </summary>
        private const float RotationGamePad = 3.0f;

        #endregion Constants

        #region Fields

        private Vector2 playerMoveVec = new Vector2(0.0f, 0.0f);
        private Vector2 playerRotateVec = new Vector2(0.0f, 0.0f);
        
        private float playerRun = 0.0f;

        private bool keyDown_UseTimepad = false;
        private bool keyDown_PlayerJump = false;
        private bool keyDown_PlayerAction = false;
        private bool keyDown_PlayerShoot = false;
        private bool keyDown_PlayerWeaponChange = false;
        private bool keyDown_MenuDown = false;
        private bool keyDown_MenuUp = false;
        private bool keyDown_MenuAccept = false;
        private bool keyDown_MenuBreak = false;
        private bool keyDown_Pause = false;
        private bool keyDown_MenuLeft = false;
        private bool keyDown_MenuRight = false;

        #endregion Fields

        #region IInputManager Implementation

        #region Properties

        /// <summary>
        /// Gets the direction of the player movement input controls.
        /// </summary>
        public Vector2 PlayerMove
        {
            get
            {
                return playerMoveVec;
            }
        }

        /// <summary>
        /// Gets the direction of the player rotation input controls.
        /// </summary>
        public Vector2 PlayerRotate
        {
            get
            {
                return playerRotateVec;
            }
        }

        /// <summary>
        /// Gets the amount that the player has the condition of 'run' applied.
        /// </summary>
        public float PlayerRun
        {
            get
            {
                return playerRun;
            }
        }
        
        /// <summary>
        /// Gets whether or not the keyDown_UseTimepad command is being issued
        /// </summary>
        public bool KeyDown_UseTimepad
        {
            get
            {
                return keyDown_UseTimepad;
            }
        }

        /// <summary>
        /// Gets whether or not the keyDown_PlayerJump command is being issued
        /// </summary>
        public bool KeyDown_PlayerJump
        {
            get
            {
                return keyDown_PlayerJump;
            }
        }

        /// <summary>
        /// Gets whether or not the keyDown_PlayerAction command is being issued
        /// </summary>
        public bool KeyDown_PlayerAction
        {
            get
            {
                return keyDown_PlayerAction;
            }
        }

        /// <summary>
        /// Gets whether or not the keyDown_PlayerShoot command is being issued
        /// </summary>
        public bool KeyDown_PlayerShoot
        {
            get
            {
                return keyDown_PlayerShoot;
            }
        }

        /// <summary>
        /// Gets whether or not the keyDown_PlayerWeaponChange command is being issued
        /// </summary>
        public bool KeyDown_PlayerWeaponChange
        {
            get
            {
                return keyDown_PlayerWeaponChange;
            }
        }

        /// <summary>
        /// Gets whether or not the keyDown_MenuDown command is being issued
        /// </summary>
        public bool KeyDown_MenuDown
        {
            get
            {
                return keyDown_MenuDown;
            }
        }

        /// <summary>
        /// Gets whether or not the keyDown_MenuUp command is being issued
        /// </summary>
        public bool KeyDown_MenuUp
        {
            get
            {
                return keyDown_MenuUp;
            }
        }

        /// <summary>
        /// Gets whether or not the keyDown_MenuAccept command is being issued
        /// </summary>
        public bool KeyDown_MenuAccept
        {
            get
            {
                return keyDown_MenuAccept;
            }
        }

        /// <summary>
        /// Gets whether or not the keyDown_MenuBreak command is being issued
        /// </summary>
        public bool KeyDown_MenuBreak
        {
            get
            {
                return keyDown_MenuBreak;
            }
        }

        public bool KeyDown_Pause
        {
            get
            {
                return keyDown_Pause;
            }
        }

        public bool KeyDown_MenuLeft
        {
            get
            {
                return keyDown_MenuLeft;
            }
        }

        public bool KeyDown_MenuRight
        {
            get
            {
                return keyDown_MenuRight;
            }
        }

        /// <summary>
        /// Once a pad is chosen this flag is never cleared, so input comes only from playerIndex
        /// for the rest of the session.
        /// </summary>
        private bool playerChosen = false;
        private PlayerIndex playerIndex;

        public PlayerIndex PlayerIndex
        {
            get
            {
                return playerIndex;
            }
        }

        #endregion Properties
        #region Events

        #endregion Events
        #region Methods

        public void UpdateInput(float elapsedSeconds)
        {
            GamePadState gps;

            if (!playerChosen)
            {
                // Pads 0 to 3 are checked in order, and the first connected pad showing stick
                // movement, A, B or a d-pad press claims the session; if none does, gps keeps the
                // last pad's state for the checks below this frame.
                gps = new GamePadState();

                for (int i = 0; i < 4; i++)
                {
                    gps = GamePad.GetState((PlayerIndex)i);

                    if (gps.IsConnected
                        && (gps.ThumbSticks.Right != Vector2.Zero
                        || gps.ThumbSticks.Left != Vector2.Zero
                        || gps.Buttons.A == ButtonState.Pressed
                        || gps.Buttons.B == ButtonState.Pressed
                        || gps.DPad.Left == ButtonState.Pressed
                        || gps.DPad.Right == ButtonState.Pressed
                        || gps.DPad.Up == ButtonState.Pressed
                        || gps.DPad.Down == ButtonState.Pressed))
                    {
                        playerChosen = true;
                        playerIndex = (PlayerIndex)i;

                        break;
                    }
                }
            }
            else
                gps = GamePad.GetState(playerIndex);

            // Both vectors are reset each frame so a released or disconnected pad yields zero; the
            // button flags are not reset and keep their last values when the pad is disconnected
            // or the debug flag is set.
            playerMoveVec = Vector2.Zero;
            playerRotateVec = Vector2.Zero;

            if (gps.IsConnected)
            {
                if (gps.ThumbSticks.Right != Vector2.Zero)
                {
                    playerRotateVec = gps.ThumbSticks.Right;

                    // Each axis is raised to the power 1.8 with its sign kept, softening small
                    // deflections: 0.5 becomes about 0.287 while 1.0 stays 1.0.
                    if (playerRotateVec.X < 0.0f)
                        playerRotateVec.X = -(float)Math.Pow(-playerRotateVec.X, 1.8f);
                    else if (playerRotateVec.X > 0.0f)
                        playerRotateVec.X = (float)Math.Pow(playerRotateVec.X, 1.8f);

                    if (playerRotateVec.Y < 0.0f)
                        playerRotateVec.Y = -(float)Math.Pow(-playerRotateVec.Y, 1.8f);
                    else if (playerRotateVec.Y > 0.0f)
                        playerRotateVec.Y = (float)Math.Pow(playerRotateVec.Y, 1.8f);

                    // Sensitivity settings 1, 2, 4 and 5 map to 0.4, 0.65, 1.6 and 2.4, and 3 or
                    // any other value gives 1.0; a full deflection at setting 5 becomes 1.0 * 3.0
                    // * 2.4 = 7.2.
                    float sensFact = GameManager.GameSettings.ControllerSensitivity == 1 ? 0.4f :
                        GameManager.GameSettings.ControllerSensitivity == 2 ? 0.65f :
                        GameManager.GameSettings.ControllerSensitivity == 4 ? 1.6f :
                        GameManager.GameSettings.ControllerSensitivity == 5 ? 2.4f : 1.0f;

                    playerRotateVec = playerRotateVec * RotationGamePad * sensFact;
                }

                // With GameManager's gamepad debug flag set, movement stays zero and none of the
                // button flags are updated.
                if (!GameManager.DebugKeysGamepadDebug)
                {
                    if (gps.ThumbSticks.Left != Vector2.Zero)
                    {
                        playerMoveVec = gps.ThumbSticks.Left;
                    }

                    // Triggers count as pressed at any value above zero.
                    keyDown_UseTimepad = gps.Triggers.Left > 0.0f;
                    keyDown_PlayerJump = gps.Buttons.A == ButtonState.Pressed;
                    keyDown_PlayerAction = gps.Buttons.B == ButtonState.Pressed;
                    keyDown_PlayerShoot = gps.Triggers.Right > 0.0f;
                    // Menu directions accept the d-pad or any left-stick deflection past zero on
                    // that axis, so the stick also steers menus.
                    keyDown_MenuDown = (gps.DPad.Down == ButtonState.Pressed || gps.ThumbSticks.Left.Y < 0.0f);
                    keyDown_MenuUp = (gps.DPad.Up == ButtonState.Pressed || gps.ThumbSticks.Left.Y > 0.0f);
                    keyDown_MenuAccept = gps.Buttons.A == ButtonState.Pressed;
                    keyDown_MenuBreak = gps.Buttons.B == ButtonState.Pressed;
                    keyDown_Pause = gps.Buttons.Start == ButtonState.Pressed;
                    keyDown_MenuLeft = (gps.DPad.Left == ButtonState.Pressed || gps.ThumbSticks.Left.X < 0.0f);
                    keyDown_MenuRight = (gps.DPad.Right == ButtonState.Pressed || gps.ThumbSticks.Left.X > 0.0f);
                }
            }
        }

        #endregion Methods

        #endregion InputSystem Implementation
    }

    #endregion Input

    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main(string[] args)
        {
            // The using block disposes the game once Run returns.
            using (FluidGame game = new FluidGame())
            {
                game.Run();
            }
        }
    }
}
