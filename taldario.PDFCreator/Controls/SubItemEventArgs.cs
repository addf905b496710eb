/*
 * Event arguments that carry a list view row and the index of one of its subitems, for subitem
 * events. The end-editing variant keeps that pair and adds two values a handler can set: a display
 * text and a cancel flag.
 */
using System;
using System.Windows.Forms;

namespace taldario.PDFCreator.Controls
{
    public class SubItemEventArgs : EventArgs
    {
        private readonly ListViewItem item;
        /// <summary>
        /// The -1 initializer never survives construction, because the only constructor overwrites
        /// it with the caller's value.
        /// </summary>
        private readonly int subItem = -1;

        /// <summary>
        /// Stores both arguments as given, with no checks, so a null item or an out-of-range index
        /// passes through unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SubItemEventArgs(ListViewItem item, int subItem)
        {
            this.subItem = subItem;
            this.item = item;
        }

        public int SubItem
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.subItem;
            }
        }

        public ListViewItem Item
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.item;
            }
        }
    }

    public class SubItemEndEditingEventArgs : SubItemEventArgs
    {
        private bool cancel;
        /// <summary>
        /// Stays null until a handler assigns it.
        /// </summary>
        private string displayText;

        public SubItemEndEditingEventArgs(ListViewItem item, int subItem)
            : base(item, subItem)
        {
        }

        public string DisplayText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return displayText;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                displayText = value;
            }
        }

        /// <summary>
        /// Starts as false, the default for a bool field, until a handler sets it.
        /// </summary>
        public bool Cancel
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return cancel;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                cancel = value;
            }
        }
    }
}
