/*
 * Parses a fixed-layout binary record from a ByteArray cursor into fields and writes the same
 * fields back out in the same order and widths. buildBySelf reads sequentially: a 3-byte header
 * and a count byte, single-byte and little-endian multi-byte settings, a nested current-alarm
 * block, 50 reserved bytes, then one block per alarm entry. Output is split in two: ExportHeader
 * writes the header and count byte, and Export writes everything after them. A caller must call
 * both, header first, to reproduce the full record, and any field added to one method must be
 * mirrored in the other at the same position.
 */
using System.IO;

using Ibex.core.data;
using NorbeMex._2008.core;
namespace IBEX3000.data{
    public class CommonDataOfIbex2000 : IIBEXData{
        byte[] _header = new byte[3];
        public byte _countInfo;
       byte[] _reserved0 = new byte[4];
       byte  _code;
       byte  _internalstatus;
       int _zeroBaseDCV;
       ushort _impedanceStandard;
       int _cableImpedance;
       byte[] _internalStateAndcorrection = new byte[11];
       byte _currentBankNumber;
       ushort _currentCellNumber;
       byte bBacklightTime;
       byte bPowerConstant;
       byte bContrast;
       byte bTemperature;
       byte bBuzzer;
       byte bMode;
       byte bSelectedAlarm;
       byte[] _interCorrection = new byte[5];
       private static TraceHelper trace = new TraceHelper("CommonDataOfIbex2000");
       AlramData currentAlram = new AlramData();
       byte[] _reserved1 = new byte[50];
       /// <summary>
       /// buildBySelf and Export walk whatever array is here, so assigning one of a different
       /// length through the setter changes how many bytes are read and written.
       /// </summary>
       AlarmInfo[] alramInfo1 = new AlarmInfo[4];
       public AlarmInfo[] AlramInfo1{
           get{
               return alramInfo1;
           }
           set{
               alramInfo1 = value;
           }
       } 
       public CommonDataOfIbex2000() {
            // Each slot is filled so buildBySelf and Export can call into every entry without
            // meeting a null element.
            for (int i = 0; i <alramInfo1.Length;++i ) {
                alramInfo1[i] = new AlarmInfo(12);
            }
        }

        /// <summary>
        /// 不同的数据结构，解析途径不同
        /// </summary>
        public void buildBySelf(ByteArray ba){
            _header = ba.nextArr(3);
           _countInfo =  ba.next();
           _reserved0 = ba.nextArr(4);
           _code = ba.next();
           _internalstatus = ba.next();
           // Little-endian, so the bytes 10 00 00 00 give 16.
           _zeroBaseDCV = LittleEndian.ToInt32(ba.nextArr(4));
           _impedanceStandard = LittleEndian.ToUint16(ba.nextArr(2));
           _cableImpedance = LittleEndian.ToInt32(ba.nextArr(4));
           _internalStateAndcorrection = ba.nextArr(11);
            _currentBankNumber = ba.next();
             _currentCellNumber = LittleEndian.ToUint16(ba.nextArr(2));
           bBacklightTime = ba.next();
           bPowerConstant = ba.next();
           bContrast = ba.next();
           bTemperature = ba.next();
           bBuzzer = ba.next();
           bMode = ba.next();
           bSelectedAlarm = ba.next();
           _interCorrection = ba.nextArr(5);
           // The nested block consumes its own bytes from the same cursor, so its width decides
           // where _reserved1 begins.
           currentAlram.buildBySelf(ba);
           _reserved1 = ba.nextArr(50);
           foreach(AlarmInfo alarm in alramInfo1){
               alarm.buildBySelf(ba);
           }
        }

       /// <summary>
       /// Writes exactly the four bytes (header plus count) that Export leaves out.
       /// </summary>
       public void ExportHeader(MemoryStream mem){
           mem.Write(_header, 0, _header.Length);
           mem.WriteByte(_countInfo);
       }

       public void Export(MemoryStream mem)
       {
           mem.Write(_reserved0, 0, _reserved0.Length);
           mem.WriteByte(_code);
           mem.WriteByte(_internalstatus);
           mem.Write(LittleEndian.GetBytes(_zeroBaseDCV), 0, 4);
           mem.Write(LittleEndian.GetBytes(_impedanceStandard), 0, 2);
           mem.Write(LittleEndian.GetBytes(_cableImpedance), 0, 4);
           mem.Write(_internalStateAndcorrection, 0, _internalStateAndcorrection.Length);
           mem.WriteByte(_currentBankNumber);
           mem.Write(LittleEndian.GetBytes(_currentCellNumber), 0, 2);
           mem.WriteByte(bBacklightTime);
           mem.WriteByte(bPowerConstant);
           mem.WriteByte(bContrast);
           mem.WriteByte(bTemperature);
           mem.WriteByte(bBuzzer);
           mem.WriteByte(bMode);
           mem.WriteByte(bSelectedAlarm);
           mem.Write(_interCorrection, 0, _interCorrection.Length);
           currentAlram.Export(mem);
           mem.Write(_reserved1, 0, _reserved1.Length);
           // Entries are written in array order, matching the order buildBySelf read them.
           foreach (AlarmInfo alarm in alramInfo1)
           {
               alarm.Export(mem);
           }
       }
    }
}
