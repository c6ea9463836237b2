using System.Drawing;
using System.Windows.Forms;
using IntelliLock.Common;
using dorsanor.Stubs;

namespace dorsanor
{
    /// <summary> The information window: the licence information the runtime holds </summary>
    internal class InfoWindow : Form
    {
        public InfoWindow()
        {
            OrderParams licence = SingletonParamsStub.ListParams();
            Text = Application.ProductName;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(420, 90);
            Controls.Add(new Label { Text = "HardwareID", Bounds = new Rectangle(8, 14, 100, 20) });
            Controls.Add(new TextBox { Text = licence.HardwareID, ReadOnly = true, Bounds = new Rectangle(110, 10, 300, 20) });
            Controls.Add(new Label { Text = "ExpirationDate", Bounds = new Rectangle(8, 44, 100, 20) });
            Controls.Add(new TextBox { Text = licence.ExpirationDate.ToString(), ReadOnly = true, Bounds = new Rectangle(110, 40, 300, 20) });
        }
    }
}
