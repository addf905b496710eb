/*
 * Turns Error objects into translated, user-facing messages through ITranslationUtil. Every lookup
 * uses the section "ErrorCodeInterpreter", a message key and an English fallback text.
 * InterpretErrorsInException reads the "Errors" entry that ConfigValidator.ValidateHotFolderList
 * puts into its exception's Data, and joins one InterpretError message per error. Codes whose text
 * names a hot folder format in the error's "Name" entry. All other codes use fixed text.
 */
using taldario.HotFolder.Utils;
using System;
using System.Collections.Generic;
using System.Text;

namespace taldario.HotFolder.ErrorHandling
{
    public class ErrorCodeInterpreter
    {
        public ErrorCodeInterpreter(ITranslationUtil translationUtil)
        {
            TranslationUtil = translationUtil;
        }

        private ITranslationUtil TranslationUtil { get; set; }

        public string InterpretErrorsInException(Exception exception)
        {
            // A missing entry, or one that is not a sequence of Error, gives null through the
            // as-cast, so such exceptions get the generic unknown-error text.
            var errors = exception.Data["Errors"] as IEnumerable<Error>;

            if (errors == null)
                return TranslationUtil.GetTranslation("ErrorCodeInterpreter", "UnspecifiedError",
                    "An unknown error occurred.");

            var errorMessages = new StringBuilder();

            foreach (var error in errors)
            {
                // AppendLine ends every message with a line break, including the last one. Two
                // errors give two lines and a trailing newline.
                errorMessages.AppendLine(InterpretError(error));
            }

            return errorMessages.ToString();
        }

        /// <summary>
        /// For the codes that format a name, the error must carry a "Name" entry, as
        /// CreateSettingsError provides. The Dictionary indexer throws KeyNotFoundException when it
        /// is absent.
        /// </summary>
        public string InterpretError(Error error)
        {
            var errorCode = error.ErrorCode;
            Dictionary<string, string> data = error.Data;

            switch (errorCode)
            {
                case ErrorCode.HotFolderPathNotValid:
                    return TranslationUtil.GetFormattedTranslation("ErrorCodeInterpreter", "HotFolderPathNotValid",
                        "The path to the HotFolder for {0} is not valid.", data["Name"]);

                case ErrorCode.DestinationPathNotValid:
                    return TranslationUtil.GetFormattedTranslation("ErrorCodeInterpreter", "DestinationPathNotValid",
                        "The path to the folder for converted source files for {0} is not valid.", data["Name"]);

                case ErrorCode.UnprintablePathNotValid:
                    return TranslationUtil.GetFormattedTranslation("ErrorCodeInterpreter", "UnprintablePathNotValid",
                        "The path to the folder for unprintable files for {0} is not valid.", data["Name"]);

                case ErrorCode.ChosenFolderAlreadyUsed:
                    return TranslationUtil.GetFormattedTranslation("ErrorCodeInterpreter", "ChosenFolderAlreadyUsed",
                        "The chosen HotFolder for {0} is being watched already.", data["Name"]);

                case ErrorCode.SameFolder:
                    return TranslationUtil.GetFormattedTranslation("ErrorCodeInterpreter", "SameFolder",
                        "The HotFolder and the folder for converted source files for {0} are the same.", data["Name"]);

                case ErrorCode.InvalidParentFolder:
                    // The translation key here is "InvalidParent", not the enum member's name, so
                    // translation files must use that key.
                    return TranslationUtil.GetFormattedTranslation("ErrorCodeInterpreter", "InvalidParent",
                        "The folder for converted source files {0} is not allowed to be a sub-folder of the HotFolder.", data["Name"]);

                // These codes have no data to format, so plain GetTranslation is used and errors
                // made by CreateError work.
                case ErrorCode.NoHelpFileFound:
                    return TranslationUtil.GetTranslation("ErrorCodeInterpreter", "NoHelpFileFound",
                        "No help file found.");

                case ErrorCode.NoDefaultPdfReaderFound:
                    return TranslationUtil.GetTranslation("ErrorCodeInterpreter", "NoDefaultPdfReaderFound",
                        "There is no default program to open PDF files with.");

                case ErrorCode.ErrorOpeningHelpFile:
                    return TranslationUtil.GetTranslation("ErrorCodeInterpreter", "ErrorOpeningHelpFile",
                        "An error occurred while opening the help file.");

                case ErrorCode.FilterRestrictListEmpty:
                    return TranslationUtil.GetTranslation("ErrorCodeInterpreter", "FilterRestrictListEmpty",
                        "The filter option 'Restrict' is activated but the filter list is empty.");
            }

            // Reached by any ErrorCode without a case above. It uses the same "UnspecifiedError"
            // key as the null case, but a different fallback text.
            return TranslationUtil.GetTranslation("ErrorCodeInterpreter", "UnspecifiedError",
                "An unspecified error occurred.");
        }
    }
}
