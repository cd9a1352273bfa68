using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace OrienteeringStation
{
    public partial class EditSettings : Form
    {
        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            OK = new Button();
            Cancel = new Button();
            maskedTextBoxKP = new MaskedTextBox();
            textBox1 = new System.Windows.Forms.TextBox();
            label2 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            maskedTextBox1 = new MaskedTextBox();
            textBox2 = new System.Windows.Forms.TextBox();
            SuspendLayout();
            // 
            // OK
            // 
            OK.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
            OK.BackColor = Color.DimGray;
            OK.DialogResult = DialogResult.Cancel;
            OK.FlatAppearance.BorderColor = Color.White;
            OK.FlatStyle = FlatStyle.Popup;
            OK.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            OK.ForeColor = Color.White;
            OK.Location = new Point(176, 119);
            OK.Name = "OK";
            OK.Size = new Size(98, 26);
            OK.TabIndex = 6;
            OK.Text = "Сохранить";
            OK.UseVisualStyleBackColor = false;
            OK.Click += OK_Click;
            // 
            // Cancel
            // 
            Cancel.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
            Cancel.BackColor = Color.DimGray;
            Cancel.DialogResult = DialogResult.Cancel;
            Cancel.FlatAppearance.BorderColor = Color.White;
            Cancel.FlatStyle = FlatStyle.Popup;
            Cancel.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            Cancel.ForeColor = Color.White;
            Cancel.Location = new Point(280, 119);
            Cancel.Name = "Cancel";
            Cancel.Size = new Size(81, 26);
            Cancel.TabIndex = 7;
            Cancel.Text = "Отмена";
            Cancel.UseVisualStyleBackColor = false;
            Cancel.Click += Cancel_Click;
            // 
            // maskedTextBoxKP
            // 
            maskedTextBoxKP.BackColor = Color.DimGray;
            maskedTextBoxKP.BorderStyle = BorderStyle.FixedSingle;
            maskedTextBoxKP.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            maskedTextBoxKP.ForeColor = Color.White;
            maskedTextBoxKP.Location = new Point(15, 83);
            maskedTextBoxKP.Mask = "00";
            maskedTextBoxKP.Name = "maskedTextBoxKP";
            maskedTextBoxKP.Size = new Size(346, 24);
            maskedTextBoxKP.TabIndex = 1;
            maskedTextBoxKP.MouseClick += maskedTextBoxKP_MouseClick;
            maskedTextBoxKP.KeyPress += maskedTextBoxKP_KeyPress;
            maskedTextBoxKP.KeyUp += maskedTextBoxKP_KeyUp;
            // 
            // textBox1
            // 
            textBox1.BackColor = Color.DimGray;
            textBox1.BorderStyle = BorderStyle.FixedSingle;
            textBox1.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            textBox1.ForeColor = Color.White;
            textBox1.Location = new Point(15, 37);
            textBox1.Name = "textBox1";
            textBox1.Size = new Size(185, 24);
            textBox1.TabIndex = 0;
            textBox1.KeyUp += maskedTextBox1_KeyUp;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            label2.Location = new Point(12, 18);
            label2.Name = "label2";
            label2.Size = new Size(80, 16);
            label2.TabIndex = 11;
            label2.Text = "Дистанция:";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            label1.Location = new Point(12, 64);
            label1.Name = "label1";
            label1.Size = new Size(147, 16);
            label1.TabIndex = 12;
            label1.Text = "Контрольные пункты:";
            // 
            // maskedTextBox1
            // 
            maskedTextBox1.BackColor = Color.DimGray;
            maskedTextBox1.BorderStyle = BorderStyle.FixedSingle;
            maskedTextBox1.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            maskedTextBox1.ForeColor = Color.White;
            maskedTextBox1.Location = new Point(15, 37);
            maskedTextBox1.Mask = "00";
            maskedTextBox1.Name = "maskedTextBox1";
            maskedTextBox1.Size = new Size(185, 24);
            maskedTextBox1.TabIndex = 0;
            maskedTextBox1.Visible = false;
            maskedTextBox1.MouseClick += maskedTextBoxKP_MouseClick;
            maskedTextBox1.KeyUp += maskedTextBox1_KeyUp;
            // 
            // textBox2
            // 
            textBox2.BackColor = Color.DimGray;
            textBox2.BorderStyle = BorderStyle.FixedSingle;
            textBox2.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            textBox2.ForeColor = Color.White;
            textBox2.Location = new Point(15, 37);
            textBox2.Name = "textBox2";
            textBox2.Size = new Size(185, 24);
            textBox2.TabIndex = 0;
            textBox2.Visible = false;
            textBox2.KeyUp += maskedTextBox1_KeyUp;
            // 
            // EditSettings
            // 
            AutoScaleMode = AutoScaleMode.Inherit;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            BackColor = Color.FromArgb(43, 43, 43);
            ClientSize = new Size(373, 157);
            Controls.Add(maskedTextBox1);
            Controls.Add(maskedTextBoxKP);
            Controls.Add(textBox2);
            Controls.Add(textBox1);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(OK);
            Controls.Add(Cancel);
            ForeColor = Color.White;
            MaximizeBox = false;
            MaximumSize = new Size(389, 196);
            MinimizeBox = false;
            MinimumSize = new Size(230, 154);
            Name = "EditSettings";
            ShowIcon = false;
            Text = "Редактирование ячейки";
            Shown += EditSettings_Shown;
            ResumeLayout(false);
            PerformLayout();
        }

        private Button OK;
        private Button Cancel;
        private MaskedTextBox maskedTextBoxKP;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private MaskedTextBox maskedTextBox1;
        private System.Windows.Forms.TextBox textBox2;
    }
}
