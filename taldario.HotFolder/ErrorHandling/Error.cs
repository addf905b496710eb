/*
 * Holds one error as an ErrorCode plus string key/value data. Instances come only from the static
 * factories: settings errors store "Name", file-manager errors add "Path", and plain errors carry
 * no data.
 */
using System.Collections.Generic;

namespace taldario.HotFolder.ErrorHandling
{
    public class Error
    {
        private readonly Dictionary<string, string> _data = new Dictionary<string, string>();

        /// <summary>
        /// Private, so every Error goes through a factory and gets the data keys its code is read
        /// with.
        /// </summary>
        private Error()
        {
        }

        public ErrorCode ErrorCode { get; set; }

        public Dictionary<string, string> Data => _data;

        public static Error CreateSettingsError(ErrorCode errorCode, string name)
        {
            return new Error {ErrorCode = errorCode, Data = {{"Name", name}}};
        }

        public static Error CreateFileManagerError(ErrorCode errorCode, string name, string path)
        {
            return new Error {ErrorCode = errorCode, Data = {{"Name", name}, {"Path", path}}};
        }

        public static Error CreateError(ErrorCode errorCode)
        {
            return new Error {ErrorCode = errorCode};
        }
    }
}
