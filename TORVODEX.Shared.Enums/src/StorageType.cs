/*
 * Where content is stored: Database at zero, FileSystem at one.
 */
namespace TORVODEX.Shared.Enums
{
    public enum StorageType
    {
        Database = 0,
        FileSystem
    }
}
