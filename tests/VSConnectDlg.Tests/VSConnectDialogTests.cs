/*
 * Drives VSConnectDialog the way a user would and checks which row index it reports. Fill builds
 * the native vector the dialog reads from unmanaged wide strings: a pointer slot, then begin, end
 * and capacity. Show runs the dialog modally and performs the user's action from a WinForms timer
 * tick, carrying any assertion failure out of the message loop. Select raises Control's protected
 * mouse handlers through reflection. The assembly attribute turns off parallel test runs, so the
 * tests run one after another.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using VSConnectDlg;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TauG2.Tests
{
    public class VSConnectDialogTests
    {
        /// <summary>
        /// xUnit builds a new instance of the test class for every test, so each test starts from a
        /// fresh, empty dialog.
        /// </summary>
        readonly VSConnectDialog m_dialog = new VSConnectDialog();

        ListView List => (ListView)m_dialog.Controls.Find("vsList", true)[0];
        Button Ok => (Button)m_dialog.Controls.Find("button1", true)[0];

        /// <summary>Fills the dialog from a native vector: a pointer-sized slot, then begin, end and capacity.</summary>
        unsafe void Fill(bool nullBegin, params string[] names)
        {
            // Room is made for names.Length + 1 pointers, so even an empty name list gets a
            // non-empty block. Only the first names.Length slots are written.
            IntPtr* items = (IntPtr*)Marshal.AllocHGlobal(IntPtr.Size * (names.Length + 1));
            for (int i = 0; i < names.Length; i++)
            {
                items[i] = Marshal.StringToHGlobalUni(names[i]);
            }
            // Word 0 is left unset. For three names whose slots start at address A, begin is A,
            // and end and capacity are both A plus three pointers.
            IntPtr* vector = stackalloc IntPtr[4];
            vector[1] = nullBegin ? IntPtr.Zero : (IntPtr)items;
            vector[2] = vector[3] = (IntPtr)(items + names.Length);
            m_dialog.Fill((std.w*)vector);
        }

        /// <summary>Shows the dialog with three rows, lets the user act from a timer and gives the index it reports.</summary>
        int Show(Action user)
        {
            Fill(false, "a", "b", "c");
            // An exception thrown in the tick handler would surface inside the modal loop. It is
            // stored here instead and rethrown after ShowDialog returns.
            Exception failure = null;
            int ticks = 0;
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += delegate
                {
                    // ticks++ == 0 is true only on the first tick, so the user action runs once
                    // even though the timer keeps firing.
                    try { if (ticks++ == 0) user(); }
                    catch (Exception e) { failure = e; }
                    // If the action left the dialog open, the second tick closes it so the test
                    // cannot hang. ticks is then 2, and the assertion below fails.
                    if (ticks > 1) m_dialog.Close();
                };
                timer.Start();
                m_dialog.ShowDialog();
            }
            if (failure != null) throw failure;
            Assert.Equal(1, ticks);   // the user's action closed the dialog
            return m_dialog.m_nSelectedIndex;
        }

        void Select(int row, string mouseEvent)
        {
            List.Items[row].Selected = true;
            // OnClick and OnDoubleClick are protected, so reflection with NonPublic and Instance
            // is needed to call them, with EventArgs.Empty as the only argument.
            typeof(Control).GetMethod(mouseEvent, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(List, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void FillListsTheNamesInOrderAndNoneForANullBegin()
        {
            Fill(false, "Visual Studio 1", "Visual Studio 2", "Visual Studio 3");
            Assert.Equal(new[] { "Visual Studio 1", "Visual Studio 2", "Visual Studio 3" }, List.Items.Cast<ListViewItem>().Select(i => i.Text));

            List.Items.Clear();
            Fill(true, "x", "y");
            Assert.Empty(List.Items);
        }

        [Fact]
        public void OneSelectedRowEnablesOkAndOkReportsTheClickedRow()
        {
            Assert.Equal(1, Show(delegate
            {
                Assert.False(Ok.Enabled);
                List.Items[0].Selected = true;
                List.Items[0].Selected = false;
                Assert.False(Ok.Enabled);
                Select(1, "OnClick");
                Assert.True(Ok.Enabled);
                Assert.Equal(1, m_dialog.m_nSelectedIndex);
                Ok.PerformClick();
            }));
        }

        [Fact]
        public void OkReportsTheRowSelectedWithTheKeyboard()
        {
            Assert.Equal(2, Show(delegate
            {
                // Arrow down to the last row: the message loop hands each key press to the focused list.
                Message down = Message.Create(List.Handle, 0x100 /* WM_KEYDOWN */, (IntPtr)Keys.Down, IntPtr.Zero);
                List.Focus();
                // Starting with no selection, three Down presses end on row 2, which is the index
                // the test expects.
                for (int press = 0; press < 3; press++)
                    List.PreProcessMessage(ref down);
                Ok.PerformClick();
            }));
        }

        [Fact]
        public void CancelReportsNoneEvenAfterAClickedRow()
        {
            // Row 0 was clicked, yet Cancel must still report -1.
            Assert.Equal(-1, Show(delegate
            {
                Select(0, "OnClick");
                ((Button)m_dialog.Controls.Find("button2", true)[0]).PerformClick();
            }));
        }

        [Fact]
        public void DoubleClickReportsTheRowAndCloses()
        {
            Assert.Equal(2, Show(() => Select(2, "OnDoubleClick")));
        }
    }
}
