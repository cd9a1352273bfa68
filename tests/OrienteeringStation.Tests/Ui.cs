using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using OrienteeringStation;

namespace OrienteeringStation.Tests
{
    /// <summary>
    /// Test helper: the real StartForm with its own event file in a temp folder, its private
    /// members reached by reflection, and modal dialogs answered by a timer.
    /// </summary>
    internal sealed class Ui : IDisposable
    {
        public readonly StartForm Form;
        public readonly string Folder;
        public readonly List<string> Messages = new List<string>();

        /// <summary>Starts the main window as Program does; answersAtStart answer what it asks when shown.</summary>
        public Ui(bool resetSettings = true, params object[] answersAtStart)
        {
            // A fresh folder per test keeps event files from colliding between tests or runs.
            Folder = Path.Combine(Path.GetTempPath(), "os-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            if (resetSettings)
                ResetSettings();
            Form = new StartForm();
            Answering(() => Form.Show(), answersAtStart);
            // Lets the form's load and show handlers finish before the test touches it.
            Application.DoEvents();
        }

        /// <summary>Файл → Создать: a new event file in this test's folder.</summary>
        public string NewEvent()
        {
            string path = File("event.db");
            Get<SaveFileDialog>("saveFileDialog1").FileName = path;
            Answering(() => Call("CreateDB", null, EventArgs.Empty), DialogResult.OK);
            return path;
        }

        /// <summary>Файл → Открыть.</summary>
        public void Open(string path)
        {
            Get<OpenFileDialog>("openFileDialog1").FileName = path;
            Answering(() => Click("button19_Click"), DialogResult.OK);
        }

        public object Scalar(string text)
        {
            // Uses the form's own command, so the query runs on its open event file. Parameters
            // left from the form's last query are cleared first, so they don't bind to this text.
            Form.command.Parameters.Clear();
            Form.command.CommandText = text;
            return Form.command.ExecuteScalar();
        }

        public void Tab(int index) => Get<TabControl>("tabControl1").SelectedIndex = index;

        public void Sql(string text)
        {
            Form.command.Parameters.Clear();
            Form.command.CommandText = text;
            Form.command.ExecuteNonQuery();
        }

        /// <summary>Every setting back to its default (Mono's Settings.Reset keeps the saved values).</summary>
        public static void ResetSettings()
        {
            foreach (System.Configuration.SettingsProperty property in Properties.Settings.Default.Properties)
            {
                // Each default is converted from its invariant string form. This requires
                // DefaultValue to be a string.
                Properties.Settings.Default[property.Name] = System.ComponentModel.TypeDescriptor.GetConverter(property.PropertyType)
                    .ConvertFromInvariantString((string)property.DefaultValue);
            }
            // Set after the loop, so it ends up null whatever the loop assigned.
            Properties.Settings.Default.PrinerDialogSettings = null;
            // Saved, so the StartForm created next reads the defaults.
            Properties.Settings.Default.Save();
        }

        public string File(string name) => Path.Combine(Folder, name);

        public T Get<T>(string name) => (T)Field(name).GetValue(Form);

        public void Set(string name, object value) => Field(name).SetValue(Form, value);

        private static FieldInfo Field(string name) =>
            typeof(StartForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);

        public object Call(string method, params object[] args)
        {
            // Overloads are told apart only by argument count. A name or count that matches
            // nothing throws InvalidOperationException.
            MethodInfo info = typeof(StartForm).GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .First(m => m.Name == method && m.GetParameters().Length == args.Length);
            try
            {
                return info.Invoke(Form, args);
            }
            catch (TargetInvocationException e)
            {
                // Rethrows the handler's own exception so tests can assert on its type, though its
                // stack trace is lost.
                throw e.InnerException;
            }
        }

        public void Click(string handler) => Call(handler, null, EventArgs.Empty);

        /// <summary>A private field of a form (its controls).</summary>
        public static T Part<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);

        /// <summary>A private method of a form, called with the given arguments.</summary>
        public static object Invoke(object form, string method, params object[] args)
        {
            try
            {
                return form.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(form, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>The newest form of that type that the main window owns.</summary>
        public T Owned<T>() where T : Form => Form.OwnedForms.OfType<T>().Last();

        /// <summary>Selects the cells (column, row) of a grid, as a click and Ctrl+clicks do.</summary>
        public static void Select(DataGridView grid, params (string column, int row)[] cells)
        {
            grid.ClearSelection();
            // Throws if no cells are given. The first cell becomes current, then every listed cell
            // is added to the selection.
            grid.CurrentCell = grid[cells[0].column, cells[0].row];
            foreach (var cell in cells)
                grid[cell.column, cell.row].Selected = true;
        }

        /// <summary>
        /// Answers every modal dialog that opens while action runs, in turn: a DialogResult closes it with that
        /// result, an Action&lt;Form&gt; works the dialog itself.
        /// </summary>
        public void Answering(Action action, params object[] answers)
        {
            Queue<object> queue = new Queue<object>(answers);
            // A Windows Forms timer ticks on the UI thread through the message loop that a modal
            // dialog pumps. That is how it runs while action is blocked in ShowDialog.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Copied first, because closing a dialog changes OpenForms during the loop.
                foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (open.Modal && open != Form)
                    {
                        FieldInfo text = open.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        Messages.Add(open.Text + ": " + (text != null ? text.GetValue(open) : string.Join(" ", open.Controls.Cast<Control>().Select(c => c.Text))));
                        // When the answers run out, the dialog gets Cancel, so a dialog the test
                        // did not expect cannot hang it.
                        object next = queue.Count > 0 ? queue.Dequeue() : DialogResult.Cancel;
                        if (next is Action<Form>)
                        {
                            ((Action<Form>)next)(open);
                            // A dialog the action leaves open is found again on the next tick and
                            // takes the next answer.
                            continue;
                        }
                        DialogResult answer = (DialogResult)next;
                        // Mono's file dialog takes the file name that the dialog object holds when its own button is clicked.
                        Button fileButton = open.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "Save" || b.Text == "Open");
                        if (answer == DialogResult.OK && fileButton != null)
                            fileButton.PerformClick();
                        else
                            open.DialogResult = answer;
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // Stopped even on failure, so this timer cannot answer dialogs in a later test.
                timer.Stop();
                timer.Dispose();
            }
        }

        public void Dispose()
        {
            Form.Close();
            Form.Dispose();
            // Releases pooled SQLite connections so the event file in the temp folder is no longer
            // held open.
            System.Data.SQLite.SQLiteConnection.ClearAllPools();
        }
    }
}
