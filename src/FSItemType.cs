/*
 * Marks a file-system item as a folder (0) or a file (1).
 */
namespace SRF
{
    public enum FSItemType
    {
        Folder = 0,
        File = 1
    }
}
