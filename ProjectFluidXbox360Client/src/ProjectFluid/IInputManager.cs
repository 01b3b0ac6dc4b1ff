using Microsoft.Xna.Framework;

namespace ProjectFluid
{
    /// <summary>
    /// Maps the player's controller to movement, look and menu commands.
    /// </summary>
    public interface IInputManager
    {
        #region Properties

        Vector2 PlayerMove { get; }
        Vector2 PlayerRotate { get; }
        float PlayerRun { get; }

        bool KeyDown_UseTimepad { get; }
        bool KeyDown_PlayerJump { get; }
        bool KeyDown_PlayerAction { get; }
        bool KeyDown_PlayerShoot { get; }
        bool KeyDown_PlayerWeaponChange { get; }
        bool KeyDown_MenuDown { get; }
        bool KeyDown_MenuUp { get; }
        bool KeyDown_MenuAccept { get; }
        bool KeyDown_MenuBreak { get; }
        bool KeyDown_Pause { get; }
        bool KeyDown_MenuLeft { get; }
        bool KeyDown_MenuRight { get; }

        PlayerIndex PlayerIndex { get; }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Reads the controller once a frame.
        /// </summary>
        void UpdateInput(float elapsedSeconds);

        #endregion Methods
    }
}
