/*
 * Steps through the text matches in the owning StartForm's dataGridView2, one match per call. When
 * the term changes, or the grid selection changed since the last step, Search clears the old marks
 * with ClearSearch and collects every visible non-image cell that contains the term, ignoring
 * case, into the owner's DGVCells. Each call then makes the match at SearchIndex the current cell,
 * selects all matches, shows its position in the title and moves SearchIndex on, wrapping to the
 * first match after the last. Owner must be the StartForm, which dataGridView2_KeyDown sets.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace OrienteeringStation
{
    /// <summary>
    /// Поиск текста в таблице участников (Ctrl+F): найденные ячейки отмечаются через DGVCells главной формы,
    /// каждый следующий поиск переходит к следующему совпадению, после последнего — снова к первому.
    /// </summary>
    public class SearchDGV2 : Form
    {
        private IContainer components = null;
        private TextBox textBox1;
        private Button button1;
        /// <summary>
        /// Last term scanned; searching the same term again with an unchanged selection continues
        /// through the same match list instead of scanning again.
        /// </summary>
        private string searched = "";

        public SearchDGV2()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Search();
        }

        private void textBox1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                Search();
            }
        }

        private void Search()
        {
            StartForm main = Owner as StartForm;
            DataGridView grid = main.dataGridView2;
            string text = textBox1.Text.Trim();
            // A blank or all-space term does nothing and leaves the marks and the title as they
            // are.
            if (text.Length == 0)
            {
                return;
            }
            if (main.SelectionChangedDGV2 || text != searched)
            {
                main.ClearSearch();
                searched = text;
                for (int y = 0; y < grid.Rows.Count; y++)
                {
                    for (int x = 0; x < grid.Columns.Count; x++)
                    {
                        object value = grid[x, y].Value;
                        if (grid.Columns[x].Visible && !(value is Image) && value != null &&
                            value.ToString().IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0)
                        {
                            grid[x, y].Style.SelectionBackColor = Color.Orange;
                            main.DGVCells.Add(grid[x, y]);
                        }
                    }
                }
                main.SearchIndex = 0;
            }
            if (main.DGVCells.Count == 0)
            {
                Text = "Поиск: не найдено";
                return;
            }
            DataGridViewCell found = main.DGVCells[main.SearchIndex];
            // Example: with 3 matches and SearchIndex 2, the third match is shown as "3 из 3" and
            // next wraps to 0.
            int next = (main.SearchIndex + 1) % main.DGVCells.Count;
            grid.CurrentCell = found;
            grid.ClearSelection();
            foreach (DataGridViewCell cell in main.DGVCells)
            {
                cell.Style.SelectionBackColor = Color.Orange;
                cell.Selected = true;
            }
            // The current match gets the same color that ClearSearch writes back, which sets it
            // apart from the orange of the other matches.
            found.Style.SelectionBackColor = Color.FromArgb(251, 199, 24);
            Text = "Поиск: " + (main.DGVCells.IndexOf(found) + 1) + " из " + main.DGVCells.Count;
            main.SearchColumn = found.ColumnIndex;
            main.SearchRow = found.RowIndex;
            // Setting CurrentCell and the selection above raises dataGridView2_SelectionChanged,
            // which zeroes SearchIndex and sets SelectionChangedDGV2. These two assignments must
            // therefore come last, or the next call would rescan and show the first match again.
            main.SearchIndex = next;
            main.SelectionChangedDGV2 = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            textBox1 = new TextBox();
            button1 = new Button();
            SuspendLayout();
            // 
            // textBox1
            // 
            textBox1.BackColor = Color.DimGray;
            textBox1.BorderStyle = BorderStyle.FixedSingle;
            textBox1.ForeColor = Color.White;
            textBox1.Location = new Point(12, 14);
            textBox1.Name = "textBox1";
            textBox1.Size = new Size(200, 22);
            textBox1.TabIndex = 0;
            textBox1.KeyUp += new KeyEventHandler(textBox1_KeyUp);
            // 
            // button1
            // 
            button1.BackColor = Color.DimGray;
            button1.FlatStyle = FlatStyle.Popup;
            button1.ForeColor = Color.White;
            button1.Location = new Point(218, 12);
            button1.Name = "button1";
            button1.Size = new Size(80, 26);
            button1.TabIndex = 1;
            button1.Text = "Найти";
            button1.UseVisualStyleBackColor = false;
            button1.Click += new EventHandler(button1_Click);
            // 
            // SearchDGV2
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(43, 43, 43);
            ClientSize = new Size(310, 50);
            Controls.Add(textBox1);
            Controls.Add(button1);
            Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            ForeColor = Color.White;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "SearchDGV2";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Поиск";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
