/*
 * Extends the text field wrapper with four flags read and written through PdfToolboxAPI.dll:
 * multiline, password, no spell check and no scroll. Each property pairs a native getter with a
 * native setter on the handle inherited from NativeObject, and a false result from a setter is
 * turned into an exception by NativeBase.ThrowLastError. Instances come from the FormField and
 * FormFieldNode factories when the native type code names a general text field, or from this
 * class's own CreateDynamicObject.
 */
using System;
using System.Runtime.InteropServices;
using TalvoDor.Pdf.Internal;

namespace TalvoDor.Pdf
{
    /// <summary>
    /// A general text field.
    /// </summary>
    public class GeneralTextField : TextField
    {
        /// <summary>
        /// Specifies whether the text field contains multiple lines of text.
        /// </summary>
        public bool Multiline
        {
            get
            {
                var result = PdfGeneralTextFieldGetMultiline(Handle);
                if (!result)
                {
                    NativeBase.ThrowLastError();
                }

                return result;
            }
            set
            {
                // The setter reports success, not the new flag value; false raises the last native
                // error.
                var success = PdfGeneralTextFieldSetMultiline(Handle, value);
                if (!success)
                {
                    NativeBase.ThrowLastError();
                }
            }
        }

        /// <summary>
        /// Specifies whether the text field is a password field.
        /// </summary>
        public bool Password
        {
            get
            {
                var result = PdfGeneralTextFieldGetPassword(Handle);
                if (!result)
                {
                    NativeBase.ThrowLastError();
                }

                return result;
            }
            set
            {
                // Same success check as Multiline; the flag is sent as a plain bool argument,
                // marshaled by default as a four-byte BOOL.
                var success = PdfGeneralTextFieldSetPassword(Handle, value);
                if (!success)
                {
                    NativeBase.ThrowLastError();
                }
            }
        }


        /// <summary>
        /// Specifies whether text must not be spell-checked.
        /// </summary>
        public bool DoNotSpellCheck
        {
            get
            {
                var result = PdfGeneralTextFieldGetDoNotSpellCheck(Handle);
                if (!result)
                {
                    NativeBase.ThrowLastError();
                }

                return result;
            }
            set
            {
                // Same pattern: write the flag, then raise the last native error on false.
                var success = PdfGeneralTextFieldSetDoNotSpellCheck(Handle, value);
                if (!success)
                {
                    NativeBase.ThrowLastError();
                }
            }
        }

        /// <summary>
        /// Specifies whether the text field must not scroll when text is longer than the
        /// field.
        /// </summary>
        public bool DoNotScroll
        {
            get
            {
                var result = PdfGeneralTextFieldGetDoNotScroll(Handle);
                if (!result)
                {
                    NativeBase.ThrowLastError();
                }

                return result;
            }
            set
            {
                // Same write-then-check pattern for the scroll flag.
                var success = PdfGeneralTextFieldSetDoNotScroll(Handle, value);
                if (!success)
                {
                    NativeBase.ThrowLastError();
                }
            }
        }


        /// <summary>
        /// Chains through TextField so the handle is held by the shared base wrapper.
        /// </summary>
        internal GeneralTextField(IntPtr handle)
            : base(handle)
        {
        }

        /// <summary>
        /// Hides the inherited factory and makes none of the type-code check that FormField's
        /// factory makes, so the caller must already know the handle is a general text field.
        /// </summary>
        internal new static GeneralTextField CreateDynamicObject(IntPtr handle)
        {
            return new GeneralTextField(handle);
        }


        /// <summary>
        /// Each flag has a get and a set import; the setter returns a success bool.
        /// </summary>
        [DllImport("PdfToolboxAPI.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern bool PdfGeneralTextFieldGetMultiline(IntPtr handle);

        [DllImport("PdfToolboxAPI.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern bool PdfGeneralTextFieldSetMultiline(IntPtr handle, bool multiline);

        [DllImport("PdfToolboxAPI.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern bool PdfGeneralTextFieldGetPassword(IntPtr handle);

        [DllImport("PdfToolboxAPI.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern bool PdfGeneralTextFieldSetPassword(IntPtr handle, bool password);

        [DllImport("PdfToolboxAPI.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern bool PdfGeneralTextFieldGetDoNotSpellCheck(IntPtr handle);

        [DllImport("PdfToolboxAPI.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern bool PdfGeneralTextFieldSetDoNotSpellCheck(IntPtr handle, bool doNotSpellCheck);

        [DllImport("PdfToolboxAPI.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern bool PdfGeneralTextFieldGetDoNotScroll(IntPtr handle);

        [DllImport("PdfToolboxAPI.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern bool PdfGeneralTextFieldSetDoNotScroll(IntPtr handle, bool doNotScroll);
    }
}
