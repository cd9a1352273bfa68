/*
 * A renderer for menus and their drop-downs. It draws a dark background, a dim gray frame only
 * around drop-down panels, a yellow fill behind selected or pressed items, contrasting text and
 * arrow colours, and horizontal separators. The background override also gives this same renderer
 * to the drop-down of each item on the strip being painted. When that drop-down paints, it repeats
 * the step for its own items, so nested submenus reach this renderer one level at a time.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Elements
{
    /// <summary>
    /// Отрисовка меню и контекстных меню в тёмных цветах программы.
    /// </summary>
    public class My_Render : ToolStripProfessionalRenderer
    {
        private readonly Color back = Color.FromArgb(43, 43, 43);
        private readonly Color select = Color.FromArgb(251, 199, 24);

        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            // подменю рисуются так же, как меню, которому они принадлежат
            foreach (ToolStripItem item in e.ToolStrip.Items)
            {
                // Only items that actually own drop-down items are considered. The inequality
                // check skips the assignment once the renderer is already set, so repeated paints
                // do not reassign it.
                ToolStripDropDownItem dropDownItem = item as ToolStripDropDownItem;
                if (dropDownItem != null && dropDownItem.HasDropDownItems && dropDownItem.DropDown.Renderer != this)
                {
                    dropDownItem.DropDown.Renderer = this;
                }
            }
            using (SolidBrush brush = new SolidBrush(back))
            {
                e.Graphics.FillRectangle(brush, e.AffectedBounds);
            }
        }

        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            // Top-level menu strips get no border. Only drop-down panels are framed.
            if (e.ToolStrip is ToolStripDropDown)
            {
                // Width - 1 and Height - 1 keep the right and bottom edges of the 1-pixel frame
                // inside the panel. For a width of 120, the right edge is drawn at x = 119.
                e.Graphics.DrawRectangle(Pens.DimGray, 0, 0, e.ToolStrip.Width - 1, e.ToolStrip.Height - 1);
            }
        }

        /// <summary>
        /// This override is left empty, so no image margin column is drawn beside drop-down items.
        /// </summary>
        protected override void OnRenderImageMargin(ToolStripRenderEventArgs e)
        {
        }

        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            // Unlike the tool strip renderer, an unselected item is filled with the dark colour
            // rather than left unpainted.
            using (SolidBrush brush = new SolidBrush(e.Item.Selected || e.Item.Pressed ? select : back))
            {
                e.Graphics.FillRectangle(brush, new Rectangle(Point.Empty, e.Item.Size));
            }
        }

        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            e.TextColor = !e.Item.Enabled ? Color.Gray : e.Item.Selected || e.Item.Pressed ? Color.Black : Color.White;
            base.OnRenderItemText(e);
        }

        protected override void OnRenderArrow(ToolStripArrowRenderEventArgs e)
        {
            // Only Selected decides the arrow colour: black on the yellow highlight, white
            // otherwise.
            e.ArrowColor = e.Item.Selected ? Color.Black : Color.White;
            base.OnRenderArrow(e);
        }

        protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
        {
            // This draws a horizontal line at mid-height, inset 4 pixels from each side.
            int y = e.Item.Height / 2;
            e.Graphics.DrawLine(Pens.DimGray, 4, y, e.Item.Width - 4, y);
        }
    }
}
