/*
 * Sends the Ibex2000Data held by this device type over a serial translator in a single
 * transmission: the common data, then every bank's data, then a fixed two-byte trailer.
 */
using NorbeMex._2008.core;

using IBEX3000.data;

using Ibex.core.data;
using Ibex.core.serial;

using System.IO;

namespace IBEX3000
{
    public class Ibex2000 : AbsIBex
    {
        private static readonly TraceHelper trace = new TraceHelper("Ibex2000");

        public static readonly string KEY = "Ibex2000";
        public static readonly byte[] HEADER = {80,81,77 };// { 0x50, 0x51, 0x4D };
        public static readonly int DATASIZE = 4100;
        private Ibex2000Data _data = new Ibex2000Data();

        public override IbexData IbexData
        {
            get { return _data; }
        }

        public override void sendDatasToDevice(SerialTranslator translator)
        {
            using (MemoryStream mem = new MemoryStream())
            {
                //send common datas
                _data.exportCommonStream(mem);
                //send bank datas
                _data.exportBankDatasStream(mem);

                mem.WriteByte(0xC4);
                mem.WriteByte(0xC6);
                // GetBuffer can return an array longer than what was written, so the written
                // length is passed to limit what is sent.
                translator.SendData(mem.GetBuffer(), (int)mem.Length);
            }
        }
    }
}
