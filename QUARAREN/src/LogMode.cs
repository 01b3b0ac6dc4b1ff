namespace QUARAREN
{
    /// <summary>
    /// Wie ein Logger mit den geloggten Fehlern umgeht
    /// </summary>
    public enum LogMode
    {
        /// <summary>
        /// Fehler werden nur geloggt; ob sie geworfen werden, entscheidet der Aufrufer
        /// </summary>
        Throw
    }
}
