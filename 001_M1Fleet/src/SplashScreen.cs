using System.Windows.Forms;

namespace M1Fleet
{
    /// <summary>
    /// Splash shown by Program on its own thread while the database is located; Main closes it
    /// once it is built. It is created before the connection string is set, so its texts
    /// do not come from DataManager.
    /// </summary>
    public partial class SplashScreen : Form
    {
        public SplashScreen()
        {
            InitializeComponent();
            lblProductName.Text = Application.ProductName;
        }
    }
}
