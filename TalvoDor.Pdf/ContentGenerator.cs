/*
 * Wraps a native content generator that adds drawing operations to a Content object; the
 * constructor's prepend flag goes straight to the native side. Each public method forwards to one
 * native function. A null wrapper argument becomes IntPtr.Zero, and a null parameter object
 * becomes null. When a native call returns false, the method calls ThrowLastError. The class
 * declares no fields, so all of its state lives behind the handle that the base class holds.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using TalvoDor.Pdf.Internal;
namespace TalvoDor.Pdf
{
    public class ContentGenerator: NativeObject
    {
        [DllImport("PdfToolboxAPI.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern bool PdfContentGeneratorSave(IntPtr handle);

        [DllImport("PdfToolboxAPI.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern bool PdfContentGeneratorRestore(IntPtr handle);

        [DllImport("PdfToolboxAPI.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern bool PdfContentGeneratorTransform(IntPtr handle, IntPtr transformation);

        [DllImport("PdfToolboxAPI.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern bool PdfContentGeneratorPaintImage(IntPtr handle, IntPtr image, TalvoDor.Rectangle targetRect);

        [DllImport("PdfToolboxAPI.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern bool PdfContentGeneratorPaintImageMask(IntPtr handle, IntPtr imageMask, TalvoDor.Rectangle targetRect, IntPtr paint);

        [DllImport("PdfToolboxAPI.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern bool PdfContentGeneratorPaintPath(IntPtr handle, IntPtr path, IntPtr fill, StrokeParamsNative stroke, bool intersectClipping);

        [DllImport("PdfToolboxAPI.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern bool PdfContentGeneratorPaintText(IntPtr handle, IntPtr text);

        [DllImport("PdfToolboxAPI.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern bool PdfContentGeneratorPaintForm(IntPtr handle, IntPtr form, TalvoDor.Rectangle targetRect);

        [DllImport("PdfToolboxAPI.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern bool PdfContentGeneratorPaintGroup(IntPtr handle, IntPtr group, TalvoDor.Rectangle targetRect, TransparencyParamsNative transparency);

        /// <summary>
        /// This W entry takes three wide-character buffers; with CharSet.Unicode, each
        /// StringBuilder is marshalled as UTF-16 text.
        /// </summary>
        [DllImport("PdfToolboxAPI.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern bool PdfContentGeneratorPaintCodeW(IntPtr handle, StringBuilder typeBuffer, StringBuilder parametersBuffer, StringBuilder dataBuffer, IntPtr paint);

        [DllImport("PdfToolboxAPI.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern bool PdfContentGeneratorAppendContentElement(IntPtr handle, IntPtr contentElement);

        [DllImport("PdfToolboxAPI.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern IntPtr PdfNewContentGenerator(IntPtr content, bool prepend);

        internal ContentGenerator(IntPtr handle)
            : base(handle)
        {
        }

        internal static ContentGenerator CreateDynamicObject(IntPtr handle)
        {
            return new ContentGenerator(handle);
        }

        public void Save()
        {
            if (!PdfContentGeneratorSave(Handle))
            {
                ThrowLastError();
            }
        }

        public void Restore()
        {
            if (!PdfContentGeneratorRestore(Handle))
            {
                ThrowLastError();
            }
        }

        public void Transform(Transformation transformation)
        {
            // A null transformation is not rejected here; IntPtr.Zero reaches the native side, and
            // any failure comes back through ThrowLastError.
            if (!PdfContentGeneratorTransform(Handle, transformation!=null ? transformation.Handle : IntPtr.Zero))
            {
                ThrowLastError();
            }
        }

        public void PaintImage(Image image, TalvoDor.Rectangle targetRect)
        {
            // The target rectangle is passed by value next to the image handle, so no null check
            // applies to it.
            if (!PdfContentGeneratorPaintImage(Handle, image!=null ? image.Handle : IntPtr.Zero, targetRect))
            {
                ThrowLastError();
            }
        }

        public void PaintImageMask(ImageMask imageMask, TalvoDor.Rectangle targetRect, Paint paint)
        {
            if (!PdfContentGeneratorPaintImageMask(Handle, imageMask!=null ? imageMask.Handle : IntPtr.Zero, targetRect, paint!=null ? paint.Handle : IntPtr.Zero))
            {
                ThrowLastError();
            }
        }

        public void PaintPath(Path path, Paint fill, StrokeParams stroke, bool intersectClipping)
        {
            // Unlike the handle arguments, stroke is sent as its Native parameter object, or as
            // null when no stroke is given; fill follows the same zero-handle rule as path.
            if (!PdfContentGeneratorPaintPath(Handle, path!=null ? path.Handle : IntPtr.Zero, fill!=null ? fill.Handle : IntPtr.Zero, stroke!=null ? stroke.Native : null, intersectClipping))
            {
                ThrowLastError();
            }
        }

        public void PaintText(Text text)
        {
            if (!PdfContentGeneratorPaintText(Handle, text!=null ? text.Handle : IntPtr.Zero))
            {
                ThrowLastError();
            }
        }

        /// <summary>
        /// The Obsolete attribute makes the compiler warn at each call site, but the method still
        /// forwards to its own native function.
        /// </summary>
        [Obsolete("Use PaintGroup. Deprecated in Version 4.12.17.0.")]
        public void PaintForm(Form form, TalvoDor.Rectangle targetRect)
        {
            if (!PdfContentGeneratorPaintForm(Handle, form!=null ? form.Handle : IntPtr.Zero, targetRect))
            {
                ThrowLastError();
            }
        }

        public void PaintGroup(Group group, TalvoDor.Rectangle targetRect, TransparencyParams transparency)
        {
            // transparency goes as its Native object, or as null, with the group handle and the
            // target rectangle.
            if (!PdfContentGeneratorPaintGroup(Handle, group!=null ? group.Handle : IntPtr.Zero, targetRect, transparency!=null ? transparency.Native : null))
            {
                ThrowLastError();
            }
        }

        /// <summary>
        /// new StringBuilder(null) gives an empty builder, so a null type, parameters or data
        /// string reaches the native side as an empty buffer rather than a null pointer; for
        /// example, PaintCode(null, null, "x", p) sends two empty strings and "x".
        /// </summary>
        public void PaintCode(string type, string parameters, string data, Paint paint)
        {
            if (!PdfContentGeneratorPaintCodeW(Handle, new StringBuilder(type), new StringBuilder(parameters), new StringBuilder(data), paint!=null ? paint.Handle : IntPtr.Zero))
            {
                ThrowLastError();
            }
        }

        public void AppendContentElement(ContentElement contentElement)
        {
            // Takes an element handle that already exists, such as one yielded by
            // ContentExtractor, and forwards it to the native append call.
            if (!PdfContentGeneratorAppendContentElement(Handle, contentElement!=null ? contentElement.Handle : IntPtr.Zero))
            {
                ThrowLastError();
            }
        }

        /// <summary>
        /// prepend is passed unchanged to the native constructor; a null content becomes
        /// IntPtr.Zero, and CheckReturnHandleErrorCode checks the result.
        /// </summary>
        public ContentGenerator(Content content, bool prepend) : base(CheckReturnHandleErrorCode(PdfNewContentGenerator(content!=null ? content.Handle : IntPtr.Zero, prepend)))
        {
        }
    }
}
