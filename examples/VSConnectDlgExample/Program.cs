using System;
using System.Runtime.InteropServices;
using VSConnectDlg;

namespace VSConnectDlgExample
{
    class Program
    {
        // Does the native caller's part: lays the names given on the command line out as the
        // native vector (one pointer-sized slot, then the begin, end and capacity pointers to an
        // array of null-terminated UTF-16 strings), shows the dialog and prints the chosen index.
        [STAThread]
        static unsafe void Main(string[] args)
        {
            IntPtr* names = (IntPtr*)Marshal.AllocHGlobal(IntPtr.Size * (args.Length + 1));
            for (int i = 0; i < args.Length; i++)
            {
                names[i] = Marshal.StringToHGlobalUni(args[i]);
            }
            IntPtr* vector = stackalloc IntPtr[4];
            vector[0] = IntPtr.Zero;
            vector[1] = (IntPtr)names;
            vector[2] = (IntPtr)(names + args.Length);
            vector[3] = vector[2];

            using (VSConnectDialog dialog = new VSConnectDialog())
            {
                dialog.Fill((std.w*)vector);
                dialog.ShowDialog();
                Console.WriteLine(dialog.m_nSelectedIndex);
            }
        }
    }
}
