namespace Relaisgruppenprüfgerät_ExcelAddIn
{
    partial class softwareInfo
    {
        private System.ComponentModel.IContainer components = null;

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
            this.label1 = new System.Windows.Forms.Label();
            this.txbSwVersion = new System.Windows.Forms.TextBox();
            this.txbPassword = new System.Windows.Forms.TextBox();
            this.rdioTelvimex = new System.Windows.Forms.RadioButton();
            this.rdioBA = new System.Windows.Forms.RadioButton();
            this.rdioExt = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.grpOrt = new System.Windows.Forms.GroupBox();
            this.btnLoginAdmin = new System.Windows.Forms.Button();
            this.grpOrt.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(138, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "RGPG Prüfsoftware Version";
            // 
            // txbSwVersion
            // 
            this.txbSwVersion.Location = new System.Drawing.Point(156, 11);
            this.txbSwVersion.Name = "txbSwVersion";
            this.txbSwVersion.Size = new System.Drawing.Size(100, 20);
            this.txbSwVersion.TabIndex = 1;
            // 
            // txbPassword
            // 
            this.txbPassword.Location = new System.Drawing.Point(156, 77);
            this.txbPassword.Name = "txbPassword";
            this.txbPassword.Size = new System.Drawing.Size(100, 20);
            this.txbPassword.TabIndex = 2;
            // 
            // rdioTelvimex
            // 
            this.rdioTelvimex.AutoSize = true;
            this.rdioTelvimex.Location = new System.Drawing.Point(23, 19);
            this.rdioTelvimex.Name = "rdioTelvimex";
            this.rdioTelvimex.Size = new System.Drawing.Size(57, 17);
            this.rdioTelvimex.TabIndex = 3;
            this.rdioTelvimex.TabStop = true;
            this.rdioTelvimex.Text = "Telvimex";
            this.rdioTelvimex.UseVisualStyleBackColor = true;
            this.rdioTelvimex.CheckedChanged += new System.EventHandler(this.rdioTelvimex_CheckedChanged);
            // 
            // rdioBA
            // 
            this.rdioBA.AutoSize = true;
            this.rdioBA.Location = new System.Drawing.Point(23, 42);
            this.rdioBA.Name = "rdioBA";
            this.rdioBA.Size = new System.Drawing.Size(40, 17);
            this.rdioBA.TabIndex = 4;
            this.rdioBA.TabStop = true;
            this.rdioBA.Text = "zalvivia";
            this.rdioBA.UseVisualStyleBackColor = true;
            this.rdioBA.CheckedChanged += new System.EventHandler(this.rdioBA_CheckedChanged);
            // 
            // rdioExt
            // 
            this.rdioExt.AutoSize = true;
            this.rdioExt.Location = new System.Drawing.Point(23, 65);
            this.rdioExt.Name = "rdioExt";
            this.rdioExt.Size = new System.Drawing.Size(73, 17);
            this.rdioExt.TabIndex = 5;
            this.rdioExt.TabStop = true;
            this.rdioExt.Text = "zalvivia Extern";
            this.rdioExt.UseVisualStyleBackColor = true;
            this.rdioExt.CheckedChanged += new System.EventHandler(this.rdioExt_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(65, 80);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(85, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Entwickler Login";
            // 
            // grpOrt
            // 
            this.grpOrt.Controls.Add(this.rdioBA);
            this.grpOrt.Controls.Add(this.rdioExt);
            this.grpOrt.Controls.Add(this.rdioTelvimex);
            this.grpOrt.Location = new System.Drawing.Point(280, 10);
            this.grpOrt.Name = "grpOrt";
            this.grpOrt.Size = new System.Drawing.Size(108, 100);
            this.grpOrt.TabIndex = 7;
            this.grpOrt.TabStop = false;
            this.grpOrt.Text = "Exe Ort";
            this.grpOrt.Visible = false;
            // 
            // btnLoginAdmin
            // 
            this.btnLoginAdmin.Location = new System.Drawing.Point(156, 104);
            this.btnLoginAdmin.Name = "btnLoginAdmin";
            this.btnLoginAdmin.Size = new System.Drawing.Size(75, 23);
            this.btnLoginAdmin.TabIndex = 8;
            this.btnLoginAdmin.Text = "Login";
            this.btnLoginAdmin.UseVisualStyleBackColor = true;
            this.btnLoginAdmin.Click += new System.EventHandler(this.btnLoginAdmin_Click);
            // 
            // softwareInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 132);
            this.Controls.Add(this.btnLoginAdmin);
            this.Controls.Add(this.grpOrt);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txbPassword);
            this.Controls.Add(this.txbSwVersion);
            this.Controls.Add(this.label1);
            this.Name = "softwareInfo";
            this.Text = "softwareInfo";
            this.grpOrt.ResumeLayout(false);
            this.grpOrt.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txbSwVersion;
        private System.Windows.Forms.TextBox txbPassword;
        private System.Windows.Forms.RadioButton rdioTelvimex;
        private System.Windows.Forms.RadioButton rdioBA;
        private System.Windows.Forms.RadioButton rdioExt;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox grpOrt;
        private System.Windows.Forms.Button btnLoginAdmin;
    }
}
