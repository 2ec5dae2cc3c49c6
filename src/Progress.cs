/*
 * Shows a progress message and bar; enabling DammyBtn hides the window after a half-second pause,
 * and each visibility change resets the text and bar.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Integra_7Editor
{
    /// <summary>
    /// ProgressWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class Progress : Window
    {
        public Progress()
        {
            InitializeComponent();
        }

        private void DammyBtn_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (DammyBtn.IsEnabled == true)
            {
                System.Threading.Thread.Sleep(500);
                // Resetting to false re-raises this handler, which the true check skips, so a
                // later enable can hide the window again.
                DammyBtn.IsEnabled = false;
                Hide();
            }
        }

        private void ProgressWindow_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            ProgressMessage.Text = "Processing...";
            ProgressBar.Value = 0;
        }
    }
}
