// Stand-in for Avalon.Windows.Controls.NotifyIcon, a third-party WPF tray icon control that no
// registry serves. It hands on to H.NotifyIcon.Wpf's TaskbarIcon.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using H.NotifyIcon;

namespace Avalon.Windows.Controls
{
    public enum NotifyIconVisibility
    {
        Visible,
        Collapsed
    }

    /// <summary>
    ///     An icon in the taskbar's notification area with a tooltip and a context menu (right click).
    /// </summary>
    public class NotifyIcon
    {
        readonly TaskbarIcon _taskbarIcon = new TaskbarIcon { NoLeftClickDelay = true };
        ImageSource _icon;
        NotifyIconVisibility _iconVisibility = NotifyIconVisibility.Visible;

        public NotifyIcon()
        {
            _taskbarIcon.TrayLeftMouseUp += OnTrayLeftMouseUp;
        }

        /// <summary>
        ///     Raised when the left mouse button is released over the icon.
        /// </summary>
        public event MouseButtonEventHandler MouseLeftButtonUp;

        public ImageSource Icon
        {
            get { return _icon; }
            set
            {
                _icon = value;
                // the package makes its icon from .ico data only; GeneratedIconSource draws from any bitmap (PNG)
                _taskbarIcon.IconSource = value == null ? null : new GeneratedIconSource { BackgroundSource = value };
            }
        }

        /// <summary>
        ///     The tooltip's text.
        /// </summary>
        public string Text
        {
            get { return _taskbarIcon.ToolTipText; }
            set { _taskbarIcon.ToolTipText = value; }
        }

        public ContextMenu ContextMenu
        {
            get { return _taskbarIcon.ContextMenu; }
            set { _taskbarIcon.ContextMenu = value; }
        }

        public NotifyIconVisibility IconVisibility
        {
            get { return _iconVisibility; }
            set
            {
                _iconVisibility = value;
                if (value == NotifyIconVisibility.Visible && !_taskbarIcon.IsCreated)
                {
                    _taskbarIcon.ForceCreate(false);
                }
                _taskbarIcon.Visibility = value == NotifyIconVisibility.Visible ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        void OnTrayLeftMouseUp(object sender, RoutedEventArgs e)
        {
            MouseLeftButtonUp?.Invoke(this, new MouseButtonEventArgs(Mouse.PrimaryDevice, Environment.TickCount, MouseButton.Left)
            {
                RoutedEvent = UIElement.MouseLeftButtonUpEvent
            });
        }
    }
}
