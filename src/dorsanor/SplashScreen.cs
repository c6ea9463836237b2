using System.Windows.Forms;

namespace dorsanor
{
    // SKELETON
    public class SplashScreen : Form
    {
    }
}
