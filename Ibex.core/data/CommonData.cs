/*
 * Parses and writes back the device's common settings block: a header and count byte, calibration
 * and state values, display and sound settings, the current alarm, four alarm names and four
 * groups of 20 alarm entries. buildBySelf reads it in one pass from a ByteArray cursor, and
 * multi-byte numbers go through the LittleEndian helpers in both directions. Writing is split in
 * two: ExportHeader writes the first 4 bytes and Export writes the rest, so a full copy needs
 * ExportHeader and then Export on the same stream. The constructor creates every name and alarm
 * entry up front, and the read and write loops fill and emit them in place.
 */
using System;
using System.IO;
using NorbeMex._2008.core;
using NorbeMex._2008.core.data;

namespace Ibex.core.data
{
    public class CommonData : IIBEXData
    {
        private static TraceHelper trace = new TraceHelper("CommonData");

        /// <summary>
        /// The array sizes here set the byte layout. Changing one shifts every field after it in
        /// both the read path and the write path.
        /// </summary>
        private byte[] _header = new byte[3];
        /// <summary>
        /// This count byte is read right after the 3-byte header and is written by ExportHeader,
        /// not by Export.
        /// </summary>
        public byte _countInfo;
        private byte[] _reserved0 = new byte[4];
        private byte _code;
        private byte _internalstatus;
        private Int32 _zeroBaseDCV;
        private UInt16 _impedanceStandard;
        private Int32 _cableImpedance;
        private byte[] _internalStateAndcorrection = new byte[11];
        private byte _currentBankNumber;
        private UInt16 _currentCellNumber;

        private byte bBacklightTime;
        private byte bPowerConstant;
        private byte bContrast;
        private byte bTemperature;
        private byte bBuzzer;
        private byte bMode;
        private byte bSelectedAlarm;
        private byte[] _interCorrection = new byte[5];
        private AlramData currentAlram = new AlramData();

        private byte[] _reserved1 = new byte[10];

        /// <summary>
        /// Four names and four groups of 20 entries make 84 objects. Their count, together with
        /// each item's own size, sets how many bytes the tail of the block spans.
        /// </summary>
        private ByteString[] alramNames = new ByteString[4];

        private AlarmInfo[] alramInfo1 = new AlarmInfo[20];
        private AlarmInfo[] alramInfo2 = new AlarmInfo[20];
        private AlarmInfo[] alramInfo3 = new AlarmInfo[20];
        private AlarmInfo[] alramInfo4 = new AlarmInfo[20];

        /// <summary>
        /// Each AlarmInfo is built with 2 as its argument. The array setters below can replace
        /// these arrays, which changes how many entries are read and written.
        /// </summary>
        public CommonData()
        {
            for (int i = 0; i < alramNames.Length; i++)
            {
                alramNames[i] = new ByteString(10);
            }
            for (int i = 0; i < alramInfo1.Length; i++)
            {
                alramInfo1[i] = new AlarmInfo(2);
            }

            for (int i = 0; i < alramInfo2.Length; i++)
            {
                alramInfo2[i] = new AlarmInfo(2);
            }

            for (int i = 0; i < alramInfo3.Length; i++)
            {
                alramInfo3[i] = new AlarmInfo(2);
            }

            for (int i = 0; i < alramInfo4.Length; i++)
            {
                alramInfo4[i] = new AlarmInfo(2);
            }
        }

        /// <summary>
        /// Offsets from where the cursor starts: header 0-2, count 3, reserved 4-7, code 8, status
        /// 9, zero-base DCV 10-13, impedance standard 14-15, cable impedance 16-19, 11 state bytes
        /// 20-30, bank 31, cell 32-33, seven setting bytes 34-40, and 5 correction bytes 41-45. The
        /// current alarm starts at offset 46.
        /// </summary>
        public void buildBySelf(ByteArray ba)
        {
            this._header = ba.nextArr(3);
            this._countInfo = ba.next();
            this._reserved0 = ba.nextArr(4);
            this._code = ba.next();
            this._internalstatus = ba.next();
            this._zeroBaseDCV = LittleEndian.ToInt32(ba.nextArr(4));
            this._impedanceStandard = LittleEndian.ToUint16(ba.nextArr(2));
            this._cableImpedance = LittleEndian.ToInt32(ba.nextArr(4));
            this._internalStateAndcorrection = ba.nextArr(11);
            this._currentBankNumber = ba.next();
            this._currentCellNumber = LittleEndian.ToUint16(ba.nextArr(2));
            this.bBacklightTime = ba.next();
            this.bPowerConstant = ba.next();
            this.bContrast = ba.next();
            this.bTemperature = ba.next();
            this.bBuzzer = ba.next();
            this.bMode = ba.next();
            this.bSelectedAlarm = ba.next();
            this._interCorrection = ba.nextArr(5);
            // The alarm record consumes its own bytes from the cursor, so its length decides where
            // the 10 reserved bytes begin.
            this.currentAlram.buildBySelf(ba);
            this._reserved1 = ba.nextArr(10);
            buildAlarmNames(ba);
            // Names are read before the alarm groups, and the groups go in order 1 to 4, matching
            // Export.
            buildalramInfos(ba);
        }

        private void buildAlarmNames(ByteArray ba)
        {
            foreach (ByteString item in alramNames)
            {
                item.buildBySelf(ba);
            }
        }

        private void buildalramInfos(ByteArray ba)
        {
            foreach (AlarmInfo item in alramInfo1)
            {
                item.buildBySelf(ba);
            }

            foreach (AlarmInfo item in alramInfo2)
            {
                item.buildBySelf(ba);
            }

            foreach (AlarmInfo item in alramInfo3)
            {
                item.buildBySelf(ba);
            }

            foreach (AlarmInfo item in alramInfo4)
            {
                item.buildBySelf(ba);
            }
        }
        /// <summary>
        /// Writes the 4 bytes that buildBySelf reads first: the 3 header bytes and the count.
        /// Export starts at the reserved bytes that follow, so call this one first on the same
        /// stream.
        /// </summary>
        public void ExportHeader(MemoryStream mem)
        {
            mem.Write(this._header, 0, this._header.Length);
            mem.WriteByte(_countInfo);
        }

        /// <summary>
        /// Mirrors buildBySelf from the 4 reserved bytes onward, in the same order, with names
        /// before alarm groups 1 to 4.
        /// </summary>
        public void Export(MemoryStream mem)
        {
            mem.Write(this._reserved0, 0, this._reserved0.Length);
            mem.WriteByte(this._code);
            mem.WriteByte(this._internalstatus);
            mem.Write(LittleEndian.GetBytes(this._zeroBaseDCV), 0, 4);
            mem.Write(LittleEndian.GetBytes(this._impedanceStandard), 0, 2);
            mem.Write(LittleEndian.GetBytes(this._cableImpedance), 0, 4);
            mem.Write(this._internalStateAndcorrection, 0, this._internalStateAndcorrection.Length);
            mem.WriteByte(this._currentBankNumber);
            mem.Write(LittleEndian.GetBytes(this._currentCellNumber), 0, 2);
            mem.WriteByte(this.bBacklightTime);
            mem.WriteByte(this.bPowerConstant);
            mem.WriteByte(this.bContrast);
            mem.WriteByte(this.bTemperature);
            mem.WriteByte(this.bBuzzer);
            mem.WriteByte(this.bMode);
            mem.WriteByte(this.bSelectedAlarm);
            mem.Write(this._interCorrection, 0, this._interCorrection.Length);
            this.currentAlram.Export(mem);
            mem.Write(this._reserved1, 0, this._reserved1.Length);
            foreach (ByteString item in alramNames)
            {
                item.Export(mem);
            }
            foreach (AlarmInfo item in alramInfo1)
            {
                item.Export(mem);
            }

            foreach (AlarmInfo item in alramInfo2)
            {
                item.Export(mem);
            }

            foreach (AlarmInfo item in alramInfo3)
            {
                item.Export(mem);
            }

            foreach (AlarmInfo item in alramInfo4)
            {
                item.Export(mem);
            }
        }

        /// <summary>
        /// Replacing any of these arrays changes how many items are read and written, and so the
        /// length of the block.
        /// </summary>
        public ByteString[] AlramNames
        {
            get { return alramNames; }
            set { alramNames = value; }
        }

        public AlarmInfo[] AlramInfo1
        {
            get { return alramInfo1; }
            set { alramInfo1 = value; }
        }

        public AlarmInfo[] AlramInfo2
        {
            get { return alramInfo2; }
            set { alramInfo2 = value; }
        }

        public AlarmInfo[] AlramInfo3
        {
            get { return alramInfo3; }
            set { alramInfo3 = value; }
        }

        public AlarmInfo[] AlramInfo4
        {
            get { return alramInfo4; }
            set { alramInfo4 = value; }
        }



    }
}
