using System;
using System.Windows.Forms;

namespace SeldeRia
{
    public partial class MainForm : Form
    {
        private void HexFile_Read(string path) { throw new NotImplementedException("issue 5"); }
        private void BinFile_Read(string path) { throw new NotImplementedException("issue 5"); }
        private void HexFile_Save(string path) { throw new NotImplementedException("issue 5"); }
        private void BinFile_Save(string path) { throw new NotImplementedException("issue 5"); }
        private void UpdateDatabuff() { throw new NotImplementedException("issue 5"); }
        private string read_flash(uint addr, uint len, bool call = false) { throw new NotImplementedException("issue 5"); }
        private void download_flash() { throw new NotImplementedException("issue 5"); }
        private void download_flash_usb() { throw new NotImplementedException("issue 5"); }
        private int calcrc(byte[] data, int seed, int len) { throw new NotImplementedException("issue 5"); }
        private void textBox_Refresh() { throw new NotImplementedException("issue 5"); }
        private void Write_Config() { throw new NotImplementedException("issue 5"); }
    }
}
