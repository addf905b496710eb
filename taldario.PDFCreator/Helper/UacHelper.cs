using System.Security.Principal;

namespace taldario.PDFCreator.Helper
{
    public static class UacHelper
    {
        /// <summary>True when the current user is an administrator.</summary>
        public static bool UserIsAdmin()
        {
            return new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator);
        }
    }
}
