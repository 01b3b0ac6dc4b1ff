namespace ProjectFluid
{
    /// <summary>
    /// The screen the game draws to.
    /// </summary>
    public interface IGameScreen
    {
        bool IsFullScreen { get; }

        int Width { get; set; }

        int Height { get; set; }

        void SetSize(int width, int height);
    }
}
