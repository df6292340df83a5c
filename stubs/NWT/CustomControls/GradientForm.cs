// Stand-in for NWT.CustomControls.v12.GradientForm from the outside NWT.CustomControls
// library: a WinForms form that paints its background as a vertical gradient from white
// to its BackColor.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace NWT.CustomControls.v12
{
    public class GradientForm : Form
    {
        public GradientForm()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        /// <summary>
        /// Paints the gradient behind the form's controls.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (ClientRectangle.Width == 0 || ClientRectangle.Height == 0)
            {
                return;
            }
            using (var brush = new LinearGradientBrush(ClientRectangle, Color.White, BackColor, LinearGradientMode.Vertical))
            {
                e.Graphics.FillRectangle(brush, ClientRectangle);
            }
        }
    }
}
