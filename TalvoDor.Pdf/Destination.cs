/*
 * Wraps a native destination handle and picks the managed subclass that matches the native type
 * code. The Target property turns any destination into a DirectDestination through that class's
 * own factory, which uses a different numbering.
 */
using System;
using System.Runtime.InteropServices;
using TalvoDor.Pdf.Internal;
namespace TalvoDor.Pdf
{
    public class Destination: NativeObject
    {
        [DllImport("PdfToolboxAPI.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern IntPtr PdfDestinationGetTarget(IntPtr handle);

        [DllImport("PdfToolboxAPI.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern int PdfDestinationGetType(IntPtr handle);

        internal Destination(IntPtr handle)
            : base(handle)
        {
        }

        internal static Destination CreateDynamicObject(IntPtr handle)
        {
            // Codes 0 to 7 map in order to Destination, NamedDestination, DirectDestination and
            // the five direct kinds; any other code yields null instead of an exception.
            switch (PdfDestinationGetType(handle))
            {
            case 0:
                return new Destination(handle);
            case 1:
                return new NamedDestination(handle);
            case 2:
                return new DirectDestination(handle);
            case 3:
                return new LocationZoomDestination(handle);
            case 4:
                return new FitPageDestination(handle);
            case 5:
                return new FitWidthDestination(handle);
            case 6:
                return new FitHeightDestination(handle);
            case 7:
                return new FitRectangleDestination(handle);
            }
            return null;
        }

        public DirectDestination Target
        {
            get
            {
                IntPtr handle = PdfDestinationGetTarget(Handle);
                if (handle == IntPtr.Zero)
                {
                    ThrowLastError();
                }
                // Reached only if ThrowLastError returns; the target handle is then classified by
                // DirectDestination's numbering, not by the one above.
                if (handle == IntPtr.Zero)
                {
                    return null;
                }
                return DirectDestination.CreateDynamicObject(handle);
            }
        }
    }
}
