/*
 * Wraps a native XObject group handle, exposing its size and content for reading and its isolated
 * and knockout flags for reading and writing, each through one PdfToolboxAPI.dll call. Failures
 * signalled by false or a zero handle are passed to NativeBase.ThrowLastError.
 */
using System;
using System.Runtime.InteropServices;
using TalvoDor.Pdf.Internal;

namespace TalvoDor.Pdf
{
    /// <summary>
    /// An XObject group.
    /// </summary>
    public class Group : NativeObject
    {
        /// <summary>
        /// The size of this group.
        /// </summary>
        public Size Size
        {
            get
            {
                // A fresh Size is handed to the native call, which writes into it through the
                // [Out, In] marshaling on the import; the filled object is what the getter
                // returns.
                var size = new Size();
                var success = PdfGroupGetSize(Handle, size);
                if (!success)
                {
                    NativeBase.ThrowLastError();
                    // Reached only if ThrowLastError returns instead of throwing.
                    return null;
                }

                return size;
            }
        }

        /// <summary>
        /// The content of this group.
        /// </summary>
        public Content Content
        {
            get
            {
                IntPtr handle = PdfGroupGetContent(Handle);
                if (handle == IntPtr.Zero)
                {
                    NativeBase.ThrowLastError();
                }

                // Same zero-handle fallback as the other handle getters: null only when
                // ThrowLastError returns.
                if (handle == IntPtr.Zero)
                {
                    return null;
                }

                // The content handle is wrapped through the Content class's own factory.
                return TalvoDor.Pdf.Content.CreateDynamicObject(handle);
            }
        }

        /// <summary>
        /// Specifies whether this group is an isolated group.
        /// </summary>
        public bool Isolated
        {
            get
            {
                var result = PdfGroupGetIsolated(Handle);
                if (!result)
                {
                    NativeBase.ThrowLastError();
                }

                return result;
            }
            set
            {
                // Setter success is checked; false raises the last native error.
                var success = PdfGroupSetIsolated(Handle, value);
                if (!success)
                {
                    NativeBase.ThrowLastError();
                }
            }
        }

        /// <summary>
        /// Specifies whether this group is an knockout group.
        /// </summary>
        public bool Knockout
        {
            get
            {
                var result = PdfGroupGetKnockout(Handle);
                if (!result)
                {
                    NativeBase.ThrowLastError();
                }

                return result;
            }
            set
            {
                // Same success check as Isolated, for the knockout flag.
                var success = PdfGroupSetKnockout(Handle, value);
                if (!success)
                {
                    NativeBase.ThrowLastError();
                }
            }
        }


        internal Group(IntPtr handle)
            : base(handle)
        {
        }

        /// <summary>
        /// Always a plain Group; no type code is queried.
        /// </summary>
        internal new static Group CreateDynamicObject(IntPtr handle)
        {
            return new Group(handle);
        }


        /// <summary>
        /// [Out, In] makes the marshaler copy the Size object's fields to native memory and back
        /// after the call, which is how the getter receives the result.
        /// </summary>
        [DllImport("PdfToolboxAPI.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern bool PdfGroupGetSize(IntPtr handle, [Out, In] Size size);

        [DllImport("PdfToolboxAPI.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr PdfGroupGetContent(IntPtr handle);

        [DllImport("PdfToolboxAPI.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern bool PdfGroupGetIsolated(IntPtr handle);

        [DllImport("PdfToolboxAPI.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern bool PdfGroupSetIsolated(IntPtr handle, bool isolated);

        [DllImport("PdfToolboxAPI.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern bool PdfGroupGetKnockout(IntPtr handle);

        [DllImport("PdfToolboxAPI.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern bool PdfGroupSetKnockout(IntPtr handle, bool knockout);
    }
}
