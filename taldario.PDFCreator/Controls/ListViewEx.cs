/*
 * Turns a details ListView into an in-place cell editor. A handler of SubItemClicked receives the
 * row and the column index, then calls StartEditing with an editor control. While that edit is
 * open, _editor, _editItem and _editSubItem hold its state. EndEditing is the single exit: it
 * clears that state, unhooks the editor and raises SubItemEndEditing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace taldario.PDFCreator.Controls
{
    /// <summary>
    /// A details list view whose cells can be edited in place: a click (or double click, with
    /// DoubleClickActivation) on a cell raises SubItemClicked, and StartEditing lays an editor
    /// control over the cell. Enter, leaving the editor or picking a combo box entry ends the edit
    /// and raises SubItemEndEditing; Escape cancels it.
    /// </summary>
    public class ListViewEx : ListView
    {
        private Control _editor;
        private ListViewItem _editItem;
        private int _editSubItem;

        public bool DoubleClickActivation { get; set; }

        public event EventHandler<SubItemEventArgs> SubItemClicked;

        public event EventHandler<SubItemEndEditingEventArgs> SubItemEndEditing;

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (!DoubleClickActivation)
                RaiseSubItemClicked(e.Location);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (DoubleClickActivation)
                RaiseSubItemClicked(e.Location);
        }

        private void RaiseSubItemClicked(Point location)
        {
            var hit = HitTest(location);
            // A click on empty space, or to the right of the last column, finds no item or
            // sub-item, so no event is raised.
            if (hit.Item == null || hit.SubItem == null)
                return;
            SubItemClicked?.Invoke(this, new SubItemEventArgs(hit.Item, hit.Item.SubItems.IndexOf(hit.SubItem)));
        }

        public void StartEditing(Control editor, ListViewItem item, int subItem)
        {
            // Any earlier edit is accepted first, so only one editor is ever hooked at a time.
            EndEditing(true);
            if (item == null || subItem < 0 || subItem >= item.SubItems.Count)
                return;

            _editor = editor;
            _editItem = item;
            _editSubItem = subItem;

            // For column 0 of a row that has several sub-items, the cell is built from the item's
            // left edge and the first column's width. For example, a row at Left 0 with
            // Columns[0].Width 120 gives an editor 120 pixels wide.
            var bounds = subItem == 0 && item.SubItems.Count > 1
                ? new Rectangle(item.Bounds.Left, item.Bounds.Top, Columns[0].Width, item.Bounds.Height)
                : item.SubItems[subItem].Bounds;
            // Bounds are in this list's client coordinates. An editor hosted by another parent
            // gets them mapped through screen coordinates into that parent's; an editor without a
            // parent keeps them unchanged.
            if (editor.Parent != this)
            {
                var screen = RectangleToScreen(bounds);
                bounds = editor.Parent == null ? bounds : editor.Parent.RectangleToClient(screen);
            }

            editor.Bounds = bounds;
            editor.Text = item.SubItems[subItem].Text;
            editor.Visible = true;
            editor.BringToFront();
            editor.Focus();

            editor.Leave += EditorLeave;
            editor.KeyDown += EditorKeyDown;
            if (editor is ComboBox comboBox)
                comboBox.SelectionChangeCommitted += EditorLeave;
        }

        /// <summary>Ends the edit in progress, if any; acceptChanges false keeps the cell's text.</summary>
        public void EndEditing(bool acceptChanges)
        {
            if (_editor == null)
                return;

            // The field is cleared before anything else, so a re-entrant call, such as Leave fired
            // while the editor is hidden, returns at the null check instead of ending the edit
            // twice.
            var editor = _editor;
            _editor = null;
            editor.Leave -= EditorLeave;
            editor.KeyDown -= EditorKeyDown;
            if (editor is ComboBox comboBox)
                comboBox.SelectionChangeCommitted -= EditorLeave;

            var args = new SubItemEndEditingEventArgs(_editItem, _editSubItem);
            // On cancel the cell's current text is passed, so handlers see the unchanged value. A
            // handler may set Cancel to keep the cell as it is, or change DisplayText to store a
            // different text.
            args.DisplayText = acceptChanges ? editor.Text : _editItem.SubItems[_editSubItem].Text;
            args.Cancel = !acceptChanges;
            SubItemEndEditing?.Invoke(this, args);
            if (!args.Cancel)
                _editItem.SubItems[_editSubItem].Text = args.DisplayText;

            editor.Visible = false;
        }

        private void EditorLeave(object sender, EventArgs e)
        {
            EndEditing(true);
        }

        private void EditorKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                EndEditing(true);
            else if (e.KeyCode == Keys.Escape)
                EndEditing(false);
        }
    }
}
