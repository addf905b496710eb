/*
 * Exposes the two parts of an image mask content element: the mask itself and the paint applied
 * through it. Each getter asks the native library for a handle, using the element handle from the
 * ContentElement base, and wraps a non-zero result in a new ImageMask or Paint object. A zero
 * handle is routed to NativeBase.ThrowLastError, and nothing is cached between reads.
 */
using System;
using System.Runtime.InteropServices;
using TalvoDor.Pdf.Internal;

namespace TalvoDor.Pdf
{
    public class ImageMaskElement : ContentElement
    {
        #region PdfImageMaskElementGetImageMask

        [DllImport("PdfToolboxAPI.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern IntPtr PdfImageMaskElementGetImageMask(IntPtr handle);

        #endregion
        #region PdfImageMaskElementGetPaint

        [DllImport("PdfToolboxAPI.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern IntPtr PdfImageMaskElementGetPaint(IntPtr handle);

        #endregion
        internal ImageMaskElement(IntPtr handle) : base(handle){}

        internal static ImageMaskElement CreateDynamicObject(IntPtr handle)
        {
            return new ImageMaskElement(handle);
        }

        public ImageMask ImageMask
        {
            get
            {
                var handle = PdfImageMaskElementGetImageMask(Handle);
                if (handle == IntPtr.Zero)
                {
                    NativeBase.ThrowLastError( );
                }
                // Each read yields a new ImageMask instance, so reference equality between two
                // reads does not hold. Null appears only if ThrowLastError returns.
                return handle != IntPtr.Zero ? ImageMask.CreateDynamicObject(handle) : null;
            }
        }

        public Paint Paint
        {
            get
            {
                var handle = PdfImageMaskElementGetPaint(Handle);
                if (handle == IntPtr.Zero)
                {
                    NativeBase.ThrowLastError( );
                }
                // The Paint wrapper is built through Paint.CreateDynamicObject from the raw
                // handle. A zero handle follows the same error route as ImageMask above.
                return handle != IntPtr.Zero ? Paint.CreateDynamicObject(handle) : null;
            }
        }

    };
}
