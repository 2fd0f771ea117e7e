/*
 * Asks the user to pick one of DeviceCountMax devices, listed as "Data 1" to "Data N". The caller
 * sets DeviceCountMax before showing the dialog and reads the zero-based Selected index after OK.
 */
using System;
using System.Windows.Forms;

namespace CS_WF198x.UI_Sequence
{
    public partial class DlgDevSelecting : Form
    {
        public int DeviceCountMax { set; get; }
        public int Selected { set; get; }

        public DlgDevSelecting()
        {
            InitializeComponent();
        }

        private void DlgDevSelecting_Load(object sender, EventArgs e)
        {
            // A count of zero or less closes the dialog at once with Cancel.
            if (DeviceCountMax <= 0)
            {
                DialogResult = DialogResult.Cancel;
                return;
            }

            Cmb_Device.Items.Clear();
            for ( int ii = 0; ii < DeviceCountMax; ii++ )
            {
                string name = string.Format( "Data {0}", ii + 1 );
                Cmb_Device.Items.Add(name);
            }
            Cmb_Device.SelectedIndex = 0;
        }

        private void Btn_OK_Click(object sender, EventArgs e)
        {
            // Selected is set only on OK, so Cancel leaves the previous value unchanged.
            Selected = Cmb_Device.SelectedIndex;
        }
    }
}
