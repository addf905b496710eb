/*
 * Exposes the name of a destination that refers to another destination by name. The Name getter
 * uses the two-call protocol: it first asks the native side for the required buffer size, then
 * reads the name into a StringBuilder of that capacity.
 */
using System;
using System.Runtime.InteropServices;
using TalvoDor.Pdf.Internal;

namespace TalvoDor.Pdf
{
    public class NamedDestination : Destination
    {
        #region PdfNamedDestinationGetNameW

        [DllImport("PdfToolboxAPI.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern UIntPtr PdfNamedDestinationGetNameW(IntPtr handle, [MarshalAs(UnmanagedType.LPWStr)]System.Text.StringBuilder nameBuffer, UIntPtr nameSize);

        #endregion
        internal NamedDestination(IntPtr handle) : base(handle){}

        internal static NamedDestination CreateDynamicObject(IntPtr handle)
        {
            return new NamedDestination(handle);
        }

        public String Name
        {
            get
            {
                //first Call with out|null to get the requested buffer size.
                UIntPtr size = PdfNamedDestinationGetNameW(Handle, null, UIntPtr.Zero);
                // A zero size means failure. It goes to ThrowLastError, and null is returned if
                // that call comes back.
                if( size == UIntPtr.Zero)
                {
                    NativeBase.ThrowLastError( );
                    return null;
                }

                //second call with right buffer size to read out value.
                System.Text.StringBuilder sb = new System.Text.StringBuilder((int)size.ToUInt32());

                // The size from the first call is passed again here. This call's return value is
                // not checked, and the builder's text is returned as is.
                PdfNamedDestinationGetNameW( Handle, sb, size);
                return sb.ToString();
            }
        }

    };
}
