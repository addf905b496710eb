/*
 * Hides the main window from the taskbar when it is minimized and shows a tray icon in its place,
 * whose menu can reopen the window, start or stop the hot folder through the view model's
 * commands, or close the window. Enable wraps the window in an instance that listens to
 * StateChanged. The first state change builds the NotifyIcon and its menu, and every later change
 * refreshes the icon, tooltip and visibility. The menu is rebuilt each time it pops up, so the
 * Start/Stop entry matches the view model's IsRunning at that moment.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using taldario.HotFolder.Properties;
using taldario.HotFolder.Views;
using MenuItem = System.Windows.Forms.MenuItem;

namespace taldario.HotFolder.Utils
{
    // Inside the namespace, so that Resources names the icons and not the namespace taldario.HotFolder.Resources.
    using Resources = Properties.Resources;

    public static class MinimizeToTray
    {
        /// <summary>
        /// The returned instance lets the caller run UpdateWindowState later; the window's
        /// StateChanged and Closed events also hold references to its handlers.
        /// </summary>
        public static MinimizeToTrayInstance Enable(MainWindow window, bool balloonShown = false)
        {
            return new MinimizeToTrayInstance(window, balloonShown);
        }

        public class MinimizeToTrayInstance
        {
            /// <summary>
            /// Becomes true once the minimized balloon has appeared and never goes back, so the
            /// balloon shows at most once per instance.
            /// </summary>
            private bool _balloonShown;
            private ContextMenu _contextMenu;
            /// <summary>
            /// Stays null until the first HandleStateChanged, which is why the Closed handler
            /// disposes it with a null check.
            /// </summary>
            private NotifyIcon _notifyIcon;
            private readonly MainWindow _window;

            /// <summary>
            /// Passing balloonShown as true suppresses the one-time "minimized" balloon for this
            /// instance.
            /// </summary>
            public MinimizeToTrayInstance(MainWindow window, bool balloonShown)
            {
                _window = window;
                _window.StateChanged += HandleStateChanged;
                // The tray icon goes with the window, so no dead icon stays in the tray.
                _window.Closed += (sender, e) => _notifyIcon?.Dispose();
                _balloonShown = balloonShown;
            }

            private void menuItemExit_Click(object sender, EventArgs e)
            {
                _window.Close();
            }

            private void menuItemStart_Click(object sender, EventArgs e)
            {
                _window.ViewModel.StartHotFolderCommand.Execute(null);
                // The icon is switched at once rather than on the next state change: the bright
                // icon means running and the dark one means stopped, the same rule
                // HandleStateChanged uses.
                _notifyIcon.Icon = Resources.HotFolder;
            }

            private void menuItemStop_Click(object sender, EventArgs e)
            {
                _window.ViewModel.StopHotFolderCommand.Execute(null);
                _notifyIcon.Icon = Resources.HotFolder_dark;
            }

            private void menuItemOpen_Click(object sender, EventArgs e)
            {
                // Restoring the window raises StateChanged, which hides the tray icon and shows
                // the window in the taskbar again.
                _window.WindowState = WindowState.Normal;
            }

            private void HandleStateChanged(object sender, EventArgs e)
            {
                // Built on first use; this first menu holds only the Open item, and
                // ContextMenu_Popup replaces its contents with the full menu each time it opens.
                if (_notifyIcon == null)
                {
                    _notifyIcon = new NotifyIcon();
                    _notifyIcon.BalloonTipClicked += HandleNotifyIconOrBalloonClicked;
                    _notifyIcon.DoubleClick += HandleNotifyIconOrBalloonClicked;

                    var menuItemOpen = new MenuItem
                    {
                        Index = 0,
                        Text = TranslationUtil.Instance.GetTranslation("MinimizeToTray", "Open", "Open HotFolder")
                    };
                    menuItemOpen.Click += menuItemOpen_Click;

                    _contextMenu = new ContextMenu(new[] {menuItemOpen});
                    _contextMenu.Popup += ContextMenu_Popup;
                    _notifyIcon.ContextMenu = _contextMenu;
                }

                // Refreshed on every call so the icon and tooltip follow IsRunning and the window
                // title, even if these changed while the window was open.
                _notifyIcon.Icon = _window.ViewModel.IsRunning ? Resources.HotFolder : Resources.HotFolder_dark;
                _notifyIcon.Text = _window.Title;

                var shouldMinimize = _window.WindowState == WindowState.Minimized;

                // The taskbar button and the tray icon never show together: a minimized window
                // appears only in the tray, any other state only in the taskbar.
                _window.ShowInTaskbar = !shouldMinimize;
                _notifyIcon.Visible = shouldMinimize;

                if (shouldMinimize && !_balloonShown)
                {
                    // 1000 is the balloon timeout in milliseconds; the text comes from the
                    // translation with an English fallback.
                    _notifyIcon.ShowBalloonTip(1000, "HotFolder",
                        TranslationUtil.Instance.GetTranslation("MinimizeToTray", "BalloonText",
                            "HotFolder is now minimized."),
                        ToolTipIcon.Info);
                    _balloonShown = true;
                }
            }

            private void ContextMenu_Popup(object sender, EventArgs e)
            {
                // Clearing first stops items from piling up across popups and drops the Click
                // handler attached to the old Start/Stop item.
                _contextMenu.MenuItems.Clear();

                var menuItemOpen = new MenuItem
                {
                    Index = 0,
                    Text = TranslationUtil.Instance.GetTranslation("MinimizeToTray", "Open", "Open HotFolder")
                };
                menuItemOpen.Click += menuItemOpen_Click;

                _contextMenu.MenuItems.Add(menuItemOpen);

                var menuItemStartStop = new MenuItem
                {
                    Index = 1
                };

                // Only one of the two handlers is attached, so the same slot stops a running hot
                // folder or starts a stopped one.
                if (_window.ViewModel.IsRunning)
                {
                    menuItemStartStop.Text = TranslationUtil.Instance.GetTranslation("MinimizeToTray", "Stop", "Stop");
                    menuItemStartStop.Click += menuItemStop_Click;
                }
                else
                {
                    menuItemStartStop.Text = TranslationUtil.Instance.GetTranslation("MinimizeToTray", "Start", "Start");
                    menuItemStartStop.Click += menuItemStart_Click;
                }

                _contextMenu.MenuItems.Add(menuItemStartStop);

                var menuItemExit = new MenuItem
                {
                    Index = 2,
                    Text = TranslationUtil.Instance.GetTranslation("MinimizeToTray", "Exit", "Exit")
                };
                menuItemExit.Click += menuItemExit_Click;
                _contextMenu.MenuItems.Add(menuItemExit);
            }

            private void HandleNotifyIconOrBalloonClicked(object sender, EventArgs e)
            {
                _window.WindowState = WindowState.Normal;
            }

            public void UpdateWindowState()
            {
                // Passing nulls works because HandleStateChanged never reads sender or e.
                HandleStateChanged(null, null);
            }
        }
    }
}
