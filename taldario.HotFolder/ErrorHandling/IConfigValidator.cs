/*
 * Declares one operation that validates a whole list of hot folder configurations.
 */
using System.Collections.Generic;
using HotFolder.Settings;

namespace taldario.HotFolder.ErrorHandling
{
    public interface IConfigValidator
    {
        void ValidateHotFolderList(IList<HotFolderConfig> hotFolderList);
    }
}
