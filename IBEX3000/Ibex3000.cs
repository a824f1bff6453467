/*
 * Sends the Ibex3000Data held by this device type over a serial translator in two separate
 * transmissions. The first carries the common data and the second carries all bank data, and each
 * ends with its own two-byte trailer. A message box shown between them blocks until the user
 * dismisses it, so the second send starts only after that.
 */
using NorbeMex._2008.core;

using IBEX3000.data;

using Ibex.core.data;
using Ibex.core.serial;

using System.IO;
using System.Windows.Forms;

namespace IBEX3000
{
    public class Ibex3000 : AbsIBex
    {
        private static readonly TraceHelper trace = new TraceHelper("Ibex3000");

        public static readonly string KEY = "Ibex3000";
        public static readonly byte[] HEADER = { 80, 81, 78 };//{ 0x50, 0x51, 0x4e };
        public static readonly int DATASIZE = 36868;

        private Ibex3000Data _data = new Ibex3000Data();

        public override IbexData IbexData
        {
            get { return _data; }
        }

        public override void sendDatasToDevice(SerialTranslator translator)
        {
            SendFirstDatas(translator);
            MessageBox.Show(Properties.Resources.StringIbex3000Wait);
            SendSecondDatas(translator);
        }
        /// <summary>
        /// 送信Ibex共通データ
        /// </summary>
        /// <param name="translator"></param>
        private void SendFirstDatas(SerialTranslator translator)
        {
            using (MemoryStream mem = new MemoryStream())
            {
                //send common datas
                _data.exportCommonStream(mem);

                mem.WriteByte(0xC4);
                mem.WriteByte(0xC6);
                // GetBuffer can return an array longer than what was written, so only the written
                // length is sent.
                translator.SendData(mem.GetBuffer(), (int)mem.Length);
            }
        }
        /// <summary>
        /// 送信Ibex個別データ
        /// </summary>
        /// <param name="translator"></param>
        private void SendSecondDatas(SerialTranslator translator)
        {
            using (MemoryStream mem = new MemoryStream())
            {
                //send bank datas
                _data.exportBankDatasStream(mem);

                // This trailer has different bytes from the one that ends the common-data
                // transmission in SendFirstDatas.
                mem.WriteByte(0xC8);
                mem.WriteByte(0xCA);
                translator.SendData(mem.GetBuffer(), (int)mem.Length);
            }
        }
    }
}
