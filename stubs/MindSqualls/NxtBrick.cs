// Stand-in for NKH.MindSqualls and the LEGO NXT brick's Bluetooth serial link, which no registry here
// serves: only the members that FormBorrowedCode calls. The link is the serial device made from the
// environment variable NXT_PORT_FORMAT (a format with {0} for the port number, COM{0} when unset).
using System;
using System.IO;

namespace NKH.MindSqualls
{
    public class NxtBrick
    {
        readonly byte serialPort;
        FileStream link;

        public NxtBrick(byte serialPort)
        {
            this.serialPort = serialPort;
        }

        public bool IsConnected
        {
            get { return link != null; }
        }

        public void Connect()
        {
            string format = Environment.GetEnvironmentVariable("NXT_PORT_FORMAT") ?? "COM{0}";
            link = new FileStream(string.Format(format, serialPort), FileMode.Open, FileAccess.ReadWrite);
        }

        public void Disconnect()
        {
            if (link == null) return;
            link.Close();
            link = null;
        }
    }

    public class NxtMotor
    {
    }
}
