/*
 * Wraps a destination that points at a page and exposes that page. Its factory reads a separate
 * native type code that starts at 0 for the plain DirectDestination. For example, a location-zoom
 * destination is code 1 here but code 3 in Destination.CreateDynamicObject.
 */
using System;
using System.Runtime.InteropServices;
using TalvoDor.Pdf.Internal;
namespace TalvoDor.Pdf
{
    public class DirectDestination: Destination
    {
        [DllImport("PdfToolboxAPI.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern IntPtr PdfDirectDestinationGetPage(IntPtr handle);

        [DllImport("PdfToolboxAPI.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern int PdfDirectDestinationGetType(IntPtr handle);

        internal DirectDestination(IntPtr handle)
            : base(handle)
        {
        }

        internal static DirectDestination CreateDynamicObject(IntPtr handle)
        {
            // Codes outside 0 to 5 give null rather than an exception.
            switch (PdfDirectDestinationGetType(handle))
            {
            case 0:
                return new DirectDestination(handle);
            case 1:
                return new LocationZoomDestination(handle);
            case 2:
                return new FitPageDestination(handle);
            case 3:
                return new FitWidthDestination(handle);
            case 4:
                return new FitHeightDestination(handle);
            case 5:
                return new FitRectangleDestination(handle);
            }
            return null;
        }

        public Page Page
        {
            get
            {
                IntPtr handle = PdfDirectDestinationGetPage(Handle);
                if (handle == IntPtr.Zero)
                {
                    // If ThrowLastError returns without throwing, the next test returns null for
                    // the missing page.
                    ThrowLastError();
                }
                if (handle == IntPtr.Zero)
                {
                    return null;
                }
                // The full namespace makes Page name the type rather than this property.
                return TalvoDor.Pdf.Page.CreateDynamicObject(handle);
            }
        }
    }
}
