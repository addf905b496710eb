/*
 * Gives access to the image behind an image content element. The Image getter fetches a native
 * image handle on every read and wraps it in a new Image through Image.CreateDynamicObject.
 */
using System;
using System.Runtime.InteropServices;
using TalvoDor.Pdf.Internal;

namespace TalvoDor.Pdf
{
    public class ImageElement : ContentElement
    {
        #region PdfImageElementGetImage

        [DllImport("PdfToolboxAPI.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern IntPtr PdfImageElementGetImage(IntPtr handle);

        #endregion
        internal ImageElement(IntPtr handle) : base(handle){}

        internal static ImageElement CreateDynamicObject(IntPtr handle)
        {
            return new ImageElement(handle);
        }

        public Image Image
        {
            get
            {
                var handle = PdfImageElementGetImage(Handle);
                // A zero handle means failure and goes to ThrowLastError. If that call returns,
                // the getter yields null instead of a wrapper.
                if (handle == IntPtr.Zero)
                {
                    NativeBase.ThrowLastError( );
                }
                return handle != IntPtr.Zero ? Image.CreateDynamicObject(handle) : null;
            }
        }

    };
}
