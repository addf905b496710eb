// Stand-in for the maker's taldario.Controls title panel: a panel with its Text as a title line on
// top and a Content panel below that holds the panel's controls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace taldario.Controls.TitlePanel
{
    public class TitlePanel : Panel
    {
        private readonly Label _title = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 24 };

        public TitlePanel()
        {
            Content = new Panel { Dock = DockStyle.Fill };
            Controls.Add(Content);
            Controls.Add(_title);
        }

        public Panel Content { get; private set; }

        public Panel ContentPanel
        {
            get { return Content; }
        }

        public Font TitleFont
        {
            get { return _title.Font; }
            set { _title.Font = value; }
        }

        public override string Text
        {
            get { return _title.Text; }
            set { _title.Text = value; }
        }
    }
}
