/*
 * Crew manifest update modes, from add-only to add, change and delete.
 */
namespace TORVODEX.LorneLio.Enums
{
    public enum CrewManifestUpdateType
    {
        Add = 0,
        AddChange = 1,
        AddChangeDeleteWithImportStatus = 2,
        AddChangeDeleteWithoutImportStatus = 3
    }
}
