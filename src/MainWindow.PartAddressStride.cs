using System;
using System.Windows;

namespace Integra_7Editor
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Address distance between neighbouring parts in byte 8; four parts use 0, 32, 64 and 96.
        /// </summary>
    }
}
