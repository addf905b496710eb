/*
 * Adds list-box behavior to a ChoiceField: reading and changing whether several items may be
 * selected, and getting the currently chosen items as a ChoiceItemList. Each property calls into
 * PdfToolboxAPI.dll with the handle held by the base class on every access. A setter result of
 * false, or a zero list handle, is passed to NativeBase.ThrowLastError.
 */
using System;
using System.Runtime.InteropServices;
using TalvoDor.Pdf.Internal;

namespace TalvoDor.Pdf
{
    public class ListBoxField : ChoiceField
    {
        #region PdfListBoxFieldGetAllowMultiSelect

        [DllImport("PdfToolboxAPI.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern bool PdfListBoxFieldGetAllowMultiSelect(IntPtr handle);

        #endregion
        #region PdfListBoxFieldSetAllowMultiSelect

        [DllImport("PdfToolboxAPI.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern bool PdfListBoxFieldSetAllowMultiSelect(IntPtr handle, bool allowMultiSelect);

        #endregion
        #region PdfListBoxFieldGetChosenItems

        [DllImport("PdfToolboxAPI.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern IntPtr PdfListBoxFieldGetChosenItems(IntPtr handle);

        #endregion
        internal ListBoxField(IntPtr handle) : base(handle){}

        /// <summary>
        /// Wraps a raw handle in a ListBoxField with no extra checks in this class.
        /// </summary>
        internal static ListBoxField CreateDynamicObject(IntPtr handle)
        {
            return new ListBoxField(handle);
        }

        public bool AllowMultiSelect
        {
            get
            {
                var result = PdfListBoxFieldGetAllowMultiSelect(Handle);
                if (result == false)
                {
                    NativeBase.ThrowLastError( );
                }
                return result;
            }
            set
            {
                // The native setter returns false on failure. Only then is ThrowLastError called,
                // and the setter otherwise returns nothing.
                var success = PdfListBoxFieldSetAllowMultiSelect(Handle, value);
                if (success == false)
                {
                    NativeBase.ThrowLastError( );
                }
            }
        }

        public ChoiceItemList ChosenItems
        {
            get
            {
                // Returns the chosen items as a newly wrapped ChoiceItemList on each read. A zero
                // handle goes to ThrowLastError, and null is returned if that call comes back.
                var handle = PdfListBoxFieldGetChosenItems(Handle);
                if (handle == IntPtr.Zero)
                {
                    NativeBase.ThrowLastError( );
                }
                return handle != IntPtr.Zero ? Pdf.ChoiceItemList.CreateDynamicObject(handle) : null;
            }
        }

    };
}
