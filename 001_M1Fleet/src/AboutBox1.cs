using System;
using System.Reflection;
using System.Windows.Forms;
using M1Fleet.Data;

namespace M1Fleet
{
    /// <summary>
    /// Shows the product name, version and build date of the running assembly. Main reads
    /// labelVersion and the title ("About " + product) for its startup log line.
    /// </summary>
    public partial class AboutBox1 : Form
    {
        public AboutBox1()
        {
            InitializeComponent();
            Assembly assembly = Assembly.GetExecutingAssembly();
            // The title is not translated, because Main strips "About " from it to get the product.
            this.Text = "About " + AssemblyProduct(assembly);
            lblProductName.Text = AssemblyProduct(assembly);
            labelVersion.Text = DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Version") + " " + assembly.GetName().Version.ToString();
            lblBuildDate.Text = DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Build Date") + " " + AssemblyBuildDate(assembly);
            btnOk.Text = DataManager.GetApplicationResources(ConfigurationData.ApplicationLanguage, "Ok");
        }

        private static string AssemblyProduct(Assembly assembly)
        {
            object[] attributes = assembly.GetCustomAttributes(typeof(AssemblyProductAttribute), false);
            if (attributes.Length == 0)
            {
                return string.Empty;
            }
            return ((AssemblyProductAttribute)attributes[0]).Product;
        }

        private static string AssemblyBuildDate(Assembly assembly)
        {
            object[] attributes = assembly.GetCustomAttributes(typeof(AssemblyBuildDateAttribute), false);
            if (attributes.Length == 0)
            {
                return string.Empty;
            }
            return ((AssemblyBuildDateAttribute)attributes[0]).DateTimeBuild;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
