using System;
using System.IO;
using NorbeMex._2008.core.constants;
using NorbeMex._2008.core.constants.ibex3000;

namespace Ibex.core.data
{
    /// <summary>
    /// One cell reading, 6 bytes, little-endian: impedance 3 bytes, voltage 2 bytes, temperature
    /// 1 byte. A field with all bits set (0xFFFFFF, 0xFFFF, 0xFF) holds no reading; it then decodes
    /// to the EmptyValue of NorbeMex._2008.core ConstValue.
    /// </summary>
    public class CellData : IIBEXData
    {
        public static readonly int SIZE = 6;
        private static readonly int EMPTY_IMPEDANCE = 0xFFFFFF;
        private static readonly UInt16 EMPTY_VOLT = 0xFFFF;
        private static readonly byte EMPTY_TEMP = 0xFF;

        private int _impedance = EMPTY_IMPEDANCE;
        private UInt16 _voltage = EMPTY_VOLT;
        private byte _temperature = EMPTY_TEMP;

        public void buildBySelf(ByteArray ba)
        {
            _impedance = LittleEndian.ToInt32(ba.nextArr(3));
            _voltage = LittleEndian.ToUint16(ba.nextArr(2));
            _temperature = ba.next();
        }

        public void Export(MemoryStream mem)
        {
            mem.Write(LittleEndian.GetBytes(_impedance, 3), 0, 3);
            mem.Write(LittleEndian.GetBytes(_voltage), 0, 2);
            mem.WriteByte(_temperature);
        }

        public bool hasDatas()
        {
            return hasImped() || hasVolt() || hastemp();
        }

        public bool hasImped()
        {
            return _impedance != EMPTY_IMPEDANCE;
        }

        public bool hasVolt()
        {
            return _voltage != EMPTY_VOLT;
        }

        public bool hastemp()
        {
            return _temperature != EMPTY_TEMP;
        }

        /// <summary>
        /// Internal resistance (mOhm): the raw value counts 0.1 micro-ohm steps.
        /// </summary>
        public double ImpedanceValue
        {
            get { return Math.Round(_impedance / DivideConst.IMPEDANCE, RoundPlace.IMPEDANCE); }
        }

        /// <summary>
        /// The same raw reading as a connection resistance (micro-ohm).
        /// </summary>
        public double ConnectionImedanceValue
        {
            get { return Math.Round(_impedance / DivideConst.CONNECTION, RoundPlace.CONNECTION); }
        }

        /// <summary> Cell voltage (V). </summary>
        public double VoltageValue
        {
            get { return Math.Round(_voltage / DivideConst.VOLT, RoundPlace.VOLT); }
        }

        /// <summary> Temperature (degrees C): half-degree steps from -20. </summary>
        public double TemperatureValue
        {
            get { return Math.Round(_temperature / DivideConst.TEMP + DiffConst.TEMP, RoundPlace.TEMP); }
        }
    }
}
