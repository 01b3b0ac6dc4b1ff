namespace ProjectFluid
{
    /// <summary>
    /// The player's settings, saved with the user data. A new player gets these defaults.
    /// </summary>
    public class GameSettings
    {
        public float MusicVolume = 1.0f;
        public bool NoVibration = false;
        public int Quality = 0;
        public float SoundVolume = 1.0f;
        public bool YInverted = false;

        /// <summary>
        /// 1 to 5; the middle setting 3 gives a look factor of 1.0.
        /// </summary>
        public int ControllerSensitivity = 3;
    }
}
