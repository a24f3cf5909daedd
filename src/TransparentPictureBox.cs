/*
 * A picture box that lets the controls beneath it show through, set up exactly like
 * TransparentLabel but for images.
 */
using System.Drawing;
using System.Windows.Forms;

namespace rentaLio
{
    public partial class rentaLio : Form
    {
        // Configuración de PicturesBox transparentes
        public class TransparentPictureBox : PictureBox
        {
            public TransparentPictureBox()
            {
                SetStyle(ControlStyles.SupportsTransparentBackColor, true);

                ForeColor = Color.Black;
                BackColor = Color.FromArgb(0, 255, 255, 255);
                // Alpha 0 alone is not enough: Opaque skips the background paint, and turning off
                // double buffering keeps a buffer from drawing over the controls below.
                SetStyle(ControlStyles.Opaque, true);
                SetStyle(ControlStyles.OptimizedDoubleBuffer, false);
            }

            protected override CreateParams CreateParams
            {
                get
                {
                    CreateParams cp = base.CreateParams;
                    cp.ExStyle |= 0x20; //WS_EX_TRANSPARENT
                    return cp;
                }
            }
        }
    }
}
