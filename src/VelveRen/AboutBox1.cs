using System;
using System.Reflection;
using System.Windows.Forms;

namespace VelveRen
{
    public partial class AboutBox1 : Form
    {
        public AboutBox1()
        {
            InitializeComponent();
            Assembly tmpAssembly = Assembly.GetExecutingAssembly();
            lblTitle.Text = tmpAssembly.GetCustomAttribute<AssemblyTitleAttribute>().Title;
            lblVersion.Text = "Version " + tmpAssembly.GetName().Version.ToString();
            lblCopyright.Text = tmpAssembly.GetCustomAttribute<AssemblyCopyrightAttribute>().Copyright;
            this.Text = "About " + lblTitle.Text;
        }
    }
}
