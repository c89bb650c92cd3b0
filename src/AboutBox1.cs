/*
 * Fills the about dialog from the executing assembly: its name goes into the title and first
 * label, its version into the second, after InitializeComponent creates them.
 */
using System.Reflection;
using System.Windows.Forms;

namespace Rejestrator
{
    partial class AboutBox1 : Form
    {
        public AboutBox1()
        {
            InitializeComponent();

            // Nazwa i wersja programu z assembly
            AssemblyName assembly = Assembly.GetExecutingAssembly().GetName();
            this.Text = "O programie " + assembly.Name;
            this.labelProductName.Text = assembly.Name;
            this.labelVersion.Text = "Wersja " + assembly.Version.ToString();
        }
    }
}
