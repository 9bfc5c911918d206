using System;
using System.Windows.Forms;
using Microsoft.VisualBasic.Devices;

namespace XMIView.My
{
    /// <summary>
    /// Visual Basic's My namespace: the computer and the default instance of the main window.
    /// </summary>
    internal static class MyProject
    {
        public static readonly Computer Computer = new Computer();

        internal static class Forms
        {
            private static Form1 form1;

            public static Form1 Form1
            {
                get
                {
                    if (form1 == null || form1.IsDisposed)
                        form1 = new Form1();
                    return form1;
                }
            }
        }

        [STAThread]
        private static void Main()
        {
            Application.Run(Forms.Form1);
        }
    }
}
