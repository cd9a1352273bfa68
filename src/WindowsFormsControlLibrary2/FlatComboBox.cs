/*
 * A ComboBox that lets Windows paint normally, then after each WM_PAINT draws over it. It fills
 * the drop-down button area with ButtonColor, draws a down-pointing triangle in ForeColor, and
 * outlines the whole control in BorderColor. Setting either color invalidates the control so the
 * next paint uses it. The Simple style is skipped because it has no drop-down button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsFormsControlLibrary2
{
    /// <summary>
    /// ComboBox, нарисованный плоско: рамка цвета BorderColor и кнопка списка цвета ButtonColor.
    /// </summary>
    public class FlatComboBox : ComboBox
    {
        /// <summary>
        /// 0xF is the Win32 WM_PAINT message id.
        /// </summary>
        private const int WM_PAINT = 0xF;
        private Color borderColor = Color.Gray;
        private Color buttonColor = Color.DimGray;

        public FlatComboBox()
        {
            FlatStyle = FlatStyle.Flat;
        }

        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; Invalidate(); }
        }

        public Color ButtonColor
        {
            get { return buttonColor; }
            set { buttonColor = value; Invalidate(); }
        }

        protected override void WndProc(ref Message m)
        {
            // Base painting runs first so the custom drawing lands on top of it. In the other
            // order, Windows would paint over it.
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT && DropDownStyle != ComboBoxStyle.Simple)
            {
                using (Graphics g = Graphics.FromHwnd(Handle))
                {
                    int buttonWidth = SystemInformation.HorizontalScrollBarArrowWidth;
                    // For example, with Width 121, Height 21 and an arrow width of 17, the button
                    // covers x 103–119 and y 1–19. This leaves the outer 1 px ring free for the
                    // border drawn at x 0 and 120.
                    Rectangle button = new Rectangle(Width - buttonWidth - 1, 1, buttonWidth, Height - 2);
                    using (SolidBrush brush = new SolidBrush(buttonColor))
                    {
                        g.FillRectangle(brush, button);
                    }
                    Point middle = new Point(button.Left + button.Width / 2, button.Top + button.Height / 2);
                    // The triangle is 7 px wide at its top edge, just above the centre, with its
                    // tip 3 px below the centre.
                    Point[] arrow = { new Point(middle.X - 3, middle.Y - 1), new Point(middle.X + 4, middle.Y - 1), new Point(middle.X, middle.Y + 3) };
                    using (SolidBrush brush = new SolidBrush(ForeColor))
                    {
                        g.FillPolygon(brush, arrow);
                    }
                    using (Pen pen = new Pen(borderColor))
                    {
                        // The size is reduced by one because DrawRectangle puts the right and
                        // bottom edges at x+width and y+height. Using full Width would draw
                        // outside the control.
                        g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                    }
                }
            }
        }
    }
}
