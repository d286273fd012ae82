// Replacement for Hardcodet.Wpf.TaskbarNotification's TaskbarIcon (not served by NuGet here): a real
// tray icon over Windows Forms' NotifyIcon, with the members the program uses.
using System;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;

namespace Hardcodet.Wpf.TaskbarNotification
{
    /// <summary>
    /// A tray icon placed in a window's XAML; it shows the last balloon's icon.
    /// </summary>
    public class TaskbarIcon : FrameworkElement, IDisposable
    {
        private readonly NotifyIcon notifyIcon = new NotifyIcon();

        public TaskbarIcon()
        {
            Visibility = Visibility.Collapsed;
        }

        public void ShowBalloonTip(string title, string message, Icon customIcon)
        {
            notifyIcon.Icon = customIcon;
            notifyIcon.Text = title;
            notifyIcon.Visible = true;
            notifyIcon.ShowBalloonTip(5000, title, message, ToolTipIcon.None);
        }

        public void Dispose()
        {
            notifyIcon.Visible = false;
            notifyIcon.Dispose();
        }
    }
}
