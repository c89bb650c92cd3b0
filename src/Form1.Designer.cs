namespace Rejestrator
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.gbPortSettings = new System.Windows.Forms.GroupBox();
            this.btnOpenPort = new System.Windows.Forms.Button();
            this.cmbPortName = new System.Windows.Forms.ComboBox();
            this.textBoxT2val = new System.Windows.Forms.TextBox();
            this.textBoxT1val = new System.Windows.Forms.TextBox();
            this.debbug = new System.Windows.Forms.RichTextBox();
            this.textBoxTime = new System.Windows.Forms.TextBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.textT3 = new System.Windows.Forms.MaskedTextBox();
            this.textT2 = new System.Windows.Forms.MaskedTextBox();
            this.textT1 = new System.Windows.Forms.MaskedTextBox();
            this.holdT3 = new System.Windows.Forms.Button();
            this.holdT2 = new System.Windows.Forms.Button();
            this.holdT1 = new System.Windows.Forms.Button();
            this.textBoxT3val = new System.Windows.Forms.TextBox();
            this.otwórzToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zapiszToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wyjśćieToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.daialerGSMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.modułGPRSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pomocToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.stronaDomowaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oProgramieToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.gbPortSettings.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbPortSettings
            // 
            this.gbPortSettings.Controls.Add(this.btnOpenPort);
            this.gbPortSettings.Controls.Add(this.cmbPortName);
            resources.ApplyResources(this.gbPortSettings, "gbPortSettings");
            this.gbPortSettings.Name = "gbPortSettings";
            this.gbPortSettings.TabStop = false;
            // 
            // btnOpenPort
            // 
            this.btnOpenPort.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnOpenPort, "btnOpenPort");
            this.btnOpenPort.Name = "btnOpenPort";
            this.btnOpenPort.UseVisualStyleBackColor = false;
            this.btnOpenPort.Click += new System.EventHandler(this.btnOpenPort_Click);
            // 
            // cmbPortName
            // 
            this.cmbPortName.BackColor = System.Drawing.SystemColors.Window;
            this.cmbPortName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPortName.FormattingEnabled = true;
            this.cmbPortName.Items.AddRange(new object[] {
            resources.GetString("cmbPortName.Items")});
            resources.ApplyResources(this.cmbPortName, "cmbPortName");
            this.cmbPortName.Name = "cmbPortName";
            this.cmbPortName.Sorted = true;
            // 
            // textBoxT2val
            // 
            this.textBoxT2val.BackColor = System.Drawing.Color.Moccasin;
            resources.ApplyResources(this.textBoxT2val, "textBoxT2val");
            this.textBoxT2val.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxT2val.Name = "textBoxT2val";
            this.textBoxT2val.ReadOnly = true;
            this.textBoxT2val.DoubleClick += new System.EventHandler(this.textBoxT2val_DoubleClick);
            // 
            // textBoxT1val
            // 
            this.textBoxT1val.BackColor = System.Drawing.Color.Moccasin;
            this.textBoxT1val.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.textBoxT1val, "textBoxT1val");
            this.textBoxT1val.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxT1val.Name = "textBoxT1val";
            this.textBoxT1val.ReadOnly = true;
            this.textBoxT1val.DoubleClick += new System.EventHandler(this.textBoxT1val_DoubleClick);
            // 
            // debbug
            // 
            resources.ApplyResources(this.debbug, "debbug");
            this.debbug.Name = "debbug";
            // 
            // textBoxTime
            // 
            resources.ApplyResources(this.textBoxTime, "textBoxTime");
            this.textBoxTime.Name = "textBoxTime";
            this.textBoxTime.ReadOnly = true;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // linkLabel1
            // 
            resources.ApplyResources(this.linkLabel1, "linkLabel1");
            this.linkLabel1.LinkColor = System.Drawing.Color.DimGray;
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.TabStop = true;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.textT3);
            this.groupBox5.Controls.Add(this.textT2);
            this.groupBox5.Controls.Add(this.textT1);
            this.groupBox5.Controls.Add(this.holdT3);
            this.groupBox5.Controls.Add(this.holdT2);
            this.groupBox5.Controls.Add(this.holdT1);
            this.groupBox5.Controls.Add(this.textBoxT3val);
            this.groupBox5.Controls.Add(this.textBoxT1val);
            this.groupBox5.Controls.Add(this.textBoxT2val);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // textT3
            // 
            this.textT3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textT3.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.textT3, "textT3");
            this.textT3.Name = "textT3";
            this.textT3.ReadOnly = true;
            this.textT3.DoubleClick += new System.EventHandler(this.textT3_DoubleClick);
            // 
            // textT2
            // 
            this.textT2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textT2.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.textT2, "textT2");
            this.textT2.Name = "textT2";
            this.textT2.ReadOnly = true;
            this.textT2.DoubleClick += new System.EventHandler(this.textT2_DoubleClick);
            // 
            // textT1
            // 
            this.textT1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textT1.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.textT1, "textT1");
            this.textT1.Name = "textT1";
            this.textT1.ReadOnly = true;
            this.textT1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.textT1_MouseDoubleClick);
            // 
            // holdT3
            // 
            resources.ApplyResources(this.holdT3, "holdT3");
            this.holdT3.Name = "holdT3";
            this.holdT3.UseVisualStyleBackColor = true;
            this.holdT3.Click += new System.EventHandler(this.holdT3_Click);
            // 
            // holdT2
            // 
            resources.ApplyResources(this.holdT2, "holdT2");
            this.holdT2.Name = "holdT2";
            this.holdT2.UseVisualStyleBackColor = true;
            this.holdT2.Click += new System.EventHandler(this.holdT2_Click);
            // 
            // holdT1
            // 
            resources.ApplyResources(this.holdT1, "holdT1");
            this.holdT1.Name = "holdT1";
            this.holdT1.UseVisualStyleBackColor = true;
            this.holdT1.Click += new System.EventHandler(this.holdT1_Click);
            // 
            // textBoxT3val
            // 
            this.textBoxT3val.BackColor = System.Drawing.Color.Moccasin;
            resources.ApplyResources(this.textBoxT3val, "textBoxT3val");
            this.textBoxT3val.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxT3val.Name = "textBoxT3val";
            this.textBoxT3val.ReadOnly = true;
            this.textBoxT3val.DoubleClick += new System.EventHandler(this.textBoxT3val_DoubleClick);
            // 
            // otwórzToolStripMenuItem
            // 
            this.otwórzToolStripMenuItem.Name = "otwórzToolStripMenuItem";
            resources.ApplyResources(this.otwórzToolStripMenuItem, "otwórzToolStripMenuItem");
            // 
            // zapiszToolStripMenuItem
            // 
            this.zapiszToolStripMenuItem.Name = "zapiszToolStripMenuItem";
            resources.ApplyResources(this.zapiszToolStripMenuItem, "zapiszToolStripMenuItem");
            // 
            // wyjśćieToolStripMenuItem
            // 
            this.wyjśćieToolStripMenuItem.Name = "wyjśćieToolStripMenuItem";
            resources.ApplyResources(this.wyjśćieToolStripMenuItem, "wyjśćieToolStripMenuItem");
            // 
            // daialerGSMToolStripMenuItem
            // 
            this.daialerGSMToolStripMenuItem.Name = "daialerGSMToolStripMenuItem";
            resources.ApplyResources(this.daialerGSMToolStripMenuItem, "daialerGSMToolStripMenuItem");
            // 
            // modułGPRSToolStripMenuItem
            // 
            this.modułGPRSToolStripMenuItem.Checked = true;
            this.modułGPRSToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.modułGPRSToolStripMenuItem.Name = "modułGPRSToolStripMenuItem";
            resources.ApplyResources(this.modułGPRSToolStripMenuItem, "modułGPRSToolStripMenuItem");
            // 
            // pomocToolStripMenuItem1
            // 
            this.pomocToolStripMenuItem1.Name = "pomocToolStripMenuItem1";
            resources.ApplyResources(this.pomocToolStripMenuItem1, "pomocToolStripMenuItem1");
            // 
            // stronaDomowaToolStripMenuItem
            // 
            this.stronaDomowaToolStripMenuItem.Name = "stronaDomowaToolStripMenuItem";
            resources.ApplyResources(this.stronaDomowaToolStripMenuItem, "stronaDomowaToolStripMenuItem");
            // 
            // oProgramieToolStripMenuItem
            // 
            this.oProgramieToolStripMenuItem.Name = "oProgramieToolStripMenuItem";
            resources.ApplyResources(this.oProgramieToolStripMenuItem, "oProgramieToolStripMenuItem");
            // 
            // linkLabel2
            // 
            resources.ApplyResources(this.linkLabel2, "linkLabel2");
            this.linkLabel2.LinkColor = System.Drawing.Color.DimGray;
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.TabStop = true;
            this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            // 
            // Form1
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.linkLabel2);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.gbPortSettings);
            this.Controls.Add(this.textBoxTime);
            this.Controls.Add(this.debbug);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.gbPortSettings.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox gbPortSettings;
        private System.Windows.Forms.Button btnOpenPort;
        private System.Windows.Forms.ComboBox cmbPortName;
        private System.Windows.Forms.TextBox textBoxT2val;
        private System.Windows.Forms.TextBox textBoxT1val;
        private System.Windows.Forms.RichTextBox debbug;
        private System.Windows.Forms.TextBox textBoxTime;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.ToolStripMenuItem otwórzToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zapiszToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wyjśćieToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem daialerGSMToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem modułGPRSToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pomocToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem stronaDomowaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem oProgramieToolStripMenuItem;
        private System.Windows.Forms.LinkLabel linkLabel2;
        private System.Windows.Forms.TextBox textBoxT3val;
        private System.Windows.Forms.Button holdT2;
        private System.Windows.Forms.Button holdT1;
        private System.Windows.Forms.Button holdT3;
        private System.Windows.Forms.MaskedTextBox textT1;
        private System.Windows.Forms.MaskedTextBox textT3;
        private System.Windows.Forms.MaskedTextBox textT2;
    }
}
