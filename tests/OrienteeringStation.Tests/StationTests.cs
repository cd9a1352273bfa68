/*
 * Feeds lines to LineReceived1 as though the station had sent them, then checks that tab 3 shows
 * the number, clock and register checkboxes. Also covers the two-digit rule for station numbers
 * and the programming port's status label.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace OrienteeringStation.Tests
{
    public class StationTests
    {
        [Fact]
        public void TheTabShowsTheStationsNumberClockAndRegisters()
        {
            using (Ui ui = new Ui())
            {
                ui.Tab(3);
                // "05" sets the number label. The log in richTextBox2 shows the pieces run
                // together as "05k".
                ui.Call("LineReceived1", "05");
                ui.Call("LineReceived1", "k");
                Assert.Equal("05", ui.Get<Label>("label20").Text);
                Assert.Contains("05k", ui.Get<RichTextBox>("richTextBox2").Text);

                // A time ending in ';' is shown without the semicolon.
                ui.Call("LineReceived1", "10:05:00.123;");
                Assert.Equal("10:05:00.123", ui.Get<Label>("label14").Text);

                Assert.False(ui.Get<CheckBox>("checkBox2").Visible);
                // "0,1R" shows label18 and five checkboxes. checkBox2 is checked and checkBox3 is
                // not.
                ui.Call("LineReceived1", "0,1R");
                Assert.True(ui.Get<Label>("label18").Visible);
                Assert.True(new[] { "checkBox2", "checkBox3", "checkBox4", "checkBox5", "checkBox6" }.All(n => ui.Get<CheckBox>(n).Visible));
                Assert.False(ui.Get<CheckBox>("checkBox3").Checked);
                Assert.True(ui.Get<CheckBox>("checkBox2").Checked);

                // "2g" and "1g" each check just one of checkBox4–6: 2 checks checkBox6 and 1
                // checks checkBox5.
                ui.Call("LineReceived1", "2g");
                Assert.Equal(new[] { false, false, true }, new[] { "checkBox4", "checkBox5", "checkBox6" }.Select(n => ui.Get<CheckBox>(n).Checked));
                ui.Call("LineReceived1", "1g");
                Assert.Equal(new[] { false, true, false }, new[] { "checkBox4", "checkBox5", "checkBox6" }.Select(n => ui.Get<CheckBox>(n).Checked));

                ui.Click("Check_Connect");
                Assert.False(ui.Get<CheckBox>("checkBox4").Visible);
                Assert.False(ui.Get<ToolStripStatusLabel>("StationsSettings").Visible);

                // A timer tick writes the current time into label15, checked to within 5 s.
                ui.Click("timer1_Tick");
                Assert.True(Math.Abs((DateTime.Parse(ui.Get<Label>("label15").Text) - DateTime.Now).TotalSeconds) < 5);
            }
        }

        [Fact]
        public void AStationNumberNeedsExactlyTwoDigits()
        {
            using (Ui ui = new Ui())
            {
                ui.Tab(3);
                // A single digit is rejected with a message. The field keeps "5" and the log stays
                // empty.
                ui.Get<TextBox>("textBox24").Text = "5";
                ui.Answering(() => ui.Click("button17_Click"), DialogResult.OK);
                Assert.Contains(ui.Messages, m => m.Contains("Не верное значение поля!"));
                Assert.Equal("5", ui.Get<TextBox>("textBox24").Text);
                Assert.Equal("", ui.Get<RichTextBox>("richTextBox2").Text);
            }
        }

        [Fact]
        public void TheProgrammingPortShowsWhetherItIsOpen()
        {
            using (Ui ui = new Ui())
            {
                // Whether the port opens depends on the machine. The test only requires that the
                // status label and the "Станция не найдена" message agree with IsOpen.
                ui.Answering(() => ui.Click("toolStripButton6_Click"), DialogResult.OK);
                bool open = ui.Form.serialPort2.IsOpen;
                Assert.Equal(open, ui.Get<ToolStripStatusLabel>("StationsSettings").Visible);
                Assert.Equal(!open, ui.Messages.Any(m => m.Contains("Станция не найдена")));
                ui.Click("toolStripButton7_Click");
                Assert.False(ui.Form.serialPort2.IsOpen);
                Assert.False(ui.Get<ToolStripStatusLabel>("StationsSettings").Visible);
            }
        }
    }
}
