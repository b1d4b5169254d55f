using System;
using System.Windows.Forms;

namespace SeldeRia
{
    public partial class MainForm : Form
    {
        private void readcfg(string[] cfg) { throw new NotImplementedException("issue 6"); }
        private void CheckIP_Compare() { throw new NotImplementedException("issue 6"); }
        private void CheckNVR_Compare(string addr, bool show) { throw new NotImplementedException("issue 6"); }
        private void CheckNVR_CRC() { throw new NotImplementedException("issue 6"); }
        private void CheckNVR_DataIsNot(bool show) { throw new NotImplementedException("issue 6"); }
        private void RefreshNVR_Table() { throw new NotImplementedException("issue 6"); }
        private string GetUID(string head, bool show) { throw new NotImplementedException("issue 6"); }
        private string Downld_boot_Check(byte[] image) { throw new NotImplementedException("issue 6"); }
        private bool Write_NVR_data(string data) { throw new NotImplementedException("issue 6"); }
        private bool Write_Chip_Name(string name8) { throw new NotImplementedException("issue 6"); }
        private bool CheckChipMsg() { throw new NotImplementedException("issue 6"); }
    }
}
