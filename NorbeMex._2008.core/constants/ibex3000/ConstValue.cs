using System;

namespace NorbeMex._2008.core.constants.ibex3000
{
    /// <summary>
    /// 기기의 상수
    /// </summary>

    public struct ConstValue
    {
        /// <summary> MAX 저항 상수 </summary>
        public static readonly double IMPED_OVERFLOW = 1677;
    }

    /// <summary>
    /// 분해 계산을 하기 위한 상수
    /// </summary>
    public struct DivideConst
    {
        /// <summary> 접촉저항값 </summary>
        public static readonly double CONNECTION = 10;

        /// <summary> 절연저항값 </summary>
        public static readonly double IMPEDANCE = 10000;

        /// <summary> 전압측정값 표준 범위 </summary>
        public static readonly double VOLT = 1000;

        /// <summary> 온도 표준 범위 </summary>
        public static readonly double TEMP = 2;
    }

    /// <summary>
    /// 차이 값 설정
    /// </summary>
    public struct DiffConst
    {
        /// <summary> 온도 (섭씨) 기본값 </summary>
        public static readonly int TEMP = -20;
    }

    /// <summary>
    /// 공백시 계산값
    /// </summary>
    public struct EmptyValue
    {
        /// <summary> 저항값 Overflow </summary>
        public static readonly double IMPEDANCE;

        /// <summary> 전압측정값 표준 범위 </summary>
        public static readonly double VOLT;

        /// <summary> 온도 표준 범위 </summary>
        public static readonly double TEMP;

        /// <summary>
        /// These are the values shown when the raw field is at its maximum. Each is divided by the
        /// same scale and rounded to the same places as a real reading.
        /// </summary>
        static EmptyValue()
        {
            // 16777215 / 10000 = 1677.7215, which rounds to 1677.722.
            IMPEDANCE = Math.Round(0xFFFFFF / DivideConst.IMPEDANCE, RoundPlace.IMPEDANCE);
            // Math.Round here uses the default to-even midpoint rule, unlike TempMath.
            VOLT = Math.Round(0xFFFF / DivideConst.VOLT, RoundPlace.VOLT);
            // 255 / 2 = 127.5, and 127.5 + (-20) = 107.5.
            TEMP = Math.Round((255d / DivideConst.TEMP) + DiffConst.TEMP, RoundPlace.TEMP);
        }
    }
}
