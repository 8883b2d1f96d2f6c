/*
 * Borderless form without a control box, filled by one docked AxisControl.
 */
using System.Windows.Forms;

namespace CustomerMachine
{
    public partial class FormAxisControl : Form
    {
        public static bool[] AxisOpenArr = new bool[11];

        public FormAxisControl()
        {
            InitializeComponent();
        }


    }
}
