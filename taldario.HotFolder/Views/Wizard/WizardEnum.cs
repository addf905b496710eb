/*
 * Lists the wizard's steps, from naming the hot folder through the source and unprintable
 * settings, plus finish with defaults, finish and cancel.
 */
namespace taldario.HotFolder.Views.Wizard
{
    public enum WizardEnum
    {
        NameHotFolder,
        SetPath,
        Printer,
        Profile,
        OutputFiles,
        SourceFiles,
        Unprintable,
        FinishWithDefaults,
        Finish,
        Cancel
    }
}
