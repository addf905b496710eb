/*
 * Exposes the group held by a content element: the Group getter asks the native library for a
 * group handle, using the handle kept by the ContentElement base, and wraps it in a new Group
 * object on every read. Two reads therefore give two different wrapper instances.
 */
using System;
using System.Runtime.InteropServices;
using TalvoDor.Pdf.Internal;

namespace TalvoDor.Pdf
{
    public class GroupElement : ContentElement
    {
        #region PdfGroupElementGetGroup

        [DllImport("PdfToolboxAPI.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern IntPtr PdfGroupElementGetGroup(IntPtr handle);

        #endregion
        internal GroupElement(IntPtr handle) : base(handle){}

        internal static GroupElement CreateDynamicObject(IntPtr handle)
        {
            return new GroupElement(handle);
        }

        public Group Group
        {
            get
            {
                var handle = PdfGroupElementGetGroup(Handle);
                // A zero handle is the native failure signal. NativeBase.ThrowLastError reports
                // it, and null is returned only if that call comes back.
                if (handle == IntPtr.Zero)
                {
                    NativeBase.ThrowLastError( );
                }
                return handle != IntPtr.Zero ? Group.CreateDynamicObject(handle) : null;
            }
        }

    };
}
