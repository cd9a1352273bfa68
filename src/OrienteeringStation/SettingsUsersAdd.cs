/*
 * A modal dialog that edits the add-participant options held in Properties.Settings.Default. The
 * constructor builds the controls through InitializeComponent and the NewCheckBox, NewBox and
 * NewLabel helpers, then copies each setting into its control. OK_Click parses every text value,
 * assigns all fields and calls Save. A parse failure shows an error and leaves the dialog open
 * with nothing saved. Fields assigned before the failing parse still stay changed on the shared
 * in-memory Settings object. Both masked time boxes pass their KeyUp events to
 * ClassGraphics.MaskAndTime.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace OrienteeringStation
{
    /// <summary>
    /// Настройки окна добавления участника: что очищать после добавления и на сколько увеличивать номер, чип и старт.
    /// </summary>
    public class SettingsUsersAdd : Form
    {
        private IContainer components = null;
        private CheckBox ClearUsers;
        private CheckBox ClearPol;
        private CheckBox ClearYear;
        private CheckBox ClearRank;
        private CheckBox ClearGroup;
        private CheckBox ClearDelegations;
        private CheckBox ClearStart;
        private CheckBox ClearNumber;
        private CheckBox ClearUID;
        private CheckBox ClearTS;
        /// <summary>
        /// In the number, chip and start rows, each Clear* checkbox sits beside a ToClear* box at
        /// x=200 and a ToAI* box at x=400, with an "иначе +" label between them. The boxes' text
        /// reaches Settings only through OK_Click.
        /// </summary>
        private TextBox ToClearNumber;
        private TextBox ToAINumber;
        private TextBox ToClearUID;
        private TextBox ToAIUID;
        private MaskedTextBox ToClearTS;
        private MaskedTextBox ToAITS;
        private Label label1;
        private Label label2;
        private Label label3;
        private Button OK;
        private Button Cancel;

        public SettingsUsersAdd()
        {
            // Must come first, because every control field is null until InitializeComponent
            // creates it.
            InitializeComponent();
            // Settings.Default is the single shared settings instance. OK_Click edits and saves
            // this same object.
            Properties.Settings settings = Properties.Settings.Default;
            ClearUsers.Checked = settings.ClearUsers;
            ClearPol.Checked = settings.ClearPol;
            ClearYear.Checked = settings.ClearYear;
            ClearRank.Checked = settings.ClearRank;
            ClearGroup.Checked = settings.ClearGroup;
            ClearDelegations.Checked = settings.ClearDelegations;
            ClearStart.Checked = settings.ClearStart;
            ClearNumber.Checked = settings.ClearNumber;
            ToClearNumber.Text = settings.ToClearNumber.ToString();
            ToAINumber.Text = settings.ToAINumber.ToString();
            ClearUID.Checked = settings.ClearUID;
            ToClearUID.Text = settings.ToClearUID;
            ToAIUID.Text = settings.ToAIUID;
            ClearTS.Checked = settings.ClearTS;
            ToClearTS.Text = settings.ToClearTS;
            // The colons are escaped because a TimeSpan custom format treats them as literals only
            // when escaped. "hh" is the hours component (0–23), so a value of 1.02:03:04 is shown
            // as 02:03:04. This matches the box's 00:00:00 mask.
            ToAITS.Text = settings.ToAITS.ToString(@"hh\:mm\:ss");
        }

        private void OK_Click(object sender, EventArgs e)
        {
            try
            {
                Properties.Settings settings = Properties.Settings.Default;
                settings.ToClearNumber = int.Parse(ToClearNumber.Text);
                // The increment is stored as a float and parsed with the current culture's decimal
                // separator. The "set" number above is a whole int.
                settings.ToAINumber = float.Parse(ToAINumber.Text);
                // The chip value is stored as a string but round-tripped through int.Parse. For
                // example, " 007" is saved as "7", and non-numeric or out-of-range text throws,
                // which jumps to the catch.
                settings.ToClearUID = int.Parse(ToClearUID.Text).ToString();
                settings.ToAIUID = int.Parse(ToAIUID.Text).ToString();
                // DateTime.Parse attaches today's date to the typed time, and only the 24-hour
                // HH:mm:ss part is kept. For example, "09:30:00" is saved as "09:30:00", while an
                // invalid time such as "25:00:00" throws.
                settings.ToClearTS = DateTime.Parse(ToClearTS.Text).ToString("HH:mm:ss");
                // Hours above 23 make TimeSpan.Parse throw, so the increment must stay below one
                // day.
                settings.ToAITS = TimeSpan.Parse(ToAITS.Text);
                settings.ClearUsers = ClearUsers.Checked;
                settings.ClearPol = ClearPol.Checked;
                settings.ClearYear = ClearYear.Checked;
                settings.ClearRank = ClearRank.Checked;
                settings.ClearGroup = ClearGroup.Checked;
                settings.ClearDelegations = ClearDelegations.Checked;
                settings.ClearStart = ClearStart.Checked;
                settings.ClearNumber = ClearNumber.Checked;
                settings.ClearUID = ClearUID.Checked;
                settings.ClearTS = ClearTS.Checked;
                // This is reached only when every parse above succeeded, so a saved file never
                // holds a half-parsed set.
                settings.Save();
                // Setting DialogResult closes a dialog shown with ShowDialog, and the caller sees
                // OK.
                DialogResult = DialogResult.OK;
            }
            catch
            {
                // DialogResult is left unset here, so the dialog stays open for correction.
                MessageBox.Show("Значение введено некорректно!", "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            // Nothing is written. The form's CancelButton is this button, so Esc takes the same
            // path.
            DialogResult = DialogResult.Cancel;
        }

        private void TimeBox_KeyUp(object sender, KeyEventArgs e)
        {
            // One handler serves both masked time boxes. The box that raised the event is passed
            // on.
            ClassGraphics cg = new ClassGraphics();
            cg.MaskAndTime(sender);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The x position is fixed at 12 and only the vertical position varies. The method is
        /// internal static, so other forms in the assembly can reuse it.
        /// </summary>
        internal static CheckBox NewCheckBox(string name, string text, int y)
        {
            CheckBox box = new CheckBox();
            box.AutoSize = true;
            box.Location = new Point(12, y);
            box.Name = name;
            box.Text = text;
            box.UseVisualStyleBackColor = true;
            return box;
        }

        /// <summary>
        /// The constraint to TextBoxBase with new() lets one helper build both the TextBox and
        /// MaskedTextBox fields. Each box gets the same dark style and a fixed size of 80×22.
        /// </summary>
        internal static T NewBox<T>(string name, int x, int y) where T : TextBoxBase, new()
        {
            T box = new T();
            box.BackColor = Color.DimGray;
            box.BorderStyle = BorderStyle.FixedSingle;
            box.ForeColor = Color.White;
            box.Location = new Point(x, y);
            box.Name = name;
            box.Size = new Size(80, 22);
            return box;
        }

        /// <summary>
        /// At x=290 the label falls between the first box column (x=200, ending at 280) and the
        /// second (x=400).
        /// </summary>
        private Label NewLabel(string name, string text, int y)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Location = new Point(290, y);
            label.Name = name;
            label.Text = text;
            return label;
        }

        /// <summary>
        /// The upper checkboxes step down by 25 px from y=12 to 162. The three value rows use
        /// y=197/227/257, with their boxes 2 px higher so the text lines up.
        /// </summary>
        private void InitializeComponent()
        {
            ClearUsers = NewCheckBox("ClearUsers", "Очищать ФИО", 12);
            ClearPol = NewCheckBox("ClearPol", "Сбрасывать пол", 37);
            ClearYear = NewCheckBox("ClearYear", "Сбрасывать год", 62);
            ClearRank = NewCheckBox("ClearRank", "Сбрасывать разряд", 87);
            ClearGroup = NewCheckBox("ClearGroup", "Сбрасывать группу", 112);
            ClearDelegations = NewCheckBox("ClearDelegations", "Сбрасывать команду", 137);
            ClearStart = NewCheckBox("ClearStart", "Сбрасывать вид старта", 162);
            ClearNumber = NewCheckBox("ClearNumber", "Номер: ставить", 197);
            ClearUID = NewCheckBox("ClearUID", "Чип: ставить", 227);
            ClearTS = NewCheckBox("ClearTS", "Старт: ставить", 257);
            ToClearNumber = NewBox<TextBox>("ToClearNumber", 200, 195);
            ToAINumber = NewBox<TextBox>("ToAINumber", 400, 195);
            ToClearUID = NewBox<TextBox>("ToClearUID", 200, 225);
            ToAIUID = NewBox<TextBox>("ToAIUID", 400, 225);
            ToClearTS = NewBox<MaskedTextBox>("ToClearTS", 200, 255);
            ToClearTS.Mask = "00:00:00";
            ToClearTS.KeyUp += new KeyEventHandler(TimeBox_KeyUp);
            ToAITS = NewBox<MaskedTextBox>("ToAITS", 400, 255);
            ToAITS.Mask = "00:00:00";
            ToAITS.KeyUp += new KeyEventHandler(TimeBox_KeyUp);
            label1 = NewLabel("label1", "иначе +", 197);
            label2 = NewLabel("label2", "иначе +", 227);
            label3 = NewLabel("label3", "иначе +", 257);
            OK = new Button();
            Cancel = new Button();
            SuspendLayout();
            // 
            // OK
            // 
            OK.BackColor = Color.DimGray;
            OK.FlatStyle = FlatStyle.Popup;
            OK.ForeColor = Color.White;
            OK.Location = new Point(294, 295);
            OK.Name = "OK";
            OK.Size = new Size(98, 26);
            OK.Text = "Сохранить";
            OK.UseVisualStyleBackColor = false;
            OK.Click += new EventHandler(OK_Click);
            // 
            // Cancel
            // 
            Cancel.BackColor = Color.DimGray;
            Cancel.FlatStyle = FlatStyle.Popup;
            Cancel.ForeColor = Color.White;
            Cancel.Location = new Point(398, 295);
            Cancel.Name = "Cancel";
            Cancel.Size = new Size(82, 26);
            Cancel.Text = "Отмена";
            Cancel.UseVisualStyleBackColor = false;
            Cancel.Click += new EventHandler(Cancel_Click);
            // 
            // SettingsUsersAdd
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(43, 43, 43);
            CancelButton = Cancel;
            ClientSize = new Size(494, 333);
            Controls.AddRange(new Control[] { ClearUsers, ClearPol, ClearYear, ClearRank, ClearGroup, ClearDelegations, ClearStart,
                ClearNumber, ToClearNumber, label1, ToAINumber, ClearUID, ToClearUID, label2, ToAIUID,
                ClearTS, ToClearTS, label3, ToAITS, OK, Cancel });
            Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            ForeColor = Color.White;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SettingsUsersAdd";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Настройки добавления участника";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
