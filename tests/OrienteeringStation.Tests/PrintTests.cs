/*
 * Prints a split card through the CUPS-PDF printer and inspects the resulting PDFs with pdftotext,
 * pdfimages and pdftoppm. The printer's output folder comes from CUPS_PDF_OUT. The test prints
 * once on request and once automatically after a readout, then checks the card text and where the
 * logo image sits on the page.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace OrienteeringStation.Tests
{
    public class PrintTests
    {
        /// <summary>
        /// Reads all of standard output before WaitForExit. Waiting first could block once the
        /// child fills the pipe buffer.
        /// </summary>
        private static string Run(string program, string arguments)
        {
            using (Process process = Process.Start(new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }

        [Fact]
        public void TheSplitCardOfTheSelectedResultIsPrintedWithItsImage()
        {
            string folder = Environment.GetEnvironmentVariable("CUPS_PDF_OUT");
            Directory.CreateDirectory(folder);
            // PDFs already in the folder are remembered, so only files from this run are counted.
            string[] before = Directory.GetFiles(folder, "*.pdf");
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // The thread runs under en-US while printing, and the finally block restores the
            // previous culture even when an assert fails.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            try
            {
                using (Ui ui = ResultTests.Event())
                {
                    // A solid black 300×100 logo can be found on the rendered page by its dark
                    // pixels.
                    string image = ui.File("logo.png");
                    using (Bitmap logo = new Bitmap(300, 100))
                    {
                        using (Graphics g = Graphics.FromImage(logo))
                            g.FillRectangle(Brushes.Black, 0, 0, 300, 100);
                        logo.Save(image);
                    }
                    Properties.Settings.Default.ImageDown = image;
                    ui.Sql("INSERT INTO users VALUES ('Козлов', 12, 'I', '1990', 'М', 'M21', 'Клуб', 790, '10:04:00', 'False', 'True', '1');");
                    ResultTests.Read(ui, "779,;", DialogResult.OK);
                    // Finishes at 10:55, 10:46 and 10:30 for chips 790, 778 and 777 give the order
                    // the card's preliminary results list.
                    ResultTests.Read(ui, "790,31,32,33,10:10:00,10:20:00,10:55:00,;");
                    ResultTests.Read(ui, "778,31,32,33,10:10:00,10:20:00,10:46:00,;");
                    ResultTests.Read(ui, "777,31,32,33,10:10:00,10:20:00,10:30:00,;");
                    Ui.Select(ui.Form.dataGridView1, ("NAME", ui.Form.dataGridView1.Rows.Cast<DataGridViewRow>().First(r => r.Cells["NUMBER"].Value.ToString() == "1").Index));
                    // Cancel in the print dialog prints nothing and leaves the Print status
                    // hidden. OK prints and stores the dialog in the settings.
                    ui.Answering(() => ui.Click("PrintSplits_Click"), DialogResult.Cancel);
                    Assert.False(ui.Get<ToolStripStatusLabel>("Print").Visible);
                    ui.Answering(() => ui.Click("PrintSplits_Click"), DialogResult.OK);
                    Assert.Same(ui.Form.printDialog1, Properties.Settings.Default.PrinerDialogSettings);

                    // With Print on, a new readout asks "Печать: Напечать результат?"; Yes prints
                    // a card for chip 778.
                    Properties.Settings.Default.Print = true;
                    ui.Call("ClassResaultRender");
                    ui.Get<ToolStripComboBox>("CLASSRESULT").SelectedItem = "W21";
                    ResultTests.Read(ui, "778,31,32,33,10:10:00,10:20:00,10:46:00,;", DialogResult.Yes);
                    Assert.Contains(ui.Messages, m => m.StartsWith("Печать: Напечать результат?"));
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }

            string[] pdfs = new string[0];
            // Polls for up to 60 × 0.5 s = 30 s until two new PDFs appear, then waits a further
            // second for writing to end.
            for (int i = 0; i < 60 && pdfs.Length < 2; i++)
            {
                Thread.Sleep(500);
                pdfs = Directory.GetFiles(folder, "*.pdf").Except(before).OrderBy(f => File.GetLastWriteTime(f)).ToArray();
            }
            Assert.Equal(2, pdfs.Length);
            Thread.Sleep(1000);
            string pdf = pdfs.First(f => Run("pdftotext", "\"" + f + "\" -").Contains("Номер Чипа: 777"));
            Assert.Contains("Номер Чипа: 778", Run("pdftotext", "\"" + pdfs.First(f => f != pdf) + "\" -"));
            string text = Run("pdftotext", "-layout \"" + pdf + "\" -");
            foreach (string part in new[] { "Иванов", "Группа: M21", "Комманда: Клуб", "Номер: 1", "Номер Чипа: 777",
                                            "Старт:", "10:00:00.00", "31", "00:10:00", "10:00", "33", "00:30:00",
                                            "Финиш:", "10:30:00.00", "Резульат:", "00:30:00.00", "Отметка:", "OK",
                                            "Предварительные результат", "Место: 1 из 4", "1. Иванов", "2. Петров" })
            {
                Assert.Contains(part, text);
            }
            Assert.DoesNotContain("Сидоров", text);
            Assert.Contains("image", Run("pdfimages", "-list \"" + pdf + "\""));
            string png = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(pdf));
            Run("pdftoppm", "-r 72 -png -singlefile \"" + pdf + "\" \"" + png + "\"");
            using (Bitmap page = new Bitmap(png + ".png"))
            {
                // The logo's top is the first pixel row whose pixels at x = 5…104 all have red
                // below 128. At 72 dpi it must lie within the first 300 rows.
                int logoTop = Enumerable.Range(0, page.Height).First(y => Enumerable.Range(5, 100).All(x => page.GetPixel(x, y).R < 128));
                Assert.True(logoTop < 300, "the logo stands right under the card's text, not at " + logoTop + " of " + page.Height);
            }
        }
    }
}
