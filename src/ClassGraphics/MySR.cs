/*
 * A ToolStripProfessionalRenderer that paints a tool strip in the program's dark colours. WinForms
 * calls these overrides while it paints the strip. The background and button overrides share the
 * two colour fields, and the text override picks a colour that stands out against whichever of
 * them lies under the item.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ClassGraphics
{
    /// <summary>
    /// Отрисовка панели инструментов в тёмных цветах программы.
    /// </summary>
    public class MySR : ToolStripProfessionalRenderer
    {
        private readonly Color back = Color.FromArgb(43, 43, 43);
        private readonly Color select = Color.FromArgb(251, 199, 24);

        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            // Each paint makes a new brush, and the using block disposes of it right after the
            // fill.
            using (SolidBrush brush = new SolidBrush(back))
            {
                e.Graphics.FillRectangle(brush, e.AffectedBounds);
            }
        }

        /// <summary>
        /// This override is left empty, so no border is drawn around the strip.
        /// </summary>
        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
        }

        protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
        {
            // A button that is neither selected nor pressed gets no fill, so the strip background
            // shows through it.
            if (e.Item.Selected || e.Item.Pressed)
            {
                using (SolidBrush brush = new SolidBrush(select))
                {
                    // The rectangle starts at Point.Empty because item painting uses item-relative
                    // coordinates, so it covers the whole button.
                    e.Graphics.FillRectangle(brush, new Rectangle(Point.Empty, e.Item.Size));
                }
            }
        }

        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            // A disabled item is gray in every state. Otherwise the text is black over the yellow
            // highlight and white over the dark background.
            e.TextColor = !e.Item.Enabled ? Color.Gray : (e.Item.Selected || e.Item.Pressed) ? Color.Black : Color.White;
            base.OnRenderItemText(e);
        }

        protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
        {
            // This draws a vertical line at the horizontal centre, 4 pixels in from the top and
            // bottom. For a 6×25 separator, x = 3 and the line runs from y 4 to y 21.
            int x = e.Item.Width / 2;
            e.Graphics.DrawLine(Pens.Gray, x, 4, x, e.Item.Height - 4);
        }
    }
}
