using System;
using System.Drawing;
using System.Windows.Forms;

namespace dorsanor
{
    /// <summary> Shown at start for a moment; then opens the main window and closes when it closes </summary>
    public class SplashScreen : Form
    {
        private Timer timer = new Timer { Interval = 1500 };

        public SplashScreen()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(360, 140);
            BackColor = Color.White;
            Controls.Add(new Label { Text = Application.ProductName, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Font = new Font(Font.FontFamily, 14) });
            timer.Tick += OpenMainWindow;
            timer.Start();
        }

        private void OpenMainWindow(object sender, EventArgs e)
        {
            timer.Stop();
            Hide();
            Form1 form = new Form1();
            form.FormClosed += (s, j) => Close();
            form.Show();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
