/*
 * Lists the error kinds for path checks, folder conflicts, help-file and PDF reader lookup, an
 * empty filter list, and an unknown fallback.
 */
namespace taldario.HotFolder.ErrorHandling
{
    public enum ErrorCode
    {
        HotFolderPathNotValid,
        DestinationPathNotValid,
        UnprintablePathNotValid,
        ChosenFolderAlreadyUsed,
        SameFolder,
        InvalidParentFolder,
        NoHelpFileFound,
        NoDefaultPdfReaderFound,
        ErrorOpeningHelpFile,
        FilterRestrictListEmpty,
        Unknown
    }
}
