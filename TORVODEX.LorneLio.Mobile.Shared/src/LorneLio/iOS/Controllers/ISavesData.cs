namespace LorneLio.iOS.Controllers
{
    /// <summary>
    /// Declared in LorneLio.iOS.Controllers, not the Shared namespace, despite its location.
    /// </summary>
    public interface ISavesData
    {
        bool ValidateData();
        void SaveData();
    }
}
