using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace SolreVex.View.Controls
{
    /// <summary>
    /// Shown on a thread of its own from Start until Stop, so it stays up while the main thread
    /// builds the window and loads the project.
    /// </summary>
    public class SplashScreen
    {
        Form _form;
        readonly ManualResetEvent _shown = new ManualResetEvent(false);

        public void Start()
        {
            var thread = new Thread(() =>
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
                _form.Shown += (sender, args) => _shown.Set();
                Application.Run(_form);
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            // Waits until the form is up, so a fast start cannot leave it open.
            _shown.WaitOne(5000);
            if (_form != null && _form.IsHandleCreated)
            {
                _form.Invoke(new MethodInvoker(_form.Close));
            }
        }
    }
}
