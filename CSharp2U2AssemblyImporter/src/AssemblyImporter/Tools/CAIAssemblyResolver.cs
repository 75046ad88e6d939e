/*
 * Prompts for the path to a DLL. The browse button fills the text box, and a non-empty text box
 * enables OK. OK or Cancel sets DialogResult and leaves the typed path, or null on cancel, in
 * AssemblyPath. A dictionary keyed by assembly name records which names were already checked, and
 * both buttons store the checkbox state under the current name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CSharp2U2AssemblyImporter.AssemblyImporter.Tools
{
    public partial class CAIAssemblyResolver : Form
    {
        /// <summary>
        /// Keyed by assembly name. CheckAssemblyName tests only whether a key is present, not the
        /// stored bool.
        /// </summary>
        private Dictionary<string, bool> m_dAsmNameReolveAskMap;
        private string m_strAsmName;
        private string m_strAsmPath;

        public string AssemblyPath
        {
            get
            {
                return m_strAsmPath;
            }
        }
        public CAIAssemblyResolver()
        {
            m_dAsmNameReolveAskMap = new Dictionary<string, bool>();
            InitializeComponent();
            m_strAsmName = "";
            m_strAsmPath = "";
        }

        /// <summary>
        /// Returns true if the name was recorded before. Otherwise it records the name and returns
        /// false, so a second call with the same name returns true.
        /// </summary>
        public bool CheckAssemblyName(string name)
        {
            if (m_dAsmNameReolveAskMap.ContainsKey(name))
            {
                return true;
            }
            else
            {
                m_dAsmNameReolveAskMap.Add(name, true);
                return false;
            }
        }

        private void cOkBtn_Click(object sender, EventArgs e)
        {
            if (!m_dAsmNameReolveAskMap.ContainsKey(m_strAsmName))
            {
                m_dAsmNameReolveAskMap.Add(m_strAsmName, cDoNotShowChb.Checked);
            }
            else
            {
                m_dAsmNameReolveAskMap[m_strAsmName] = cDoNotShowChb.Checked;
            }
            m_strAsmPath = tbPath.Text;
            this.DialogResult = DialogResult.OK;
        }

        private void cCancelBtn_Click(object sender, EventArgs e)
        {
            if (!m_dAsmNameReolveAskMap.ContainsKey(m_strAsmName))
            {
                m_dAsmNameReolveAskMap.Add(m_strAsmName, cDoNotShowChb.Checked);
            }
            else
            {
                m_dAsmNameReolveAskMap[m_strAsmName] = cDoNotShowChb.Checked;
            }
            // Null rather than the initial empty string tells readers of AssemblyPath that the
            // dialog was cancelled.
            m_strAsmPath = null;
            this.DialogResult = DialogResult.Cancel;
        }

        private void cBrowse_Click(object sender, EventArgs e)
        {
            if (this.dlgOpenAssembly.ShowDialog() == DialogResult.OK)
            {
                this.tbPath.Text = dlgOpenAssembly.FileName;
            }
        }

        private void tbPath_TextChanged(object sender, EventArgs e)
        {
            // An empty path keeps OK disabled, which matches its designer default of Enabled =
            // false.
            if (tbPath.Text != null && tbPath.Text != "")
            {
                cOkBtn.Enabled = true;
            }
            else
            {
                cOkBtn.Enabled = false;
            }
        }
    }
}
