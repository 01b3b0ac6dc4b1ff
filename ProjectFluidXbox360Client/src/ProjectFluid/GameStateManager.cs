using Microsoft.Xna.Framework;

namespace ProjectFluid
{
    /// <summary>
    /// Drives the game's current state each frame.
    /// </summary>
    public class GameStateManager
    {
        private readonly IInputManager input;
        private readonly ProjFluidLogger logger;
        private GameState state;

        public GameStateManager(IInputManager input, ProjFluidLogger logger, GameState state)
        {
            this.input = input;
            this.logger = logger;
            this.state = state;
        }

        public void Update(float elapsedSeconds)
        {
            // The screens of the states are not part of this program, so the state stays as it is.
        }

        public void Draw(float elapsedSeconds)
        {
            GameManager.Graphics.GraphicsDevice.Clear(Color.Black);
        }
    }
}
