using System.Windows.Forms;

namespace IntelliLock.Specifications
{
    // SKELETON
    internal class WrapperBroadcasterSpec : Form
    {
    }
}
