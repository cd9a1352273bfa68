/*
 * A dialog that edits the program's general settings held in Properties.Settings.Default. The
 * constructor copies each setting into its control after the controls are built. OK normalises the
 * text fields and copies every value back. Save runs only if no parse throws, and on failure the
 * form stays open with an error message. The two time boxes use the mask "00:00:00", and
 * ClassGraphics.MaskAndTime clamps their hours, minutes and seconds on every key release.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace OrienteeringStation
{
    /// <summary>
    /// Общие настройки: правила проверки результатов, печать, экспорт и автоматический старт.
    /// </summary>
    public class SettingsForm : Form
    {
        private IContainer components = null;
        private CheckBox SpecifledOrder;
        private CheckBox Penalty;
        private MaskedTextBox PenaltyTime;
        private CheckBox kick;
        private TextBox kickNumber;
        private CheckBox MaxTimeDistance;
        private MaskedTextBox MaxTime;
        private CheckBox SpecifledOrderFinish;
        private TextBox MaskFinish;
        private CheckBox UIDCheinge;
        private CheckBox Print;
        private CheckBox TurSorew;
        private CheckBox AutoAdd;
        private Label label1;
        private TextBox ImageDown;
        private Button ImageBrowse;
        private OpenFileDialog openFileDialog1;
        private Button OK;
        private Button Cancel;

        public SettingsForm()
        {
            InitializeComponent();
            // Settings are copied only after InitializeComponent, because the controls must
            // already exist.
            Properties.Settings settings = Properties.Settings.Default;
            SpecifledOrder.Checked = settings.SpecifledOrder;
            Penalty.Checked = settings.Penalty;
            PenaltyTime.Text = settings.PenaltyTime;
            kick.Checked = settings.kick;
            kickNumber.Text = settings.kickNumber;
            MaxTimeDistance.Checked = settings.MaxTimeDistance;
            MaxTime.Text = settings.MaxTime;
            SpecifledOrderFinish.Checked = settings.SpecifledOrderFinish;
            MaskFinish.Text = settings.MaskFinish;
            UIDCheinge.Checked = settings.UIDCheinge;
            Print.Checked = settings.Print;
            TurSorew.Checked = settings.TurSorew;
            ImageDown.Text = settings.ImageDown;
            AutoAdd.Checked = settings.AutoAdd;
        }

        private void OK_Click(object sender, EventArgs e)
        {
            try
            {
                Properties.Settings settings = Properties.Settings.Default;
                // TimeSpan.Parse followed by ToString stores the penalty in a normalised h:mm:ss
                // form. Text that cannot be parsed throws, and the catch below handles it.
                settings.PenaltyTime = TimeSpan.Parse(PenaltyTime.Text).ToString();
                // DateTime.Parse reads the text as a time of day, and "HH:mm:ss" keeps only that
                // time in 24-hour, two-digit form. For example, "1:30:00" is stored as "01:30:00".
                settings.MaxTime = DateTime.Parse(MaxTime.Text).ToString("HH:mm:ss");
                // The value must be a whole number. Round-tripping through int normalises it, so
                // "07" is stored as "7".
                settings.kickNumber = int.Parse(kickNumber.Text).ToString();
                // Spaces are removed, so "31, 32, 33" is stored as "31,32,33".
                settings.MaskFinish = MaskFinish.Text.Replace(" ", "");
                // The plain copies follow the four parses, so a failed parse stops them too.
                // Fields already assigned stay changed in memory, but Save is not reached.
                settings.SpecifledOrder = SpecifledOrder.Checked;
                settings.Penalty = Penalty.Checked;
                settings.kick = kick.Checked;
                settings.MaxTimeDistance = MaxTimeDistance.Checked;
                settings.SpecifledOrderFinish = SpecifledOrderFinish.Checked;
                settings.UIDCheinge = UIDCheinge.Checked;
                settings.Print = Print.Checked;
                settings.TurSorew = TurSorew.Checked;
                settings.ImageDown = ImageDown.Text;
                settings.AutoAdd = AutoAdd.Checked;
                // Save writes the values out, and the saving handler first re-sets every property.
                settings.Save();
                Close();
            }
            catch
            {
                MessageBox.Show("Значение введено некорректно!", "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ImageBrowse_Click(object sender, EventArgs e)
        {
            // The path changes only when the dialog is confirmed, so cancelling keeps the current
            // text.
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                ImageDown.Text = openFileDialog1.FileName;
            }
        }

        private void TimeBox_KeyUp(object sender, KeyEventArgs e)
        {
            // ClassGraphics holds no state, so a new instance per key release has no cost beyond
            // the allocation.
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

        private void InitializeComponent()
        {
            SpecifledOrder = SettingsUsersAdd.NewCheckBox("SpecifledOrder", "КП в заданном порядке", 12);
            Penalty = SettingsUsersAdd.NewCheckBox("Penalty", "Штраф за невзятый КП (без порядка):", 40);
            PenaltyTime = SettingsUsersAdd.NewBox<MaskedTextBox>("PenaltyTime", 300, 38);
            PenaltyTime.Mask = "00:00:00";
            PenaltyTime.KeyUp += new KeyEventHandler(TimeBox_KeyUp);
            kick = SettingsUsersAdd.NewCheckBox("kick", "Снятие за отметку на КП номер:", 68);
            kickNumber = SettingsUsersAdd.NewBox<TextBox>("kickNumber", 300, 66);
            MaxTimeDistance = SettingsUsersAdd.NewCheckBox("MaxTimeDistance", "Контрольное время:", 96);
            MaxTime = SettingsUsersAdd.NewBox<MaskedTextBox>("MaxTime", 300, 94);
            MaxTime.Mask = "00:00:00";
            MaxTime.KeyUp += new KeyEventHandler(TimeBox_KeyUp);
            SpecifledOrderFinish = SettingsUsersAdd.NewCheckBox("SpecifledOrderFinish", "Последние КП перед финишем:", 124);
            MaskFinish = SettingsUsersAdd.NewBox<TextBox>("MaskFinish", 300, 122);
            UIDCheinge = SettingsUsersAdd.NewCheckBox("UIDCheinge", "Выбирать номер участника при считывании", 152);
            Print = SettingsUsersAdd.NewCheckBox("Print", "Предлагать печать после считывания", 180);
            TurSorew = SettingsUsersAdd.NewCheckBox("TurSorew", "Экспорт в Excel: личные результаты по группам", 208);
            AutoAdd = SettingsUsersAdd.NewCheckBox("AutoAdd", "Автоматический старт по времени старта", 236);
            label1 = new Label();
            ImageDown = SettingsUsersAdd.NewBox<TextBox>("ImageDown", 300, 262);
            ImageBrowse = new Button();
            openFileDialog1 = new OpenFileDialog();
            OK = new Button();
            Cancel = new Button();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(12, 265);
            label1.Name = "label1";
            label1.Text = "Картинка на карточке:";
            // 
            // ImageDown
            // 
            ImageDown.Location = new Point(170, 262);
            ImageDown.Size = new Size(230, 22);
            // 
            // ImageBrowse
            // 
            ImageBrowse.BackColor = Color.DimGray;
            ImageBrowse.FlatStyle = FlatStyle.Popup;
            ImageBrowse.ForeColor = Color.White;
            ImageBrowse.Location = new Point(406, 261);
            ImageBrowse.Name = "ImageBrowse";
            ImageBrowse.Size = new Size(30, 24);
            ImageBrowse.Text = "...";
            ImageBrowse.UseVisualStyleBackColor = false;
            ImageBrowse.Click += new EventHandler(ImageBrowse_Click);
            // 
            // openFileDialog1
            // 
            openFileDialog1.Filter = "Изображения (*.png;*.jpg;*.bmp)|*.png;*.jpg;*.bmp|Все файлы (*.*)|*.*";
            // 
            // OK
            // 
            OK.BackColor = Color.DimGray;
            OK.FlatStyle = FlatStyle.Popup;
            OK.ForeColor = Color.White;
            OK.Location = new Point(250, 300);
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
            Cancel.Location = new Point(354, 300);
            Cancel.Name = "Cancel";
            Cancel.Size = new Size(82, 26);
            Cancel.Text = "Отмена";
            Cancel.UseVisualStyleBackColor = false;
            Cancel.Click += new EventHandler(Cancel_Click);
            // 
            // SettingsForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(43, 43, 43);
            ClientSize = new Size(450, 338);
            Controls.AddRange(new Control[] { SpecifledOrder, Penalty, PenaltyTime, kick, kickNumber, MaxTimeDistance, MaxTime,
                SpecifledOrderFinish, MaskFinish, UIDCheinge, Print, TurSorew, AutoAdd, label1, ImageDown, ImageBrowse, OK, Cancel });
            Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            ForeColor = Color.White;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SettingsForm";
            ShowIcon = false;
            Text = "Общие настройки";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
