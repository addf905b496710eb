/*
 * Declares file-system helpers: listing all files in a directory, checking whether a file exists,
 * is readable or is hidden, and removing tokens from a path.
 */
using System.Collections.Generic;

namespace taldario.HotFolder
{
    public interface IFileUtil
    {
        IList<string> GetListOfAllFilesInDirectory(string dir);

        bool FileExists(string fullPath);

        bool FileIsReadable(string fullPath);

        bool FileIsHidden(string fullPath);

        string GetPathWithoutTokens(string originalPath);
    }
}
