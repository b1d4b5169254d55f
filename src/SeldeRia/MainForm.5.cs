using System;
using System.Windows.Forms;

namespace SeldeRia
{
    public partial class MainForm : Form
    {
        private bool CalBcc(ref string frame, bool check) { throw new NotImplementedException("issue 4"); }
        private bool SendCmd(string cmd, ref string reply, ref string text, long timeout, bool silent = false) { throw new NotImplementedException("issue 4"); }
        private void uartTransmit(string hex, out string receive, long timeout, bool show) { throw new NotImplementedException("issue 4"); }
        public bool Check_Baud_SelfTest() { throw new NotImplementedException("issue 4"); }
        private void HidDataReceived(object sender, byte[] data) { throw new NotImplementedException("issue 4"); }
        private void StatusConnected(object sender, bool isConnect) { throw new NotImplementedException("issue 4"); }
        private string Int2Str(uint value) { throw new NotImplementedException("issue 4"); }
        private uint SwapEndian(uint value) { throw new NotImplementedException("issue 4"); }
        private byte[] strToHexByte(string hex) { throw new NotImplementedException("issue 4"); }
        private string byteToHexStr(int len, byte[] data) { throw new NotImplementedException("issue 4"); }
        private string DeleteSpaceString(string str) { throw new NotImplementedException("issue 4"); }
        private string AsciiToStr(uint value) { throw new NotImplementedException("issue 4"); }
        private bool ISbootAddr(string int2str) { throw new NotImplementedException("issue 4"); }
    }
}
