using System.Reflection;
using System.Windows;

namespace Integra_7Editor
{
    /// <summary>
    /// Shows the program's name and version, both read from the assembly.
    /// </summary>
    public partial class About : Window
    {
        public About()
        {
            InitializeComponent();

            AssemblyName name = Assembly.GetExecutingAssembly().GetName();
            ProductNameTextBlock.Text = name.Name;
            VersionTextBlock.Text = "Version " + name.Version.ToString();
        }

        private void OKBtn_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
