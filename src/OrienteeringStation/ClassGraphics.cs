using System;
using System.Windows.Forms;

namespace OrienteeringStation
{
    /// <summary>
    /// Общие обработчики полей ввода форм.
    /// </summary>
    public class ClassGraphics
    {
        /// <summary>
        /// Поле времени с маской "00:00:00": часы не больше 23, минуты и секунды не больше 59.
        /// </summary>
        public void MaskAndTime(object sender)
        {
            MaskedTextBox box = sender as MaskedTextBox;
            if (box == null) return;
            string[] parts = box.Text.Split(':');
            int[] max = { 23, 59, 59 };
            bool changed = false;
            for (int i = 0; i < parts.Length && i < max.Length; i++)
            {
                int value;
                if (parts[i].Length == 2 && int.TryParse(parts[i], out value) && value > max[i])
                {
                    parts[i] = max[i].ToString();
                    changed = true;
                }
            }
            if (changed)
            {
                int caret = box.SelectionStart;
                box.Text = string.Join(":", parts);
                box.SelectionStart = caret;
            }
        }

        /// <summary>
        /// Список КП с маской "00\,00...": цифра, введённая в заполненную маску, добавляет ещё один КП.
        /// </summary>
        public void RenderKP(object sender, KeyPressEventArgs e)
        {
            MaskedTextBox box = sender as MaskedTextBox;
            if (box == null || !char.IsDigit(e.KeyChar)) return;
            if (box.MaskFull && box.SelectionStart >= box.Text.Length)
            {
                string text = box.Text;
                box.Mask += "\\,00";
                box.Text = text;
                box.SelectionStart = box.Text.Length;
            }
        }

        /// <summary>
        /// Список КП: пустые КП в конце маски убираются, остаётся хотя бы один.
        /// </summary>
        public void RenderKP(object sender)
        {
            MaskedTextBox box = sender as MaskedTextBox;
            if (box == null) return;
            string[] kp = box.Text.Split(',');
            int filled = kp.Length;
            while (filled > 1 && kp[filled - 1].Trim() == "")
                filled--;
            int groups = (box.Mask.Length - 2) / 4 + 1;
            if (filled < groups)
            {
                int caret = box.SelectionStart;
                string mask = "00";
                for (int i = 1; i < filled; i++)
                    mask += "\\,00";
                box.Mask = mask;
                box.Text = string.Join(",", kp, 0, filled);
                box.SelectionStart = Math.Min(caret, box.Text.Length);
            }
        }
    }
}
