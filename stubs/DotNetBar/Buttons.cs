// Stand-in for the DevComponents DotNetBar control suite (commercial, served by no package registry).
// ButtonX and LabelX are the plain Windows Forms button and label.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class ButtonX : Button
    {
        public eButtonColor ColorTable { get; set; }

        // Mono's Button leaves out text that does not fit 4 pixels inside its edges, as on the
        // 15-16 pixel high caption bars; such text is drawn here instead.
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (ClientSize.Height - 8 < Font.Height)
            {
                TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            }
        }
    }

    public class LabelX : Label
    {
    }

    // Border style of TextBoxX and ListViewEx; kept but not drawn.
    public class ElementStyle
    {
        public string Class { get; set; }
    }
}
