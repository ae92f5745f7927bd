using System.Drawing;
using System.Windows.Forms;

namespace DRHX_PC_Tool
{
    /// <summary>
    /// The colours of the tool, and the theme that gives a form its button and status bar colours.
    /// </summary>
    public static class ApplicationLookAndFeel
    {
        // Status bar texts, drawn on the dark status bar.
        public static readonly Color FontWhite = Color.White;
        public static readonly Color FontRed = Color.Red;

        public static readonly Color ButtonGray = Color.Gainsboro;
        public static readonly Color ButtonDisabled = Color.DarkGray;
        public static readonly Color Yellow = Color.Yellow;
        public static readonly Color Red = Color.Red;
        public static readonly Color Green = Color.LimeGreen;
        public static readonly Color TextBoxBackGround = SystemColors.Window;
        public static readonly Color StatusBarBackGround = Color.FromArgb(64, 64, 64);

        /// <summary>
        /// Gives every button of the form the gray button colour and every status bar the dark
        /// back colour that the white and red status texts are drawn on.
        /// </summary>
        public static void UseTheme(Form form)
        {
            UseTheme(form.Controls);
        }

        private static void UseTheme(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                if (control is Button)
                {
                    control.BackColor = ButtonGray;
                }
                else if (control is StatusStrip)
                {
                    // Set through the StatusStrip type, whose BackColor is its own; the system
                    // renderer paints the strip in it.
                    StatusStrip statusStrip = (StatusStrip)control;
                    statusStrip.RenderMode = ToolStripRenderMode.System;
                    statusStrip.BackColor = StatusBarBackGround;
                    statusStrip.ForeColor = FontWhite;
                }
                UseTheme(control.Controls);
            }
        }
    }
}
