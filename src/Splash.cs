using System.Drawing;
using System.Windows.Forms;

namespace TORTEZA.PrinoVex.Recovery.ThunderbirdStoreLocator.UI
{
    /// <summary>
    /// The start-up splash: a borderless form centred on the screen; its picture is a blank
    /// placeholder.
    /// </summary>
    class Splash : Form
    {
        public Splash()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new Size(400, 250);
            this.BackColor = Color.White;
            this.ShowInTaskbar = false;
        }

        protected override void SetVisibleCore(bool value)
        {
            base.SetVisibleCore(value);
            // Under Mono, Update does not paint a window whose first expose is still queued.
            Application.DoEvents();
        }
    }
}
