namespace ProjectFluid
{
    /// <summary>
    /// The states the game's state manager can be in.
    /// </summary>
    public enum GameState
    {
        MAIN_MENU
    }
}
