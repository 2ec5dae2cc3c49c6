using System.Windows;

namespace Integra_7Editor
{
    /// <summary>
    /// VSlotLoadProgressWindow.xaml の相互作用ロジック
    /// Shown by VSlotLoad while the device loads the virtual slots, and hidden when it is done.
    /// </summary>
    public partial class VSlotLoadProgressWindow : Window
    {
        public VSlotLoadProgressWindow()
        {
            InitializeComponent();
        }
    }
}
