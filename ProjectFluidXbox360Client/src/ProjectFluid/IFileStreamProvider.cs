using QUARAREN;

namespace ProjectFluid
{
    /// <summary>
    /// Opens the game's data files and saves the player's data.
    /// </summary>
    public interface IFileStreamProvider
    {
        StreamOperator GetLevelLoadStream(uint levelIndex);

        StreamOperator GetConfigStream();

        StreamOperator GetMaterialStream();

        void SaveUserData();
    }
}
