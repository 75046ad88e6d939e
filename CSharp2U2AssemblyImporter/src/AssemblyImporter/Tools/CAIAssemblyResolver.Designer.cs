namespace CSharp2U2AssemblyImporter.AssemblyImporter.Tools
{
    partial class CAIAssemblyResolver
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
            this.tbPath = new System.Windows.Forms.TextBox();
            this.cBrowse = new System.Windows.Forms.Button();
            this.cOkBtn = new System.Windows.Forms.Button();
            this.cCancelBtn = new System.Windows.Forms.Button();
            this.AssemblyNmaeLabel = new System.Windows.Forms.Label();
            this.cDoNotShowChb = new System.Windows.Forms.CheckBox();
            this.dlgOpenAssembly = new System.Windows.Forms.OpenFileDialog();
            this.AssemblyVersionLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // tbPath
            // 
            this.tbPath.Location = new System.Drawing.Point(12, 65);
            this.tbPath.Name = "tbPath";
            this.tbPath.Size = new System.Drawing.Size(450, 20);
            this.tbPath.TabIndex = 0;
            this.tbPath.TextChanged += new System.EventHandler(this.tbPath_TextChanged);
            // 
            // cBrowse
            // 
            this.cBrowse.Location = new System.Drawing.Point(468, 62);
            this.cBrowse.Name = "cBrowse";
            this.cBrowse.Size = new System.Drawing.Size(24, 23);
            this.cBrowse.TabIndex = 1;
            this.cBrowse.Text = "...";
            this.cBrowse.UseVisualStyleBackColor = true;
            this.cBrowse.Click += new System.EventHandler(this.cBrowse_Click);
            // 
            // cOkBtn
            // 
            this.cOkBtn.Enabled = false;
            this.cOkBtn.Location = new System.Drawing.Point(324, 94);
            this.cOkBtn.Name = "cOkBtn";
            this.cOkBtn.Size = new System.Drawing.Size(75, 23);
            this.cOkBtn.TabIndex = 2;
            this.cOkBtn.Text = "OK";
            this.cOkBtn.UseVisualStyleBackColor = true;
            this.cOkBtn.Click += new System.EventHandler(this.cOkBtn_Click);
            // 
            // cCancelBtn
            // 
            this.cCancelBtn.Location = new System.Drawing.Point(417, 94);
            this.cCancelBtn.Name = "cCancelBtn";
            this.cCancelBtn.Size = new System.Drawing.Size(75, 23);
            this.cCancelBtn.TabIndex = 0;
            this.cCancelBtn.Text = "Cancel";
            this.cCancelBtn.UseVisualStyleBackColor = true;
            this.cCancelBtn.Click += new System.EventHandler(this.cCancelBtn_Click);
            // 
            // AssemblyNmaeLabel
            // 
            this.AssemblyNmaeLabel.AutoSize = true;
            this.AssemblyNmaeLabel.Location = new System.Drawing.Point(12, 9);
            this.AssemblyNmaeLabel.Name = "AssemblyNmaeLabel";
            this.AssemblyNmaeLabel.Size = new System.Drawing.Size(0, 13);
            this.AssemblyNmaeLabel.TabIndex = 4;
            // 
            // cDoNotShowChb
            // 
            this.cDoNotShowChb.AutoSize = true;
            this.cDoNotShowChb.Location = new System.Drawing.Point(12, 100);
            this.cDoNotShowChb.Name = "cDoNotShowChb";
            this.cDoNotShowChb.Size = new System.Drawing.Size(244, 17);
            this.cDoNotShowChb.TabIndex = 5;
            this.cDoNotShowChb.Text = "Do not show this window for current assembly ";
            this.cDoNotShowChb.UseVisualStyleBackColor = true;
            // 
            // dlgOpenAssembly
            // 
            this.dlgOpenAssembly.Filter = "DLL files (*.dll)|*.dll";
            // 
            // AssemblyVersionLabel
            // 
            this.AssemblyVersionLabel.AutoSize = true;
            this.AssemblyVersionLabel.Location = new System.Drawing.Point(12, 37);
            this.AssemblyVersionLabel.Name = "AssemblyVersionLabel";
            this.AssemblyVersionLabel.Size = new System.Drawing.Size(0, 13);
            this.AssemblyVersionLabel.TabIndex = 6;
            // 
            // CAIAssemblyResolver
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(503, 134);
            this.Controls.Add(this.AssemblyVersionLabel);
            this.Controls.Add(this.cDoNotShowChb);
            this.Controls.Add(this.AssemblyNmaeLabel);
            this.Controls.Add(this.cCancelBtn);
            this.Controls.Add(this.cOkBtn);
            this.Controls.Add(this.cBrowse);
            this.Controls.Add(this.tbPath);
            this.Name = "CAIAssemblyResolver";
            this.Text = "Browse path to:";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox tbPath;
        private System.Windows.Forms.Button cBrowse;
        private System.Windows.Forms.Button cOkBtn;
        private System.Windows.Forms.Button cCancelBtn;
        private System.Windows.Forms.Label AssemblyNmaeLabel;
        private System.Windows.Forms.CheckBox cDoNotShowChb;
        public System.Windows.Forms.OpenFileDialog dlgOpenAssembly;
        private System.Windows.Forms.Label AssemblyVersionLabel;
    }
}
