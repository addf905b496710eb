/*
 * Wraps a native image handle and reads its width, height, bits per component and color space
 * through PdfToolboxAPI.dll. Each getter calls into the library on every access with the handle
 * kept by the NativeObject base, and nothing is cached, so every read reflects the native object
 * at that moment. Getters that return numbers treat zero as the failure signal and pass error
 * reporting to NativeBase.ThrowLastError. The ColorSpace getter does the same for a zero handle
 * and otherwise wraps the result in a new ColorSpace object.
 */
using System;
using System.Runtime.InteropServices;
using TalvoDor.Pdf.Internal;

namespace TalvoDor.Pdf
{
    public class Image : NativeObject{
        #region PdfImageGetWidth

        /// <summary>
        /// These imports use the stdcall convention and the Unicode character set. Their only
        /// argument is the raw native image handle.
        /// </summary>
        [DllImport("PdfToolboxAPI.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern Int32 PdfImageGetWidth(IntPtr handle);

        #endregion
        #region PdfImageGetHeight

        [DllImport("PdfToolboxAPI.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern Int32 PdfImageGetHeight(IntPtr handle);

        #endregion
        #region PdfImageIsMask

        [DllImport("PdfToolboxAPI.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern bool PdfImageIsMask(IntPtr handle);

        #endregion
        #region PdfImageGetBitsPerComponent

        [DllImport("PdfToolboxAPI.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern Int32 PdfImageGetBitsPerComponent(IntPtr handle);

        #endregion
        #region PdfImageGetColorSpace

        [DllImport("PdfToolboxAPI.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern IntPtr PdfImageGetColorSpace(IntPtr handle);

        #endregion
        internal Image(IntPtr handle) : base(handle){}

        /// <summary>
        /// Factory that other wrappers use to turn a raw handle into an Image. It adds no check of
        /// its own beyond what the base constructor does.
        /// </summary>
        internal static Image CreateDynamicObject(IntPtr handle)
        {
            return new Image(handle);
        }

        public Int32 Width
        {
            get
            {
                var result = PdfImageGetWidth(Handle);
                // Zero doubles as the error value, so a width of zero goes to ThrowLastError
                // instead of being returned.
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
                var result = PdfImageGetHeight(Handle);
                if (result == 0)
                {
                    NativeBase.ThrowLastError( );
                }
                return result;
            }
        }

        [Obsolete("Not used because ImageMasks have a separate interface. Deprecated in Version 4.12.9.0.")]
        public bool IsMask
        {
            get
            {
                var result = PdfImageIsMask(Handle);
                if (result == false)
                {
                    NativeBase.ThrowLastError( );
                }
                return result;
            }
        }

        public Int32 BitsPerComponent
        {
            get
            {
                var result = PdfImageGetBitsPerComponent(Handle);
                // The same zero-means-failure rule applies here as for Width and Height.
                if (result == 0)
                {
                    NativeBase.ThrowLastError( );
                }
                return result;
            }
        }

        public ColorSpace ColorSpace
        {
            get
            {
                var handle = PdfImageGetColorSpace(Handle);
                if (handle == IntPtr.Zero)
                {
                    NativeBase.ThrowLastError( );
                }
                // Each read builds a new ColorSpace wrapper around the returned handle. Null comes
                // back only if ThrowLastError returns after a zero handle.
                return handle != IntPtr.Zero ? ColorSpace.CreateDynamicObject(handle) : null;
            }
        }

    };
}
