using System;
using System.Runtime.InteropServices;
using TalvoDor.Pdf.Internal;

namespace TalvoDor.Pdf
{
    /// <summary>
    /// List box choice field; adds the multi-select flag and the chosen items to ChoiceField.
    /// </summary>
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

        internal static ListBoxField CreateDynamicObject(IntPtr handle)
        {
            return new ListBoxField(handle);
        }

        public bool AllowMultiSelect
        {
            get
            {
                // The native getter returns the flag itself, so false cannot be told apart from
                // failure and always goes to ThrowLastError.
                var ret0 = PdfListBoxFieldGetAllowMultiSelect(Handle);
                if (ret0 == false)
                {
                    NativeBase.ThrowLastError( );
                }
                return ret0;
            }
            set
            {
                // Here false means the native setter failed, not the value that was written.
                var ret0 = PdfListBoxFieldSetAllowMultiSelect(Handle, value);
                if (ret0 == false)
                {
                    NativeBase.ThrowLastError( );
                }
            }
        }

        public ChoiceItemList ChosenItems
        {
            get
            {
                // A zero handle raises the last native error; otherwise the list wraps the native
                // chosen-items handle.
                var ret0 = PdfListBoxFieldGetChosenItems(Handle);
                if (ret0 == IntPtr.Zero)
                {
                    NativeBase.ThrowLastError( );
                }
                return ret0 != IntPtr.Zero ? Pdf.ChoiceItemList.CreateDynamicObject(ret0) : null;
            }
        }

    };
}
