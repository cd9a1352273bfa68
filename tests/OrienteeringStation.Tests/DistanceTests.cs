/*
 * Exercises the group table on the tab chosen by ui.Tab(2) and its KP input. Most tests start from
 * WithTwoGroups, which adds each group with RowAdd and EditRow, types its KP digits into the
 * EditSettings box through TypeKP, and confirms with OK_Click. Assertions check both the grid
 * dataGridView3 and the settings table, which Row reads with SQL, so each step is checked on
 * screen and in storage. The first test calls ClassGraphics.RenderKP on a standalone
 * MaskedTextBox: the mask grows by one two-digit pair when a full box gets a digit, and shrinks to
 * the last filled pair.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace OrienteeringStation.Tests
{
    public class DistanceTests
    {
        /// <summary>
        /// Types digits into the KP box of EditSettings as Windows does: KeyPress (the form's handler) before the
        /// box takes the character, KeyUp after. Mono's MaskedTextBox raises no KeyPress event, so the handler is called here.
        /// </summary>
        private static void TypeKP(EditSettings form, string digits)
        {
            MaskedTextBox box = Ui.Part<MaskedTextBox>(form, "maskedTextBoxKP");
            // OnKeyPress is protected, so it is reached by reflection. It runs after the form's
            // handler, so the character is placed under whatever mask the handler left.
            MethodInfo onKeyPress = typeof(MaskedTextBox).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic);
            foreach (char c in digits)
            {
                KeyPressEventArgs press = new KeyPressEventArgs(c);
                Ui.Invoke(form, "maskedTextBoxKP_KeyPress", box, press);
                onKeyPress.Invoke(box, new object[] { press });
                // Keys.D0 + (c - '0') turns a digit character into its key code, so '3' gives
                // Keys.D3; callers here pass only digits.
                Ui.Invoke(form, "maskedTextBoxKP_KeyUp", box, new KeyEventArgs(Keys.D0 + (c - '0')));
            }
        }

        /// <summary>
        /// The editor is returned before OK_Click, so the caller decides when the group is saved.
        /// </summary>
        private static EditSettings NewGroup(Ui ui, string name, string kp)
        {
            ui.Click("RowAdd_Click");
            ui.Click("EditRow_Click");
            EditSettings form = ui.Owned<EditSettings>();
            // Pending messages are processed so the newly shown editor finishes loading before its
            // controls are set.
            Application.DoEvents();
            Ui.Part<TextBox>(form, "textBox1").Text = name;
            TypeKP(form, kp);
            return form;
        }

        /// <summary>
        /// M21 gets "313233", read as 31, 32 and 33, and W21 gets "3435", read as 34 and 35. The
        /// table therefore has three KP columns, and W21 leaves the third empty; later tests rely
        /// on this layout.
        /// </summary>
        private static Ui WithTwoGroups()
        {
            Ui ui = new Ui();
            ui.NewEvent();
            ui.Tab(2);
            Ui.Invoke(NewGroup(ui, "M21", "313233"), "OK_Click", null, EventArgs.Empty);
            Ui.Invoke(NewGroup(ui, "W21", "3435"), "OK_Click", null, EventArgs.Empty);
            return ui;
        }

        /// <summary>
        /// Reads KP1 through KPn for one group, where n is the grid's column count minus its two
        /// non-KP columns. IFNULL turns an empty cell into "", so W21 from WithTwoGroups reads
        /// "34|35|".
        /// </summary>
        private static string Row(Ui ui, string group) =>
            string.Join("|", Enumerable.Range(1, ui.Form.dataGridView3.ColumnCount - 2)
                .Select(i => ui.Scalar($"SELECT IFNULL(KP{i}, '') FROM settings WHERE COMMAND = '{group}'")));

        [Fact]
        public void TheKPMaskGrowsWhenAFullListGetsADigitAndShrinksToItsLastKP()
        {
            using (Form host = new Form())
            {
                MaskedTextBox box = new MaskedTextBox { Mask = "00" };
                host.Controls.Add(box);
                host.Show();
                // With "3" typed and the caret after it, the next digit only completes the first
                // pair, so the mask stays "00".
                box.Text = "3";
                box.SelectionStart = 1;
                new ClassGraphics().RenderKP(box, new KeyPressEventArgs('1'));
                Assert.Equal("00", box.Mask);

                box.Text = "31";
                box.SelectionStart = 2;
                // A non-digit on a full box leaves the mask unchanged.
                new ClassGraphics().RenderKP(box, new KeyPressEventArgs('x'));
                Assert.Equal("00", box.Mask);
                // A digit on a full box adds a comma and a new pair. The caret moves to the end so
                // the next character lands in that pair.
                new ClassGraphics().RenderKP(box, new KeyPressEventArgs('3'));
                Assert.Equal("00\\,00", box.Mask);
                Assert.StartsWith("31", box.Text);
                Assert.Equal(box.Text.Length, box.SelectionStart);

                box.Mask = "00\\,00\\,00";
                box.Text = "31,32";
                // Called without a key, RenderKP trims the mask to the filled pairs: three pairs
                // with two filled become two, and the text is kept.
                new ClassGraphics().RenderKP(box);
                Assert.Equal("00\\,00", box.Mask);
                Assert.Equal("31,32", box.Text);
                box.Text = "31";
                new ClassGraphics().RenderKP(box);
                Assert.Equal("00", box.Mask);
                Assert.Equal("31", box.Text);
            }
        }

        [Fact]
        public void NewGroupsGetTheirKPListsTypedThroughTheGrowingMask()
        {
            using (Ui ui = WithTwoGroups())
            {
                Assert.Equal(2, ui.Form.dataGridView3.RowCount);
                Assert.Equal("31|32|33", Row(ui, "M21"));
                // W21 has no third KP, so its NULL KP3 gives the trailing empty field.
                Assert.Equal("34|35|", Row(ui, "W21"));
            }
        }

        [Fact]
        public void EditingTheWholeRowShowsItsKPsAndSavesAShorterList()
        {
            using (Ui ui = WithTwoGroups())
            {
                Ui.Select(ui.Form.dataGridView3, ("COMMAND", 0));
                ui.Click("EditRow_Click");
                EditSettings form = ui.Owned<EditSettings>();
                Application.DoEvents();
                MaskedTextBox box = Ui.Part<MaskedTextBox>(form, "maskedTextBoxKP");
                Assert.Equal("31,32,33", box.Text);
                // Setting Text skips key handling, so KeyUp with Back is raised by hand. This lets
                // the form shrink the mask to the two remaining pairs before saving, and the saved
                // row loses KP3.
                box.Text = "31,32";
                Ui.Invoke(form, "maskedTextBoxKP_KeyUp", box, new KeyEventArgs(Keys.Back));
                Assert.Equal("00\\,00", box.Mask);
                Ui.Invoke(form, "OK_Click", null, EventArgs.Empty);
                Assert.Equal("31|32|", Row(ui, "M21"));

                ui.Click("EditRow_Click");
                form = ui.Owned<EditSettings>();
                Application.DoEvents();
                // The database is closed while the editor is open, so OK_Click reports an error.
                // Answering dismisses that box with OK, and ui.Messages records the text.
                ui.Click("отключитьБДToolStripMenuItem_Click");
                ui.Answering(() => Ui.Invoke(form, "OK_Click", null, EventArgs.Empty), DialogResult.OK);
                Assert.Contains(ui.Messages, m => m.StartsWith("Ошибка!"));
            }
        }

        [Fact]
        public void OneKPCellIsEditedInsertedAndCleared()
        {
            using (Ui ui = WithTwoGroups())
            {
                DataGridView grid = ui.Form.dataGridView3;
                Ui.Select(grid, ("KP2", 0));
                ui.Click("EditItemSettings_Click");
                EditSettings form = ui.Owned<EditSettings>();
                Application.DoEvents();
                MaskedTextBox cell = Ui.Part<MaskedTextBox>(form, "maskedTextBox1");
                Assert.Equal("32", cell.Text);
                cell.Text = "41";
                Ui.Invoke(form, "OK_Click", null, EventArgs.Empty);
                Assert.Equal("31|41|33", Row(ui, "M21"));

                // Inserting at KP1 of W21 shifts 34 and 35 right. They still fit in three columns.
                Ui.Select(grid, ("KP1", 1));
                ui.Click("AddItemSettings_Click");
                Assert.Equal("|34|35", Row(ui, "W21"));
                // M21 already fills all three columns, so the same insert adds a fourth KP column,
                // giving 6 grid columns.
                Ui.Select(grid, ("KP1", 0));
                ui.Click("AddItemSettings_Click");
                Assert.Equal("|31|41|33", Row(ui, "M21"));
                Assert.Equal(6, grid.ColumnCount);

                // KP1 of W21 is empty from the insert, and KP4 was never filled, so clearing KP3
                // and KP2 leaves all four fields empty.
                Ui.Select(grid, ("KP3", 1), ("KP2", 1));
                ui.Click("ClearItemSettings_Click");
                Assert.Equal("|||", Row(ui, "W21"));
            }
        }

        [Fact]
        public void AKPColumnIsAddedAndOnlyAnEmptyOneOrAConfirmedOneIsDeleted()
        {
            using (Ui ui = WithTwoGroups())
            {
                // The added column is empty, so it is deleted without confirmation.
                ui.Click("ColumnsAdd_Click");
                Assert.Equal(6, ui.Form.dataGridView3.ColumnCount);
                ui.Click("ColumnsDelete_Click");
                Assert.Equal(5, ui.Form.dataGridView3.ColumnCount);

                // KP3 holds 33 for M21, so deleting it asks first. Answering No keeps the column
                // and its data.
                ui.Answering(() => ui.Click("ColumnsDelete_Click"), DialogResult.No);
                Assert.Contains(ui.Messages, m => m.Contains("Столбец содержит КП!"));
                Assert.Equal(5, ui.Form.dataGridView3.ColumnCount);
                Assert.Equal("31|32|33", Row(ui, "M21"));
                ui.Answering(() => ui.Click("ColumnsDelete_Click"), DialogResult.Yes);
                Assert.Equal(4, ui.Form.dataGridView3.ColumnCount);
                Assert.Equal("31|32", Row(ui, "M21"));
            }
        }

        [Fact]
        public void AGroupIsDeletedAfterYesAndClearingTheTableRefreshesTheAddForm()
        {
            using (Ui ui = WithTwoGroups())
            {
                Ui.Select(ui.Form.dataGridView3, ("COMMAND", 1));
                // The Delete key in the grid also asks first, and No keeps both rows.
                ui.Answering(() => ui.Call("dataGridView3_KeyUp", ui.Form.dataGridView3, new KeyEventArgs(Keys.Delete)), DialogResult.No);
                Assert.Equal(2, ui.Form.dataGridView3.RowCount);
                ui.Answering(() => ui.Click("RowDelete_Click"), DialogResult.Yes);
                Assert.Equal(1, ui.Form.dataGridView3.RowCount);
                Assert.Equal("M21", ui.Form.dataGridView3["COMMAND", 0].Value);

                // The participant form's Group list shows only the remaining group.
                ui.Click("UserAdd_Click");
                UserAdd add = ui.Owned<UserAdd>();
                Application.DoEvents();
                Assert.Single(Ui.Part<ComboBox>(add, "Group").Items);
                // button10_Click, answered Yes, empties the settings table and leaves only the two
                // non-KP columns.
                ui.Answering(() => ui.Click("button10_Click"), DialogResult.Yes);
                Assert.Equal(0L, ui.Scalar("SELECT COUNT(*) FROM settings"));
                Assert.Equal(2, ui.Form.dataGridView3.ColumnCount);
                // With no rows left, EditRow reports an error and opens no editor.
                ui.Answering(() => { ui.Click("EditRow_Click"); Application.DoEvents(); }, DialogResult.OK);
                Assert.Contains(ui.Messages, m => m.StartsWith("Ошибка!"));
                Assert.Empty(ui.Form.OwnedForms.OfType<EditSettings>());
                // Invoking the participant form's timer tick refreshes its group list, which is
                // now empty.
                Ui.Invoke(add, "timer1_Tick", null, EventArgs.Empty);
                Assert.Empty(Ui.Part<ComboBox>(add, "Group").Items);
                add.Close();
            }
        }
    }
}
