/*
 * Shows a fixed-size modal list of the given choices with OK and Cancel. The buttons set
 * DialogResult OK or Cancel, and Enter and Escape map to them; the caller reads SelectedString
 * after the dialog closes.
 */
using System;
using System.Windows.Forms;

namespace TauG2IntegrationAddin
{
    /// <summary>
    /// Lets the user pick a Tau instance from a drop-down list. The first choice, selected at start,
    /// is the new-instance one.
    /// </summary>
    public class CTauSelectDialog : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label label;
        private System.Windows.Forms.ComboBox comboBox;
        private System.Windows.Forms.Button OK_Button;
        private System.Windows.Forms.Button Cancel_Button;
        private System.ComponentModel.Container components = null;

        public CTauSelectDialog(String[] choices)
        {
            InitializeComponent();

            // Choices keep the caller's order, so index 0 is whatever came first. An empty array
            // leaves nothing selected. The DropDownList style allows no typing, so the result is
            // always one of the choices or null.
            comboBox.Items.AddRange(choices);
            if (comboBox.Items.Count > 0)
                comboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// The chosen text; null when nothing is chosen.
        /// </summary>
        public String SelectedString
        {
            get { return (String)comboBox.SelectedItem; }
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                    components.Dispose();
            }
            base.Dispose( disposing );
        }
        #region VS generated
        private void InitializeComponent()
        {
            this.label = new System.Windows.Forms.Label();
            this.comboBox = new System.Windows.Forms.ComboBox();
            this.OK_Button = new System.Windows.Forms.Button();
            this.Cancel_Button = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label
            // 
            this.label.AutoSize = true;
            this.label.Location = new System.Drawing.Point(12, 15);
            this.label.Name = "label";
            this.label.Text = "Connect to Tau Developer instance:";
            // 
            // comboBox
            // 
            this.comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox.Location = new System.Drawing.Point(12, 35);
            this.comboBox.Name = "comboBox";
            this.comboBox.Size = new System.Drawing.Size(360, 21);
            this.comboBox.TabIndex = 0;
            // 
            // OK_Button
            // 
            this.OK_Button.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OK_Button.Location = new System.Drawing.Point(216, 70);
            this.OK_Button.Name = "OK_Button";
            this.OK_Button.Size = new System.Drawing.Size(75, 23);
            this.OK_Button.TabIndex = 1;
            this.OK_Button.Text = "OK";
            // 
            // Cancel_Button
            // 
            this.Cancel_Button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel_Button.Location = new System.Drawing.Point(297, 70);
            this.Cancel_Button.Name = "Cancel_Button";
            this.Cancel_Button.Size = new System.Drawing.Size(75, 23);
            this.Cancel_Button.TabIndex = 2;
            this.Cancel_Button.Text = "Cancel";
            // 
            // CTauSelectDialog
            // 
            this.AcceptButton = this.OK_Button;
            this.CancelButton = this.Cancel_Button;
            this.ClientSize = new System.Drawing.Size(384, 105);
            this.Controls.Add(this.Cancel_Button);
            this.Controls.Add(this.OK_Button);
            this.Controls.Add(this.comboBox);
            this.Controls.Add(this.label);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CTauSelectDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Elvator Tau Integration Add-in";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
