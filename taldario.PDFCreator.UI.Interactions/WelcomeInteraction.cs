/*
 * Defines an IInteraction type with no members, so it carries no data or behaviour of its own.
 */
using taldario.Obsidian.Interaction;

namespace taldario.PDFCreator.UI.Interactions
{
    public class WelcomeInteraction : IInteraction
    {
    }
}
