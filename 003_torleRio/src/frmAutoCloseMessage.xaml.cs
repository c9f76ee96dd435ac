/*
 * Shows a message that closes itself on a countdown. After loading, a half-second timer removes
 * one character from the seconds text on each tick and closes the window once that text is empty.
 * A left click stops the countdown and closes the window at once. ShowText only sets the message
 * body.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace torleRio
{
    /// <summary>
    /// Interaction logic for frmAutoCloseMessage.xaml
    /// </summary>
    public partial class frmAutoCloseMessage : Window
    {


        System.Windows.Threading.DispatcherTimer dispatcherTimer_Count;

        public frmAutoCloseMessage()
        {
      
            InitializeComponent();
        }

        public void ShowText(String strText)
        {

            this.tbMessage.Text = strText;

        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            dispatcherTimer_Count = new System.Windows.Threading.DispatcherTimer(System.Windows.Threading.DispatcherPriority.Normal, this.Dispatcher);
            // The countdown follows the character count of tbSeconds, not its numeric value: three
            // characters are gone after three ticks, and the window closes on the fourth, about
            // two seconds after loading.
            dispatcherTimer_Count.Interval = new TimeSpan(0, 0, 0, 0, 500);
            dispatcherTimer_Count.Tick += new EventHandler(dispatcherTimer_Count_Tick);
            dispatcherTimer_Count.Start();

        }


        private void dispatcherTimer_Count_Tick(object sender, EventArgs e)
        {
            if (this.tbSeconds.Text.Length == 0)
            {
                // Stopping before Close keeps the timer from ticking again on a closed window.
                dispatcherTimer_Count.Stop();
                this.Close();
            }
            else
            {
                this.tbSeconds.Text = this.tbSeconds.Text.Substring(0, this.tbSeconds.Text.Length - 1);
            }
        }

        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            dispatcherTimer_Count.Stop();
            this.Close();
        }


    }
}
