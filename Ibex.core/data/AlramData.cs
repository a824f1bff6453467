using System;
using System.IO;
using NorbeMex._2008.core.constants;
using NorbeMex._2008.core.constants.ibex3000;

namespace Ibex.core.data
{
    /// <summary>
    /// The alarm limits of a bank (and the device's current limits in the common record), 10 bytes,
    /// little-endian, scaled like the cell readings (NorbeMex._2008.core ConstValue):
    /// impedance standard 3 bytes / DivideConst.IMPEDANCE (mOhm; a connection bank's in uOhm, the
    /// unit of its readings), warning 1 byte (%), fail 1 byte
    /// (%), over voltage 2 bytes / DivideConst.VOLT (V), under voltage 2 bytes / DivideConst.VOLT
    /// (V), temperature 1 byte / DivideConst.TEMP + DiffConst.TEMP (degrees C).
    /// </summary>
    public class AlramData : IIBEXData
    {
        public static readonly int SIZE = 10;

        private int _impedanceStandard = 0xFFFFFF;
        private byte _impedanceWarning = 0xFF;
        private byte _impedanceFail = 0xFF;
        private UInt16 _overVoltage = 0xFFFF;
        private UInt16 _underVoltage = 0xFFFF;
        private byte _temperature = 0xFF;

        public void buildBySelf(ByteArray ba)
        {
            _impedanceStandard = LittleEndian.ToInt32(ba.nextArr(3));
            _impedanceWarning = ba.next();
            _impedanceFail = ba.next();
            _overVoltage = LittleEndian.ToUint16(ba.nextArr(2));
            _underVoltage = LittleEndian.ToUint16(ba.nextArr(2));
            _temperature = ba.next();
        }

        public void Export(MemoryStream mem)
        {
            mem.Write(LittleEndian.GetBytes(_impedanceStandard, 3), 0, 3);
            mem.WriteByte(_impedanceWarning);
            mem.WriteByte(_impedanceFail);
            mem.Write(LittleEndian.GetBytes(_overVoltage), 0, 2);
            mem.Write(LittleEndian.GetBytes(_underVoltage), 0, 2);
            mem.WriteByte(_temperature);
        }

        /// <summary>
        /// True when every field is erased (all bits set): the bank was never configured.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                return _impedanceStandard == 0xFFFFFF && _impedanceWarning == 0xFF && _impedanceFail == 0xFF
                    && _overVoltage == 0xFFFF && _underVoltage == 0xFFFF && _temperature == 0xFF;
            }
        }

        /// <summary> Reference impedance (mOhm; a connection bank's in uOhm, the unit of its readings). </summary>
        public double ImpedanceStandard
        {
            get { return Math.Round(_impedanceStandard / DivideConst.IMPEDANCE, RoundPlace.IMPEDANCE); }
            set { _impedanceStandard = toRaw(value * DivideConst.IMPEDANCE, 0xFFFFFF); }
        }

        /// <summary> Warning limit, percent of the standard (120 = 20 % over it). </summary>
        public double ImpedanceWarning
        {
            get { return _impedanceWarning; }
            set { _impedanceWarning = (byte)toRaw(value, 0xFF); }
        }

        /// <summary> Fail limit, percent of the standard (150 = 50 % over it). </summary>
        public double ImpedanceFail
        {
            get { return _impedanceFail; }
            set { _impedanceFail = (byte)toRaw(value, 0xFF); }
        }

        /// <summary> Upper cell voltage limit (V). </summary>
        public double OverVoltage
        {
            get { return Math.Round(_overVoltage / DivideConst.VOLT, RoundPlace.VOLT); }
            set { _overVoltage = (UInt16)toRaw(value * DivideConst.VOLT, 0xFFFF); }
        }

        /// <summary> Lower cell voltage limit (V). </summary>
        public double UnderVoltage
        {
            get { return Math.Round(_underVoltage / DivideConst.VOLT, RoundPlace.VOLT); }
            set { _underVoltage = (UInt16)toRaw(value * DivideConst.VOLT, 0xFFFF); }
        }

        /// <summary> Upper temperature limit (degrees C). </summary>
        public double Temperature
        {
            get { return Math.Round(_temperature / DivideConst.TEMP + DiffConst.TEMP, RoundPlace.TEMP); }
            set { _temperature = (byte)toRaw((value - DiffConst.TEMP) * DivideConst.TEMP, 0xFF); }
        }

        private static int toRaw(double scaled, int max)
        {
            double raw = Math.Round(scaled, MidpointRounding.AwayFromZero);
            if (raw < 0) return 0;
            if (raw > max) return max;
            return (int)raw;
        }
    }
}
