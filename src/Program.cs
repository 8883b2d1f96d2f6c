using System;
using System.Windows.Forms;

namespace CustomerMachine
{
    static class Program
    {
        /// <summary>
        /// The parameters go to the PLC first: GetHDinfo fills AxisOpenArr there, and the
        /// AxisControl that the form creates hands those flags to the page.
        /// </summary>
        [STAThread]
        static void Main()
        {
            AxisControl.DownloadParameterToPLC();
            AxisControl.UpdateAxisLabel();
            Application.Run(new FormAxisControl());
        }
    }
}
