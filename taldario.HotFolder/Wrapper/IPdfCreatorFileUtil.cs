/*
 * Declares checks for a file association's open entry, for rooted paths and for valid file names.
 */
namespace taldario.HotFolder.Wrapper
{
    public interface IPdfCreatorFileUtil
    {
        bool FileAssocHasOpen(string fileAssoc);

        bool IsValidRootedPath(string path);

        bool IsValidFileName(string fileName);
    }
}
