/*
 * Wraps a node of the native form tree, giving read and write access to its display name and
 * export name through PdfToolboxAPI.dll, and acts as the factory that turns a native node handle
 * into the most specific managed class. Name getters use a two-call pattern: the first call with
 * no buffer returns the size needed, and the second fills a StringBuilder of that capacity.
 * Setters and failed size queries report errors through NativeBase.ThrowLastError.
 * FormFieldNodeMap hands out its values and lookup results through CreateDynamicObject, so nodes
 * read from a map pass through its switch.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using TalvoDor.Pdf.Internal;

namespace TalvoDor.Pdf
{
    /// <summary>
    /// A node of the document interactive form tree.
    /// </summary>
    public class FormFieldNode : NativeObject
    {
        /// <summary>
        /// Gets or sets the display name of the node.
        /// </summary>
        public string DisplayName
        {
            get
            {
                // The first call passes a null buffer and zero size, so the native side only
                // reports the buffer size it needs; zero is taken as failure.
                var size = PdfFormFieldNodeGetDisplayNameW(Handle, null, UIntPtr.Zero);
                if (size == UIntPtr.Zero)
                {
                    NativeBase.ThrowLastError();
                    // Reached only if ThrowLastError returns instead of throwing.
                    return null;
                }

                // The capacity comes from the reported size so the second call has room to write
                // the whole name; a reported size of 12 gives a builder with capacity 12.
                StringBuilder result = new StringBuilder((int)size.ToUInt32());
                PdfFormFieldNodeGetDisplayNameW(Handle, result, size);
                return result.ToString();
            }
            set
            {
                // The new name is passed in a StringBuilder, which the marshaler sends as a
                // wide-character buffer under the import's Unicode CharSet.
                var success = PdfFormFieldNodeSetDisplayNameW(Handle, new StringBuilder(value));
                if (!success)
                {
                    NativeBase.ThrowLastError();
                }
            }
        }

        /// <summary>
        /// Gets or sets the export name of the node.
        /// </summary>
        public string ExportName
        {
            get
            {
                // Same two-call size query and fill as DisplayName, against the export-name
                // functions.
                var size = PdfFormFieldNodeGetExportNameW(Handle, null, UIntPtr.Zero);
                if (size == UIntPtr.Zero)
                {
                    NativeBase.ThrowLastError();
                    return null;
                }

                StringBuilder result = new StringBuilder((int)size.ToUInt32());
                PdfFormFieldNodeGetExportNameW(Handle, result, size);
                return result.ToString();
            }
            set
            {
                var success = PdfFormFieldNodeSetExportNameW(Handle, new StringBuilder(value));
                if (!success)
                {
                    NativeBase.ThrowLastError();
                }
            }
        }

        internal FormFieldNode(IntPtr handle)
            : base(handle)
        {
        }

        /// <summary>
        /// Maps the node-level type code to a class: 0 is a plain node, 1 a SubForm, and 2 to 11
        /// the field classes in the same order as FormField's own switch shifted up by two. Any
        /// other code returns null, so Lookup and the map's value reader can receive null for an
        /// unknown node kind.
        /// </summary>
        internal static FormFieldNode CreateDynamicObject(IntPtr handle)
        {
            switch (PdfFormFieldNodeGetType(handle))
            {
                case 0: // PDF_TOOLBOX_FORM_FIELD_NODE_GENERIC
                    return new FormFieldNode(handle);

                case 1: // PDF_TOOLBOX_FORM_FIELD_NODE_SUB_FORM
                    return new SubForm(handle);

                case 2: // PDF_TOOLBOX_FORM_FIELD_GENERIC
                    return new FormField(handle);

                case 3: // PDF_TOOLBOX_FORM_FIELD_TEXT_FIELD
                    return new TextField(handle);

                case 4: // PDF_TOOLBOX_FORM_FIELD_GENERAL_TEXT_FIELD
                    return new GeneralTextField(handle);

                case 5: // PDF_TOOLBOX_FORM_FIELD_COMB_TEXT_FIELD
                    return new CombTextField(handle);

                case 6: // PDF_TOOLBOX_FORM_FIELD_PUSH_BUTTON
                    return new PushButtonField(handle);

                case 7: // PDF_TOOLBOX_FORM_FIELD_CHECK_BOX
                    return new CheckBoxField(handle);

                case 8: // PDF_TOOLBOX_FORM_FIELD_RADIO_BUTTON
                    return new RadioButtonField(handle);

                case 9: // PDF_TOOLBOX_FORM_FIELD_CHOICE_FIELD
                    return new ChoiceField(handle);

                case 10: // PDF_TOOLBOX_FORM_FIELD_LIST_BOX
                    return new ListBoxField(handle);

                case 11: // PDF_TOOLBOX_FORM_FIELD_COMBO_BOX
                    return new ComboBoxField(handle);

                default:
                    return null;
            }
        }


        /// <summary>
        /// Both name getters take a buffer and its size and return the size the name needs.
        /// </summary>
        [DllImport("PdfToolboxAPI.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern UIntPtr PdfFormFieldNodeGetDisplayNameW(IntPtr handle, StringBuilder displayNameBuffer, UIntPtr displayNameSize);

        [DllImport("PdfToolboxAPI.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern bool PdfFormFieldNodeSetDisplayNameW(IntPtr handle, StringBuilder displayNameBuffer);

        [DllImport("PdfToolboxAPI.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern UIntPtr PdfFormFieldNodeGetExportNameW(IntPtr handle, StringBuilder exportNameBuffer, UIntPtr exportNameSize);

        [DllImport("PdfToolboxAPI.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern bool PdfFormFieldNodeSetExportNameW(IntPtr handle, StringBuilder exportNameBuffer);

        /// <summary>
        /// Node-level type code read by CreateDynamicObject; its numbering differs from
        /// PdfFormFieldGetType.
        /// </summary>
        [DllImport("PdfToolboxAPI.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern int PdfFormFieldNodeGetType(IntPtr handle);
    }
}
