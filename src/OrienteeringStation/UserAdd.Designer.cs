namespace OrienteeringStation {
    partial class UserAdd {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>

        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserAdd));
            this.label1 = new System.Windows.Forms.Label();
            this.UserName1 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.UserName2 = new System.Windows.Forms.TextBox();
            this.UserName3 = new System.Windows.Forms.TextBox();
            this.UserName4 = new System.Windows.Forms.TextBox();
            this.UserName5 = new System.Windows.Forms.TextBox();
            this.UserName6 = new System.Windows.Forms.TextBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.UserPol1 = new WindowsFormsControlLibrary2.FlatComboBox();
            this.UserYear1 = new WindowsFormsControlLibrary2.FlatComboBox();
            this.UserRank1 = new WindowsFormsControlLibrary2.FlatComboBox();
            this.UserPol2 = new WindowsFormsControlLibrary2.FlatComboBox();
            this.UserYear2 = new WindowsFormsControlLibrary2.FlatComboBox();
            this.UserRank2 = new WindowsFormsControlLibrary2.FlatComboBox();
            this.UserPol3 = new WindowsFormsControlLibrary2.FlatComboBox();
            this.UserYear3 = new WindowsFormsControlLibrary2.FlatComboBox();
            this.UserRank3 = new WindowsFormsControlLibrary2.FlatComboBox();
            this.UserPol4 = new WindowsFormsControlLibrary2.FlatComboBox();
            this.UserYear4 = new WindowsFormsControlLibrary2.FlatComboBox();
            this.UserRank4 = new WindowsFormsControlLibrary2.FlatComboBox();
            this.UserPol5 = new WindowsFormsControlLibrary2.FlatComboBox();
            this.UserYear5 = new WindowsFormsControlLibrary2.FlatComboBox();
            this.UserRank5 = new WindowsFormsControlLibrary2.FlatComboBox();
            this.UserPol6 = new WindowsFormsControlLibrary2.FlatComboBox();
            this.UserYear6 = new WindowsFormsControlLibrary2.FlatComboBox();
            this.UserRank6 = new WindowsFormsControlLibrary2.FlatComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.UID = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.TimeStart = new System.Windows.Forms.MaskedTextBox();
            this.StartStations = new System.Windows.Forms.RadioButton();
            this.StartTime = new System.Windows.Forms.RadioButton();
            this.Add = new System.Windows.Forms.Button();
            this.Cencel = new System.Windows.Forms.Button();
            this.Settings = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.Number = new System.Windows.Forms.TextBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.Select = new WindowsFormsControlLibrary2.FlatComboBox();
            this.Group = new WindowsFormsControlLibrary2.FlatComboBox();
            this.Delegations = new WindowsFormsControlLibrary2.FlatComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.flowLayoutPanel1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.Location = new System.Drawing.Point(12, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Зачёт:";
            // 
            // UserName1
            // 
            this.UserName1.BackColor = System.Drawing.Color.DimGray;
            this.UserName1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.UserName1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.UserName1.ForeColor = System.Drawing.Color.White;
            this.UserName1.Location = new System.Drawing.Point(3, 19);
            this.UserName1.Name = "UserName1";
            this.UserName1.Size = new System.Drawing.Size(171, 24);
            this.UserName1.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label2.Location = new System.Drawing.Point(3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(166, 16);
            this.label2.TabIndex = 0;
            this.label2.Text = "Участники: *                          ";
            // 
            // UserName2
            // 
            this.UserName2.BackColor = System.Drawing.Color.DimGray;
            this.UserName2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.UserName2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.UserName2.ForeColor = System.Drawing.Color.White;
            this.UserName2.Location = new System.Drawing.Point(3, 50);
            this.UserName2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.UserName2.Name = "UserName2";
            this.UserName2.Size = new System.Drawing.Size(171, 24);
            this.UserName2.TabIndex = 0;
            this.UserName2.Visible = false;
            // 
            // UserName3
            // 
            this.UserName3.BackColor = System.Drawing.Color.DimGray;
            this.UserName3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.UserName3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.UserName3.ForeColor = System.Drawing.Color.White;
            this.UserName3.Location = new System.Drawing.Point(3, 81);
            this.UserName3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.UserName3.Name = "UserName3";
            this.UserName3.Size = new System.Drawing.Size(171, 24);
            this.UserName3.TabIndex = 0;
            this.UserName3.Visible = false;
            // 
            // UserName4
            // 
            this.UserName4.BackColor = System.Drawing.Color.DimGray;
            this.UserName4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.UserName4.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.UserName4.ForeColor = System.Drawing.Color.White;
            this.UserName4.Location = new System.Drawing.Point(3, 112);
            this.UserName4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.UserName4.Name = "UserName4";
            this.UserName4.Size = new System.Drawing.Size(171, 24);
            this.UserName4.TabIndex = 0;
            this.UserName4.Visible = false;
            // 
            // UserName5
            // 
            this.UserName5.BackColor = System.Drawing.Color.DimGray;
            this.UserName5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.UserName5.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.UserName5.ForeColor = System.Drawing.Color.White;
            this.UserName5.Location = new System.Drawing.Point(3, 143);
            this.UserName5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.UserName5.Name = "UserName5";
            this.UserName5.Size = new System.Drawing.Size(171, 24);
            this.UserName5.TabIndex = 0;
            this.UserName5.Visible = false;
            // 
            // UserName6
            // 
            this.UserName6.BackColor = System.Drawing.Color.DimGray;
            this.UserName6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.UserName6.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.UserName6.ForeColor = System.Drawing.Color.White;
            this.UserName6.Location = new System.Drawing.Point(3, 174);
            this.UserName6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.UserName6.Name = "UserName6";
            this.UserName6.Size = new System.Drawing.Size(171, 24);
            this.UserName6.TabIndex = 0;
            this.UserName6.Visible = false;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.label2);
            this.flowLayoutPanel1.Controls.Add(this.label8);
            this.flowLayoutPanel1.Controls.Add(this.label9);
            this.flowLayoutPanel1.Controls.Add(this.label10);
            this.flowLayoutPanel1.Controls.Add(this.UserName1);
            this.flowLayoutPanel1.Controls.Add(this.UserPol1);
            this.flowLayoutPanel1.Controls.Add(this.UserYear1);
            this.flowLayoutPanel1.Controls.Add(this.UserRank1);
            this.flowLayoutPanel1.Controls.Add(this.UserName2);
            this.flowLayoutPanel1.Controls.Add(this.UserPol2);
            this.flowLayoutPanel1.Controls.Add(this.UserYear2);
            this.flowLayoutPanel1.Controls.Add(this.UserRank2);
            this.flowLayoutPanel1.Controls.Add(this.UserName3);
            this.flowLayoutPanel1.Controls.Add(this.UserPol3);
            this.flowLayoutPanel1.Controls.Add(this.UserYear3);
            this.flowLayoutPanel1.Controls.Add(this.UserRank3);
            this.flowLayoutPanel1.Controls.Add(this.UserName4);
            this.flowLayoutPanel1.Controls.Add(this.UserPol4);
            this.flowLayoutPanel1.Controls.Add(this.UserYear4);
            this.flowLayoutPanel1.Controls.Add(this.UserRank4);
            this.flowLayoutPanel1.Controls.Add(this.UserName5);
            this.flowLayoutPanel1.Controls.Add(this.UserPol5);
            this.flowLayoutPanel1.Controls.Add(this.UserYear5);
            this.flowLayoutPanel1.Controls.Add(this.UserRank5);
            this.flowLayoutPanel1.Controls.Add(this.UserName6);
            this.flowLayoutPanel1.Controls.Add(this.UserPol6);
            this.flowLayoutPanel1.Controls.Add(this.UserYear6);
            this.flowLayoutPanel1.Controls.Add(this.UserRank6);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(15, 49);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(372, 207);
            this.flowLayoutPanel1.TabIndex = 3;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label8.Location = new System.Drawing.Point(175, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(45, 16);
            this.label8.TabIndex = 0;
            this.label8.Text = "Пол:   ";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label9.Location = new System.Drawing.Point(226, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(63, 16);
            this.label9.TabIndex = 0;
            this.label9.Text = "Год:          ";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label10.Location = new System.Drawing.Point(295, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(68, 16);
            this.label10.TabIndex = 0;
            this.label10.Text = "Ранг:         ";
            // 
            // UserPol1
            // 
            this.UserPol1.BackColor = System.Drawing.Color.DimGray;
            this.UserPol1.BorderColor = System.Drawing.Color.DimGray;
            this.UserPol1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.UserPol1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.UserPol1.ForeColor = System.Drawing.Color.White;
            this.UserPol1.FormattingEnabled = true;
            this.UserPol1.Items.AddRange(new object[] {
            "-",
            "М",
            "Ж"});
            this.UserPol1.Location = new System.Drawing.Point(180, 19);
            this.UserPol1.Name = "UserPol1";
            this.UserPol1.Size = new System.Drawing.Size(41, 24);
            this.UserPol1.TabIndex = 6;
            // 
            // UserYear1
            // 
            this.UserYear1.BackColor = System.Drawing.Color.DimGray;
            this.UserYear1.BorderColor = System.Drawing.Color.DimGray;
            this.UserYear1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.UserYear1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.UserYear1.ForeColor = System.Drawing.Color.White;
            this.UserYear1.FormattingEnabled = true;
            this.UserYear1.Items.AddRange(new object[] {
            "-"});
            this.UserYear1.Location = new System.Drawing.Point(227, 19);
            this.UserYear1.Name = "UserYear1";
            this.UserYear1.Size = new System.Drawing.Size(64, 24);
            this.UserYear1.TabIndex = 6;
            // 
            // UserRank1
            // 
            this.UserRank1.BackColor = System.Drawing.Color.DimGray;
            this.UserRank1.BorderColor = System.Drawing.Color.DimGray;
            this.UserRank1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.UserRank1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.UserRank1.ForeColor = System.Drawing.Color.White;
            this.UserRank1.FormattingEnabled = true;
            this.UserRank1.Items.AddRange(new object[] {
            "b/r",
            "3 Ю",
            "2 Ю",
            "1 Ю",
            "III",
            "II",
            "I",
            "KMC",
            "MC"});
            this.UserRank1.Location = new System.Drawing.Point(297, 19);
            this.UserRank1.Name = "UserRank1";
            this.UserRank1.Size = new System.Drawing.Size(61, 24);
            this.UserRank1.TabIndex = 6;
            // 
            // UserPol2
            // 
            this.UserPol2.BackColor = System.Drawing.Color.DimGray;
            this.UserPol2.BorderColor = System.Drawing.Color.DimGray;
            this.UserPol2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.UserPol2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.UserPol2.ForeColor = System.Drawing.Color.White;
            this.UserPol2.FormattingEnabled = true;
            this.UserPol2.Items.AddRange(new object[] {
            "-",
            "М",
            "Ж"});
            this.UserPol2.Location = new System.Drawing.Point(180, 50);
            this.UserPol2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.UserPol2.Name = "UserPol2";
            this.UserPol2.Size = new System.Drawing.Size(41, 24);
            this.UserPol2.TabIndex = 6;
            this.UserPol2.Visible = false;
            // 
            // UserYear2
            // 
            this.UserYear2.BackColor = System.Drawing.Color.DimGray;
            this.UserYear2.BorderColor = System.Drawing.Color.DimGray;
            this.UserYear2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.UserYear2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.UserYear2.ForeColor = System.Drawing.Color.White;
            this.UserYear2.FormattingEnabled = true;
            this.UserYear2.Items.AddRange(new object[] {
            "-"});
            this.UserYear2.Location = new System.Drawing.Point(227, 50);
            this.UserYear2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.UserYear2.Name = "UserYear2";
            this.UserYear2.Size = new System.Drawing.Size(64, 24);
            this.UserYear2.TabIndex = 6;
            this.UserYear2.Visible = false;
            this.UserYear2.VisibleChanged += new System.EventHandler(this.UserYear6_VisibleChanged);
            // 
            // UserRank2
            // 
            this.UserRank2.BackColor = System.Drawing.Color.DimGray;
            this.UserRank2.BorderColor = System.Drawing.Color.DimGray;
            this.UserRank2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.UserRank2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.UserRank2.ForeColor = System.Drawing.Color.White;
            this.UserRank2.FormattingEnabled = true;
            this.UserRank2.Items.AddRange(new object[] {
            "b/r",
            "3 Ю",
            "2 Ю",
            "1 Ю",
            "III",
            "II",
            "I",
            "KMC",
            "MC"});
            this.UserRank2.Location = new System.Drawing.Point(297, 50);
            this.UserRank2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.UserRank2.Name = "UserRank2";
            this.UserRank2.Size = new System.Drawing.Size(61, 24);
            this.UserRank2.TabIndex = 6;
            this.UserRank2.Visible = false;
            // 
            // UserPol3
            // 
            this.UserPol3.BackColor = System.Drawing.Color.DimGray;
            this.UserPol3.BorderColor = System.Drawing.Color.DimGray;
            this.UserPol3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.UserPol3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.UserPol3.ForeColor = System.Drawing.Color.White;
            this.UserPol3.FormattingEnabled = true;
            this.UserPol3.Items.AddRange(new object[] {
            "-",
            "М",
            "Ж"});
            this.UserPol3.Location = new System.Drawing.Point(180, 81);
            this.UserPol3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.UserPol3.Name = "UserPol3";
            this.UserPol3.Size = new System.Drawing.Size(41, 24);
            this.UserPol3.TabIndex = 6;
            this.UserPol3.Visible = false;
            // 
            // UserYear3
            // 
            this.UserYear3.BackColor = System.Drawing.Color.DimGray;
            this.UserYear3.BorderColor = System.Drawing.Color.DimGray;
            this.UserYear3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.UserYear3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.UserYear3.ForeColor = System.Drawing.Color.White;
            this.UserYear3.FormattingEnabled = true;
            this.UserYear3.Items.AddRange(new object[] {
            "-"});
            this.UserYear3.Location = new System.Drawing.Point(227, 81);
            this.UserYear3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.UserYear3.Name = "UserYear3";
            this.UserYear3.Size = new System.Drawing.Size(64, 24);
            this.UserYear3.TabIndex = 6;
            this.UserYear3.Visible = false;
            this.UserYear3.VisibleChanged += new System.EventHandler(this.UserYear6_VisibleChanged);
            // 
            // UserRank3
            // 
            this.UserRank3.BackColor = System.Drawing.Color.DimGray;
            this.UserRank3.BorderColor = System.Drawing.Color.DimGray;
            this.UserRank3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.UserRank3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.UserRank3.ForeColor = System.Drawing.Color.White;
            this.UserRank3.FormattingEnabled = true;
            this.UserRank3.Items.AddRange(new object[] {
            "b/r",
            "3 Ю",
            "2 Ю",
            "1 Ю",
            "III",
            "II",
            "I",
            "KMC",
            "MC"});
            this.UserRank3.Location = new System.Drawing.Point(297, 81);
            this.UserRank3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.UserRank3.Name = "UserRank3";
            this.UserRank3.Size = new System.Drawing.Size(61, 24);
            this.UserRank3.TabIndex = 6;
            this.UserRank3.Visible = false;
            // 
            // UserPol4
            // 
            this.UserPol4.BackColor = System.Drawing.Color.DimGray;
            this.UserPol4.BorderColor = System.Drawing.Color.DimGray;
            this.UserPol4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.UserPol4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.UserPol4.ForeColor = System.Drawing.Color.White;
            this.UserPol4.FormattingEnabled = true;
            this.UserPol4.Items.AddRange(new object[] {
            "-",
            "М",
            "Ж"});
            this.UserPol4.Location = new System.Drawing.Point(180, 112);
            this.UserPol4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.UserPol4.Name = "UserPol4";
            this.UserPol4.Size = new System.Drawing.Size(41, 24);
            this.UserPol4.TabIndex = 6;
            this.UserPol4.Visible = false;
            // 
            // UserYear4
            // 
            this.UserYear4.BackColor = System.Drawing.Color.DimGray;
            this.UserYear4.BorderColor = System.Drawing.Color.DimGray;
            this.UserYear4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.UserYear4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.UserYear4.ForeColor = System.Drawing.Color.White;
            this.UserYear4.FormattingEnabled = true;
            this.UserYear4.Items.AddRange(new object[] {
            "-"});
            this.UserYear4.Location = new System.Drawing.Point(227, 112);
            this.UserYear4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.UserYear4.Name = "UserYear4";
            this.UserYear4.Size = new System.Drawing.Size(64, 24);
            this.UserYear4.TabIndex = 6;
            this.UserYear4.Visible = false;
            this.UserYear4.VisibleChanged += new System.EventHandler(this.UserYear6_VisibleChanged);
            // 
            // UserRank4
            // 
            this.UserRank4.BackColor = System.Drawing.Color.DimGray;
            this.UserRank4.BorderColor = System.Drawing.Color.DimGray;
            this.UserRank4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.UserRank4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.UserRank4.ForeColor = System.Drawing.Color.White;
            this.UserRank4.FormattingEnabled = true;
            this.UserRank4.Items.AddRange(new object[] {
            "b/r",
            "3 Ю",
            "2 Ю",
            "1 Ю",
            "III",
            "II",
            "I",
            "KMC",
            "MC"});
            this.UserRank4.Location = new System.Drawing.Point(297, 112);
            this.UserRank4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.UserRank4.Name = "UserRank4";
            this.UserRank4.Size = new System.Drawing.Size(61, 24);
            this.UserRank4.TabIndex = 6;
            this.UserRank4.Visible = false;
            // 
            // UserPol5
            // 
            this.UserPol5.BackColor = System.Drawing.Color.DimGray;
            this.UserPol5.BorderColor = System.Drawing.Color.DimGray;
            this.UserPol5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.UserPol5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.UserPol5.ForeColor = System.Drawing.Color.White;
            this.UserPol5.FormattingEnabled = true;
            this.UserPol5.Items.AddRange(new object[] {
            "-",
            "М",
            "Ж"});
            this.UserPol5.Location = new System.Drawing.Point(180, 143);
            this.UserPol5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.UserPol5.Name = "UserPol5";
            this.UserPol5.Size = new System.Drawing.Size(41, 24);
            this.UserPol5.TabIndex = 6;
            this.UserPol5.Visible = false;
            // 
            // UserYear5
            // 
            this.UserYear5.BackColor = System.Drawing.Color.DimGray;
            this.UserYear5.BorderColor = System.Drawing.Color.DimGray;
            this.UserYear5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.UserYear5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.UserYear5.ForeColor = System.Drawing.Color.White;
            this.UserYear5.FormattingEnabled = true;
            this.UserYear5.Items.AddRange(new object[] {
            "-"});
            this.UserYear5.Location = new System.Drawing.Point(227, 143);
            this.UserYear5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.UserYear5.Name = "UserYear5";
            this.UserYear5.Size = new System.Drawing.Size(64, 24);
            this.UserYear5.TabIndex = 6;
            this.UserYear5.Visible = false;
            this.UserYear5.VisibleChanged += new System.EventHandler(this.UserYear6_VisibleChanged);
            // 
            // UserRank5
            // 
            this.UserRank5.BackColor = System.Drawing.Color.DimGray;
            this.UserRank5.BorderColor = System.Drawing.Color.DimGray;
            this.UserRank5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.UserRank5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.UserRank5.ForeColor = System.Drawing.Color.White;
            this.UserRank5.FormattingEnabled = true;
            this.UserRank5.Items.AddRange(new object[] {
            "b/r",
            "3 Ю",
            "2 Ю",
            "1 Ю",
            "III",
            "II",
            "I",
            "KMC",
            "MC"});
            this.UserRank5.Location = new System.Drawing.Point(297, 143);
            this.UserRank5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.UserRank5.Name = "UserRank5";
            this.UserRank5.Size = new System.Drawing.Size(61, 24);
            this.UserRank5.TabIndex = 6;
            this.UserRank5.Visible = false;
            // 
            // UserPol6
            // 
            this.UserPol6.BackColor = System.Drawing.Color.DimGray;
            this.UserPol6.BorderColor = System.Drawing.Color.DimGray;
            this.UserPol6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.UserPol6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.UserPol6.ForeColor = System.Drawing.Color.White;
            this.UserPol6.FormattingEnabled = true;
            this.UserPol6.Items.AddRange(new object[] {
            "-",
            "М",
            "Ж"});
            this.UserPol6.Location = new System.Drawing.Point(180, 174);
            this.UserPol6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.UserPol6.Name = "UserPol6";
            this.UserPol6.Size = new System.Drawing.Size(41, 24);
            this.UserPol6.TabIndex = 6;
            this.UserPol6.Visible = false;
            // 
            // UserYear6
            // 
            this.UserYear6.BackColor = System.Drawing.Color.DimGray;
            this.UserYear6.BorderColor = System.Drawing.Color.DimGray;
            this.UserYear6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.UserYear6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.UserYear6.ForeColor = System.Drawing.Color.White;
            this.UserYear6.FormattingEnabled = true;
            this.UserYear6.Items.AddRange(new object[] {
            "-"});
            this.UserYear6.Location = new System.Drawing.Point(227, 174);
            this.UserYear6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.UserYear6.Name = "UserYear6";
            this.UserYear6.Size = new System.Drawing.Size(64, 24);
            this.UserYear6.TabIndex = 6;
            this.UserYear6.Visible = false;
            this.UserYear6.VisibleChanged += new System.EventHandler(this.UserYear6_VisibleChanged);
            // 
            // UserRank6
            // 
            this.UserRank6.BackColor = System.Drawing.Color.DimGray;
            this.UserRank6.BorderColor = System.Drawing.Color.DimGray;
            this.UserRank6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.UserRank6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.UserRank6.ForeColor = System.Drawing.Color.White;
            this.UserRank6.FormattingEnabled = true;
            this.UserRank6.Items.AddRange(new object[] {
            "b/r",
            "3 Ю",
            "2 Ю",
            "1 Ю",
            "III",
            "II",
            "I",
            "KMC",
            "MC"});
            this.UserRank6.Location = new System.Drawing.Point(297, 174);
            this.UserRank6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.UserRank6.Name = "UserRank6";
            this.UserRank6.Size = new System.Drawing.Size(61, 24);
            this.UserRank6.TabIndex = 6;
            this.UserRank6.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label3.Location = new System.Drawing.Point(390, 102);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 16);
            this.label3.TabIndex = 6;
            this.label3.Text = "Группа: *";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label4.Location = new System.Drawing.Point(390, 133);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 16);
            this.label4.TabIndex = 8;
            this.label4.Text = "Делегация:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label5.Location = new System.Drawing.Point(393, 165);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 16);
            this.label5.TabIndex = 8;
            this.label5.Text = "Чип:";
            // 
            // UID
            // 
            this.UID.BackColor = System.Drawing.Color.DimGray;
            this.UID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.UID.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.UID.ForeColor = System.Drawing.Color.White;
            this.UID.Location = new System.Drawing.Point(477, 158);
            this.UID.Name = "UID";
            this.UID.Size = new System.Drawing.Size(134, 24);
            this.UID.TabIndex = 9;
            this.UID.Text = "1";
            this.UID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Number_KeyPress);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label6.Location = new System.Drawing.Point(393, 227);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(99, 16);
            this.label6.TabIndex = 10;
            this.label6.Text = "Время старта:";
            // 
            // TimeStart
            // 
            this.TimeStart.BackColor = System.Drawing.Color.DimGray;
            this.TimeStart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TimeStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.TimeStart.ForeColor = System.Drawing.Color.White;
            this.TimeStart.Location = new System.Drawing.Point(498, 223);
            this.TimeStart.Mask = "00:00:00";
            this.TimeStart.Name = "TimeStart";
            this.TimeStart.Size = new System.Drawing.Size(77, 24);
            this.TimeStart.TabIndex = 11;
            this.TimeStart.Text = "000000";
            this.TimeStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TimeStart.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TimeStart_KeyUp);
            // 
            // StartStations
            // 
            this.StartStations.AutoSize = true;
            this.StartStations.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.StartStations.Location = new System.Drawing.Point(448, 193);
            this.StartStations.Name = "StartStations";
            this.StartStations.Size = new System.Drawing.Size(100, 20);
            this.StartStations.TabIndex = 13;
            this.StartStations.TabStop = true;
            this.StartStations.Text = "По отметке";
            this.StartStations.UseVisualStyleBackColor = true;
            // 
            // StartTime
            // 
            this.StartTime.AutoSize = true;
            this.StartTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.StartTime.Location = new System.Drawing.Point(554, 188);
            this.StartTime.Name = "StartTime";
            this.StartTime.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.StartTime.Size = new System.Drawing.Size(106, 26);
            this.StartTime.TabIndex = 13;
            this.StartTime.TabStop = true;
            this.StartTime.Text = "По времени:";
            this.StartTime.UseVisualStyleBackColor = true;
            // 
            // Add
            // 
            this.Add.BackColor = System.Drawing.Color.MintCream;
            this.Add.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.Add.ForeColor = System.Drawing.Color.Black;
            this.Add.Location = new System.Drawing.Point(656, 89);
            this.Add.Name = "Add";
            this.Add.Size = new System.Drawing.Size(75, 23);
            this.Add.TabIndex = 14;
            this.Add.Text = "Добавить";
            this.Add.UseVisualStyleBackColor = false;
            this.Add.Click += new System.EventHandler(this.button3_Click);
            // 
            // Cencel
            // 
            this.Cencel.BackColor = System.Drawing.Color.MistyRose;
            this.Cencel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.Cencel.ForeColor = System.Drawing.Color.Black;
            this.Cencel.Location = new System.Drawing.Point(656, 165);
            this.Cencel.Name = "Cencel";
            this.Cencel.Size = new System.Drawing.Size(75, 23);
            this.Cencel.TabIndex = 14;
            this.Cencel.Text = "Закрыть";
            this.Cencel.UseVisualStyleBackColor = false;
            this.Cencel.Click += new System.EventHandler(this.button5_Click);
            // 
            // Settings
            // 
            this.Settings.BackColor = System.Drawing.Color.LightYellow;
            this.Settings.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.Settings.ForeColor = System.Drawing.Color.Black;
            this.Settings.Location = new System.Drawing.Point(656, 126);
            this.Settings.Name = "Settings";
            this.Settings.Size = new System.Drawing.Size(75, 23);
            this.Settings.TabIndex = 15;
            this.Settings.Text = "Настройки";
            this.Settings.UseVisualStyleBackColor = false;
            this.Settings.Click += new System.EventHandler(this.Settings_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label7.Location = new System.Drawing.Point(390, 72);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(61, 16);
            this.label7.TabIndex = 6;
            this.label7.Text = "Номер: *";
            // 
            // Number
            // 
            this.Number.BackColor = System.Drawing.Color.DimGray;
            this.Number.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Number.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Number.ForeColor = System.Drawing.Color.White;
            this.Number.Location = new System.Drawing.Point(477, 68);
            this.Number.Name = "Number";
            this.Number.Size = new System.Drawing.Size(134, 24);
            this.Number.TabIndex = 9;
            this.Number.Text = "1";
            this.Number.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Number_KeyPress);
            // 
            // statusStrip1
            // 
            this.statusStrip1.AutoSize = false;
            this.statusStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(43)))), ((int)(((byte)(43)))));
            this.statusStrip1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.statusStrip1.Location = new System.Drawing.Point(0, 263);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.statusStrip1.Size = new System.Drawing.Size(743, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 16;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 3000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Select
            // 
            this.Select.BackColor = System.Drawing.Color.DimGray;
            this.Select.BorderColor = System.Drawing.Color.DimGray;
            this.Select.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Select.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Select.ForeColor = System.Drawing.Color.White;
            this.Select.FormattingEnabled = true;
            this.Select.Items.AddRange(new object[] {
            "Личный",
            "Связка",
            "Группа(4)",
            "Группа(6)"});
            this.Select.Location = new System.Drawing.Point(63, 19);
            this.Select.Name = "Select";
            this.Select.Size = new System.Drawing.Size(126, 24);
            this.Select.TabIndex = 6;
            this.Select.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // Group
            // 
            this.Group.BackColor = System.Drawing.Color.DimGray;
            this.Group.BorderColor = System.Drawing.Color.DimGray;
            this.Group.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Group.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Group.ForeColor = System.Drawing.Color.White;
            this.Group.FormattingEnabled = true;
            this.Group.Items.AddRange(new object[] {
            "b/r",
            "3 Ю",
            "2 Ю",
            "1 Ю",
            "III",
            "II",
            "I",
            "KMC",
            "MC"});
            this.Group.Location = new System.Drawing.Point(477, 98);
            this.Group.Name = "Group";
            this.Group.Size = new System.Drawing.Size(134, 24);
            this.Group.TabIndex = 6;
            // 
            // Delegations
            // 
            this.Delegations.BackColor = System.Drawing.Color.DimGray;
            this.Delegations.BorderColor = System.Drawing.Color.DimGray;
            this.Delegations.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Delegations.ForeColor = System.Drawing.Color.White;
            this.Delegations.FormattingEnabled = true;
            this.Delegations.Location = new System.Drawing.Point(477, 128);
            this.Delegations.Name = "Delegations";
            this.Delegations.Size = new System.Drawing.Size(134, 24);
            this.Delegations.TabIndex = 6;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label11.Location = new System.Drawing.Point(393, 195);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(49, 16);
            this.label11.TabIndex = 8;
            this.label11.Text = "Старт:";
            // 
            // UserAdd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(43)))), ((int)(((byte)(43)))));
            this.ClientSize = new System.Drawing.Size(743, 285);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.Number);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.Group);
            this.Controls.Add(this.Settings);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.Cencel);
            this.Controls.Add(this.Delegations);
            this.Controls.Add(this.Add);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.UID);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.StartStations);
            this.Controls.Add(this.Select);
            this.Controls.Add(this.StartTime);
            this.Controls.Add(this.TimeStart);
            this.Controls.Add(this.label6);
            this.ForeColor = System.Drawing.Color.White;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(677, 324);
            this.Name = "UserAdd";
            this.Text = "Добавление участника";
            this.Load += new System.EventHandler(this.UserAdd_Load);
            this.Click += new System.EventHandler(this.UserAdd_Click);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox UserName1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox UserName2;
        private System.Windows.Forms.TextBox UserName3;
        private System.Windows.Forms.TextBox UserName4;
        private System.Windows.Forms.TextBox UserName5;
        private System.Windows.Forms.TextBox UserName6;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox UID;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.MaskedTextBox TimeStart;
        private System.Windows.Forms.RadioButton StartStations;
        private System.Windows.Forms.RadioButton StartTime;
        private System.Windows.Forms.Button Add;
        private System.Windows.Forms.Button Cencel;
        private System.Windows.Forms.Button Settings;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox Number;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private WindowsFormsControlLibrary2.FlatComboBox YearBox = new WindowsFormsControlLibrary2.FlatComboBox();
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Timer timer1;
        private WindowsFormsControlLibrary2.FlatComboBox Select;
        private WindowsFormsControlLibrary2.FlatComboBox UserPol1;
        private WindowsFormsControlLibrary2.FlatComboBox UserYear1;
        private WindowsFormsControlLibrary2.FlatComboBox UserPol2;
        private WindowsFormsControlLibrary2.FlatComboBox UserYear2;
        private WindowsFormsControlLibrary2.FlatComboBox UserPol3;
        private WindowsFormsControlLibrary2.FlatComboBox UserYear3;
        private WindowsFormsControlLibrary2.FlatComboBox UserPol4;
        private WindowsFormsControlLibrary2.FlatComboBox UserYear4;
        private WindowsFormsControlLibrary2.FlatComboBox UserPol5;
        private WindowsFormsControlLibrary2.FlatComboBox UserYear5;
        private WindowsFormsControlLibrary2.FlatComboBox UserPol6;
        private WindowsFormsControlLibrary2.FlatComboBox UserRank1;
        private WindowsFormsControlLibrary2.FlatComboBox UserRank2;
        private WindowsFormsControlLibrary2.FlatComboBox UserRank3;
        private WindowsFormsControlLibrary2.FlatComboBox UserRank4;
        private WindowsFormsControlLibrary2.FlatComboBox UserRank5;
        private WindowsFormsControlLibrary2.FlatComboBox UserYear6;
        private WindowsFormsControlLibrary2.FlatComboBox UserRank6;
        private WindowsFormsControlLibrary2.FlatComboBox Group;
        private WindowsFormsControlLibrary2.FlatComboBox Delegations;
        private System.Windows.Forms.Label label11;
    }
}
