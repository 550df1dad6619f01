using System.Drawing;
using System.Windows.Forms;

namespace SolreVex.View.Controls
{
    /// <summary>
    /// Shown and painted once by Start on the calling thread; it stays up while that thread waits
    /// for the window to be built and the project to load, until Stop closes it. It runs no
    /// message loop of its own, so no second thread draws while the window is built.
    /// </summary>
    public class SplashScreen
    {
        Form _form;

        public void Start()
        {
            _form = new Form
            {
                FormBorderStyle = FormBorderStyle.None,
                StartPosition = FormStartPosition.CenterScreen,
                Size = new Size(360, 120),
                BackColor = Color.SteelBlue,
                ShowInTaskbar = false,
                TopMost = true
            };
            _form.Controls.Add(new Label
            {
                Text = "SolreVex is starting...",
                Dock = DockStyle.Fill,
                ForeColor = Color.White,
                Font = new Font(FontFamily.GenericSansSerif, 14F),
                TextAlign = ContentAlignment.MiddleCenter
            });
            _form.Show();
            _form.Refresh();
        }

        public void Stop()
        {
            // Stop may run twice when an error follows a normal stop.
            if (_form == null) return;
            _form.Close();
            _form = null;
        }
    }
}
