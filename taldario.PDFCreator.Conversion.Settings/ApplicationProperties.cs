/*
 * Declares a class with no fields, whose only member is an empty public parameterless constructor.
 */
namespace taldario.PDFCreator.Conversion.Settings
{
    public class ApplicationProperties
    {
        public ApplicationProperties()
        {
        }
    }
}
