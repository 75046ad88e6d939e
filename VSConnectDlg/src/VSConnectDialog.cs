/*
 * Lists the strings passed to Fill in a single-column list view and reports the pick through
 * m_nSelectedIndex. The selection, click and double-click handlers all write that field, and
 * Cancel resets it to -1; the caller reads it after the form closes. Any value other than -1 is a
 * row position in Fill's order, because rows are added in that order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using System.ComponentModel;
using System.Drawing;

namespace VSConnectDlg
{
    public class VSConnectDialog : Form
    {
        /// <summary>
        /// -1 means no choice; any other value is the position of the chosen row, which is also the
        /// position of its string in the vector passed to Fill.
        /// </summary>
        public int m_nSelectedIndex;
        private Label label1;
        private GroupBox groupBox1;
        private Button button1;
        private Button button2;
        private ListView vsList;
        private ColumnHeader columnHeader1;

        private System.ComponentModel.Container components = null;

        public VSConnectDialog()
        {
            // The flag tracks whether construction finished, so base disposal runs only when
            // InitializeComponent threw.
            bool constructed = false;
            try
            {
                this.m_nSelectedIndex = -1;
                this.InitializeComponent();
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    base.Dispose(true);
                }
            }
        }

        public unsafe void Fill(std.w* elements)
        {
            // Resets the result before repopulating, so a previous selection never survives a
            // refill.
            this.m_nSelectedIndex = -1;

            // Reads the begin and end pointers stored one and two pointer widths into the native vector; each
            // element is a null-terminated UTF-16 string.
            char** first = *(char***)((byte*)elements + IntPtr.Size);
            char** last = *(char***)((byte*)elements + 2 * IntPtr.Size);
            // A null begin pointer means an empty vector, so count is zero. Otherwise count is the
            // pointer difference, e.g. end - begin of 3 pointers gives 3.
            uint count = (first == null) ? 0u : (uint)(last - first);
            for (uint index = 0; index < count; index++)
            {
                // Rows are appended and never cleared, so a second Fill lists the strings of both
                // calls, while the index starts again at -1.
                this.vsList.Items.Add(new string(first[index]));
            }
        }

        private void DisposeComponents()
        {
            if (this.components != null)
            {
                this.components.Dispose();
            }
        }

        /// <summary>
        /// OK starts disabled and only the selection-change handler enables it. The header is
        /// hidden, and the Resize handler keeps the one column as wide as the list.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.groupBox1 = new GroupBox();
            this.vsList = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.button1 = new Button();
            this.button2 = new Button();
            this.groupBox1.SuspendLayout();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(13, 12);
            this.label1.Name = "label1";
            this.label1.Size = new Size(237, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Select the Visual Studio instance to connect to...";
            this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox1.Controls.Add(this.vsList);
            this.groupBox1.Location = new Point(13, 38);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(609, 222);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Available instances...";
            this.vsList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.vsList.Columns.AddRange(new ColumnHeader[] { this.columnHeader1 });
            this.vsList.FullRowSelect = true;
            this.vsList.GridLines = true;
            this.vsList.LabelWrap = false;
            this.vsList.Location = new Point(6, 20);
            this.vsList.MultiSelect = false;
            this.vsList.Name = "vsList";
            this.vsList.ShowGroups = false;
            this.vsList.Size = new Size(605, 196);
            this.vsList.TabIndex = 0;
            this.vsList.UseCompatibleStateImageBehavior = false;
            this.vsList.View = View.Details;
            this.vsList.DoubleClick += new EventHandler(vsList_DoubleClick);
            this.vsList.Click += new EventHandler(vsList_Click);
            this.vsList.Resize += new EventHandler(vsList_Resize);
            this.vsList.ColumnWidthChanging += new ColumnWidthChangingEventHandler(vsList_ColumnWidthChanging);
            this.vsList.HeaderStyle = ColumnHeaderStyle.None;
            this.vsList.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(vsList_ItemSelectionChanged);
            this.columnHeader1.Text = "";
            this.columnHeader1.Width = this.vsList.Width;
            this.button1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.button1.Location = new Point(464, 266);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 2;
            this.button1.Text = "Ok";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = true;
            this.button1.Enabled = false;
            this.button1.Click += new EventHandler(button1_Click);
            this.button2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.button2.Location = new Point(545, 266);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 3;
            this.button2.Text = "Cancel";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(button2_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(632, 301);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            base.Name = "VSConnectDialog";
            this.ShowIcon = false;
            this.Text = "Visual Studio Selection";
            this.groupBox1.ResumeLayout(false);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void vsList_Click(object sender, EventArgs e)
        {
            // A click with zero or several selected rows clears the result; MultiSelect is off, so
            // the loop runs at most once.
            if (this.vsList.SelectedItems.Count == 1)
            {
                foreach (int index in this.vsList.SelectedIndices)
                {
                    this.m_nSelectedIndex = index;
                }
            }
            else
            {
                this.m_nSelectedIndex = -1;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // OK only closes the form; the selection handlers have already set the index.
            this.Close();
        }

        private void vsList_Resize(object sender, EventArgs e)
        {
            // One pixel less than the list width.
            this.vsList.Columns[0].Width = this.vsList.Width - 1;
        }

        private void vsList_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Cancel always reports -1, even after a row was clicked.
            this.m_nSelectedIndex = -1;
            this.Close();
        }

        private void vsList_DoubleClick(object sender, EventArgs e)
        {
            // Assumes an item is selected; a double-click on the list with no selection would
            // throw here.
            this.m_nSelectedIndex = this.vsList.SelectedItems[0].Index;
            this.Close();
        }

        private void vsList_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // The confirm button stays enabled only while exactly one row is selected, and that row,
            // chosen with the mouse or the keyboard, is the result.
            this.button1.Enabled = this.vsList.SelectedItems.Count == 1;
            this.m_nSelectedIndex = (this.vsList.SelectedItems.Count == 1) ? this.vsList.SelectedIndices[0] : -1;
        }

        protected override void Dispose(bool disposing)
        {
            // With disposing false the components are left alone and only base disposal runs.
            if (disposing)
            {
                try
                {
                    this.DisposeComponents();
                }
                finally
                {
                    // Base disposal runs even if disposing the components throws.
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

    }

}
