/*
 * Lets the user pick a folder with the Windows Forms folder dialog and writes the chosen path into
 * a WPF text box. BrowseFolder shows the dialog and hands the result to SetText, which empties the
 * box and then calls InsertText to place the path at the caret.
 */
using System.IO;
using TextBox = System.Windows.Controls.TextBox;
using System.Windows.Forms;

namespace taldario.HotFolder.Utils
{
    public class FolderBrowser
    {
        /// <summary>
        /// Inserts at the caret and moves the caret to just after the inserted text. For example,
        /// "abcd" with the caret at 2 and text "XY" gives "abXYcd" with the caret at 4. A null text
        /// leaves the box untouched.
        /// </summary>
        private void InsertText(TextBox textBox, string text)
        {
            if (text == null)
                return;

            textBox.Focus();
            // The new caret index is computed before Text is replaced, because assigning Text can
            // move SelectionStart.
            int newIndex = textBox.SelectionStart + text.Length;
            textBox.Text = textBox.Text.Insert(textBox.SelectionStart, text);
            textBox.SelectionStart = newIndex;
        }

        private void SetText(TextBox textBox, string text)
        {
            // Emptying the box first means the insertion below replaces the whole content instead
            // of splicing into it.
            textBox.Text = "";
            InsertText(textBox, text);
        }

        public void BrowseFolder(TextBox textBox, string description)
        {
            var dialog =
                new FolderBrowserDialog
                {
                    Description = description,
                    ShowNewFolderButton = true
                };
            // The dialog opens on the box's current path only when that directory exists;
            // otherwise it opens on its own default.
            if (Directory.Exists(textBox.Text))
                dialog.SelectedPath = textBox.Text;

            // Cancelling or closing the dialog leaves the text box unchanged.
            if (dialog.ShowDialog() != DialogResult.OK)
                return;

            SetText(textBox, dialog.SelectedPath);
        }
    }
}
