/*
 * Wraps a native image mask handle and exposes only its width and height. Each property makes a
 * fresh native call with the handle held by the NativeObject base, and a result of zero is treated
 * as failure and passed to NativeBase.ThrowLastError.
 */
using System;
using System.Runtime.InteropServices;
using TalvoDor.Pdf.Internal;

namespace TalvoDor.Pdf
{
    public class ImageMask : NativeObject{
        #region PdfImageMaskGetWidth

        [DllImport("PdfToolboxAPI.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern Int32 PdfImageMaskGetWidth(IntPtr handle);

        #endregion
        #region PdfImageMaskGetHeight

        [DllImport("PdfToolboxAPI.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern Int32 PdfImageMaskGetHeight(IntPtr handle);

        #endregion
        internal ImageMask(IntPtr handle) : base(handle){}

        /// <summary>
        /// Turns a raw handle into an ImageMask wrapper. ImageMaskElement.ImageMask relies on it.
        /// </summary>
        internal static ImageMask CreateDynamicObject(IntPtr handle)
        {
            return new ImageMask(handle);
        }

        public Int32 Width
        {
            get
            {
                var result = PdfImageMaskGetWidth(Handle);
                // Zero is the failure value, so a zero width is never returned silently. It goes
                // to ThrowLastError first.
                if (result == 0)
                {
                    NativeBase.ThrowLastError( );
                }
                return result;
            }
        }

        public Int32 Height
        {
            get
            {
                var result = PdfImageMaskGetHeight(Handle);
                if (result == 0)
                {
                    NativeBase.ThrowLastError( );
                }
                return result;
            }
        }

    };
}
