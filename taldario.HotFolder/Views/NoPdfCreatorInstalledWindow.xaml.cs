using System.Diagnostics;
using System.Drawing.Imaging;
using System.IO;
using System.Media;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using taldario.HotFolder.Utils;

namespace taldario.HotFolder.Views
{
    /// <summary>
    ///     This window should be displayed, when the hotfolder start without a pdfcreator.
    /// </summary>
    public partial class NoPdfCreatorInstalledWindow : HotFolderWindow
    {
        public NoPdfCreatorInstalledWindow()
        {
            InitializeComponent();

            // The system warning icon is a GDI icon, so it is turned into a WPF image before it
            // can fill the icon box.
            var image = new System.Windows.Controls.Image {
                Source = ConvertBitmap(System.Drawing.SystemIcons.Warning.ToBitmap())
            };

            // The warning sound plays before the window is shown, so it comes as the window opens.
            SystemSounds.Hand.Play();

            WarningIconBox.Content = image;
            // Translation runs last so it also covers texts set in code above.
            TranslationUtil.Instance.TranslatorInstance.Translate(this);
        }

        /// <summary>
        ///     The system icon, must convert to a bitmap to become an image.
        /// </summary>
        private BitmapImage ConvertBitmap(System.Drawing.Bitmap value)
        {
            var stream = new MemoryStream();
            value.Save(stream, ImageFormat.Png);
            var bmp = new BitmapImage();
            bmp.BeginInit();
            // The stream is rewound after Save so the image decoder reads the PNG from its start;
            // it stays open because the image keeps it as its source.
            stream.Seek(0, SeekOrigin.Begin);
            bmp.StreamSource = stream;
            bmp.EndInit();
            return bmp;
        }

        /// <summary>
        ///     opens the info website of taldario
        /// </summary>
        private void InfoButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Yes opens the info website and also closes the window, so the user is not asked
            // twice.
            Process.Start(@"http://www.taldario.org/pdfcreator");
            Close();
        }

        /// <summary>
        ///     Closes the window
        /// </summary>
        private void NoButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        ///     Opens the help, when F1 is pressed
        /// </summary>
        private void NoPdfCreatorInstalledWindow_OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.F1)
                ShowHelp();
        }
    }
}
