using System.Drawing;
using System.Windows.Forms;

namespace Elements
{
    /// <summary>
    /// Отрисовка меню и контекстных меню в тёмных цветах программы.
    /// </summary>
    public class My_Render : ToolStripProfessionalRenderer
    {
        public My_Render() : base(new DarkColors())
        {
        }

        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            e.TextColor = !e.Item.Enabled ? Color.Gray : e.Item.Selected ? Color.Black : Color.White;
            base.OnRenderItemText(e);
        }

        protected override void OnRenderArrow(ToolStripArrowRenderEventArgs e)
        {
            e.ArrowColor = e.Item.Selected ? Color.Black : Color.White;
            base.OnRenderArrow(e);
        }

        private class DarkColors : ProfessionalColorTable
        {
            private readonly Color back = Color.FromArgb(43, 43, 43);
            private readonly Color select = Color.FromArgb(251, 199, 24);

            public override Color MenuStripGradientBegin => back;
            public override Color MenuStripGradientEnd => back;
            public override Color ToolStripDropDownBackground => back;
            public override Color ImageMarginGradientBegin => back;
            public override Color ImageMarginGradientMiddle => back;
            public override Color ImageMarginGradientEnd => back;
            public override Color MenuBorder => Color.DimGray;
            public override Color MenuItemBorder => select;
            public override Color MenuItemSelected => select;
            public override Color MenuItemSelectedGradientBegin => select;
            public override Color MenuItemSelectedGradientEnd => select;
            public override Color MenuItemPressedGradientBegin => Color.DimGray;
            public override Color MenuItemPressedGradientEnd => Color.DimGray;
            public override Color SeparatorDark => Color.DimGray;
            public override Color SeparatorLight => back;
        }
    }
}
