using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Threading;

namespace meltaRo
{
    /// <summary>
    /// A short notice shown in the middle of a window for a few seconds, without stopping the user.
    /// </summary>
    public static class ToastNotification
    {
        public static void Toast(Window owner, string message)
        {
            Popup popup = new Popup
            {
                PlacementTarget = owner,
                Placement = PlacementMode.Center,
                AllowsTransparency = true,
                Child = new Border
                {
                    Background = new SolidColorBrush(Color.FromArgb(0xE0, 0x30, 0x30, 0x30)),
                    CornerRadius = new CornerRadius(4),
                    Padding = new Thickness(16, 8, 16, 8),
                    Child = new TextBlock { Text = message, Foreground = Brushes.White }
                }
            };
            popup.IsOpen = true;

            DispatcherTimer timer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(3) };
            timer.Tick += (sender, e) =>
            {
                timer.Stop();
                popup.IsOpen = false;
            };
            timer.Start();
        }
    }
}
