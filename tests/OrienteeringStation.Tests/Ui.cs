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
        public Ui(bool resetSettings = true, params DialogResult[] answersAtStart)
        {
            Folder = Path.Combine(Path.GetTempPath(), "os-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            if (resetSettings)
                ResetSettings();
            Form = new StartForm();
            Answering(() => Form.Show(), answersAtStart);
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
                Properties.Settings.Default[property.Name] = System.ComponentModel.TypeDescriptor.GetConverter(property.PropertyType)
                    .ConvertFromInvariantString((string)property.DefaultValue);
            }
            Properties.Settings.Default.PrinerDialogSettings = null;
            Properties.Settings.Default.Save();
        }

        public string File(string name) => Path.Combine(Folder, name);

        public T Get<T>(string name) => (T)Field(name).GetValue(Form);

        public void Set(string name, object value) => Field(name).SetValue(Form, value);

        private static FieldInfo Field(string name) =>
            typeof(StartForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);

        public object Call(string method, params object[] args)
        {
            MethodInfo info = typeof(StartForm).GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .First(m => m.Name == method && m.GetParameters().Length == args.Length);
            try
            {
                return info.Invoke(Form, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public void Click(string handler) => Call(handler, null, EventArgs.Empty);

        /// <summary>Answers every modal dialog that opens while action runs, in turn, with the given results.</summary>
        public void Answering(Action action, params DialogResult[] answers)
        {
            Queue<DialogResult> queue = new Queue<DialogResult>(answers);
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (open.Modal && open != Form)
                    {
                        FieldInfo text = open.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        Messages.Add(open.Text + ": " + (text != null ? text.GetValue(open) : string.Join(" ", open.Controls.Cast<Control>().Select(c => c.Text))));
                        DialogResult answer = queue.Count > 0 ? queue.Dequeue() : DialogResult.Cancel;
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
                timer.Stop();
                timer.Dispose();
            }
        }

        public void Dispose()
        {
            Form.Close();
            Form.Dispose();
            System.Data.SQLite.SQLiteConnection.ClearAllPools();
        }
    }
}
