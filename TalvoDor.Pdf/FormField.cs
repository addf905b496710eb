/*
 * Wraps a native interactive form field handle and exposes its widgets and its read-only, required
 * and do-not-export flags, each property forwarding to one PdfToolboxAPI.dll function through the
 * Handle inherited from NativeObject. A zero handle or a false result from a call is passed to
 * NativeBase.ThrowLastError. CreateDynamicObject asks the native side for a field type code and
 * builds the matching managed subclass, so a caller holding only a handle gets the most specific
 * known field class. AddNewWidget creates a widget on the native field and wraps the returned
 * handle in the same way.
 */
using System;
using System.Runtime.InteropServices;
using TalvoDor.Pdf.Internal;

namespace TalvoDor.Pdf
{
    /// <summary>
    /// An interactive form field.
    /// </summary>
    public class FormField : FormFieldNode
    {
        /// <summary>
        /// A collection of the widget nodes of this form field.
        /// </summary>
        public WidgetList Widgets
        {
            get
            {
                // PdfFormFieldGetWidgets returns a handle to the field's widget collection; a zero
                // handle is the native failure signal, so the last native error is raised.
                IntPtr handle = PdfFormFieldGetWidgets(Handle);
                if (handle == IntPtr.Zero)
                {
                    NativeBase.ThrowLastError();
                }

                // This second check only matters if ThrowLastError returns without throwing; the
                // getter then yields null rather than wrapping a zero handle.
                if (handle == IntPtr.Zero)
                {
                    return null;
                }

                // WidgetList.CreateDynamicObject builds the managed wrapper around the native
                // handle; each read of Widgets repeats the native call.
                return WidgetList.CreateDynamicObject(handle);
            }
        }

        /// <summary>
        /// Specifies whether the value of the field is read-only.
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                var result = PdfFormFieldGetReadOnly(Handle);
                if (!result)
                {
                    NativeBase.ThrowLastError();
                }

                return result;
            }
            set
            {
                // Setters report success as a bool, not the new value; false is turned into an
                // exception carrying the last native error.
                var success = PdfFormFieldSetReadOnly(Handle, value);
                if (!success)
                {
                    NativeBase.ThrowLastError();
                }
            }
        }

        /// <summary>
        /// Specifies whether the value of the field is required&#x2014;i. e. whether it shall
        /// have a non-empty value.
        /// </summary>
        public bool Required
        {
            get
            {
                var result = PdfFormFieldGetRequired(Handle);
                if (!result)
                {
                    NativeBase.ThrowLastError();
                }

                return result;
            }
            set
            {
                var success = PdfFormFieldSetRequired(Handle, value);
                if (!success)
                {
                    NativeBase.ThrowLastError();
                }
            }
        }

        /// <summary>
        /// Specifies whether the field shall export its value on submitting the form.
        /// </summary>
        public bool DoNotExport
        {
            get
            {
                var result = PdfFormFieldGetDoNotExport(Handle);
                if (!result)
                {
                    NativeBase.ThrowLastError();
                }

                return result;
            }
            set
            {
                var success = PdfFormFieldSetDoNotExport(Handle, value);
                if (!success)
                {
                    NativeBase.ThrowLastError();
                }
            }
        }
        
        /// <summary>
        /// Adds a new widget to this form field.
        /// </summary>
        /// <param name="rectangle">The widget's rectangle.</param>
        /// <returns>The new widget.</returns>
        public Widget AddNewWidget(Rectangle rectangle)
        {
            // The rectangle goes to the native side, which creates the widget on this field and
            // returns its handle, or zero on failure.
            IntPtr handle = PdfFormFieldAddNewWidget(Handle, rectangle);
            if (handle == IntPtr.Zero)
            {
                NativeBase.ThrowLastError();
            }

            // As in Widgets, null comes back only when ThrowLastError returns instead of throwing.
            if (handle == IntPtr.Zero)
            {
                return null;
            }

            return Widget.CreateDynamicObject(handle);
        }

        /// <summary>
        /// Internal so that wrappers are made inside the assembly, through the CreateDynamicObject
        /// factories or subclass constructors, from a handle the native side has already produced.
        /// </summary>
        internal FormField(IntPtr handle)
            : base(handle)
        {
        }

        /// <summary>
        /// Hides FormFieldNode.CreateDynamicObject and uses PdfFormFieldGetType, whose codes 0 to 9
        /// name field kinds only; any other code, such as one for a sub form, yields null. For
        /// example, code 5 gives a CheckBoxField, while the node-level switch uses 7 for that same
        /// class, so a code must be read against the function that returned it.
        /// </summary>
        internal new static FormField CreateDynamicObject(IntPtr handle)
        {
            switch (PdfFormFieldGetType(handle))
            {
                case 0: // PDF_TOOLBOX_FORM_FIELD_GENERIC
                    return new FormField(handle);

                case 1: // PDF_TOOLBOX_FORM_FIELD_TEXT_FIELD
                    return new TextField(handle);

                case 2: // PDF_TOOLBOX_FORM_FIELD_GENERAL_TEXT_FIELD
                    return new GeneralTextField(handle);

                case 3: // PDF_TOOLBOX_FORM_FIELD_COMB_TEXT_FIELD
                    return new CombTextField(handle);

                case 4: // PDF_TOOLBOX_FORM_FIELD_PUSH_BUTTON
                    return new PushButtonField(handle);

                case 5: // PDF_TOOLBOX_FORM_FIELD_CHECK_BOX
                    return new CheckBoxField(handle);

                case 6: // PDF_TOOLBOX_FORM_FIELD_RADIO_BUTTON
                    return new RadioButtonField(handle);

                case 7: // PDF_TOOLBOX_FORM_FIELD_CHOICE_FIELD
                    return new ChoiceField(handle);

                case 8: // PDF_TOOLBOX_FORM_FIELD_LIST_BOX
                    return new ListBoxField(handle);

                case 9: // PDF_TOOLBOX_FORM_FIELD_COMBO_BOX
                    return new ComboBoxField(handle);

                // Unknown codes produce null rather than an exception, so callers must handle a
                // null result.
                default:
                    return null;
            }
        }


        /// <summary>
        /// All imports use StdCall and Unicode strings; a bool return is marshaled by default as a
        /// four-byte Win32 BOOL, and the first argument is always the wrapper's own native handle.
        /// </summary>
        [DllImport("PdfToolboxAPI.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr PdfFormFieldGetWidgets(IntPtr handle);

        [DllImport("PdfToolboxAPI.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern bool PdfFormFieldGetReadOnly(IntPtr handle);

        [DllImport("PdfToolboxAPI.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern bool PdfFormFieldSetReadOnly(IntPtr handle, bool readOnly);

        [DllImport("PdfToolboxAPI.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern bool PdfFormFieldGetRequired(IntPtr handle);

        [DllImport("PdfToolboxAPI.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern bool PdfFormFieldSetRequired(IntPtr handle, bool required);

        [DllImport("PdfToolboxAPI.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern bool PdfFormFieldGetDoNotExport(IntPtr handle);

        [DllImport("PdfToolboxAPI.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern bool PdfFormFieldSetDoNotExport(IntPtr handle, bool doNotExport);

        [DllImport("PdfToolboxAPI.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr PdfFormFieldAddNewWidget(IntPtr handle, Rectangle rectangle);

        /// <summary>
        /// Returns the field-level type code consumed by CreateDynamicObject above.
        /// </summary>
        [DllImport("PdfToolboxAPI.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern int PdfFormFieldGetType(IntPtr handle);
    }
}
