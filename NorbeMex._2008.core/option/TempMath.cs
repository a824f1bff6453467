using System;

namespace NorbeMex._2008.core.option
{
    /// <summary>
    /// 온도 계산기
    /// </summary>
    public class TempMath
    {
        /// <summary>
        /// 섭씨 --> 화씨 - 소수점 1째 자리 기준
        /// </summary>
        public static double ToFahrenheit(double c)
        {
            // The Celsius input is rounded first, so the result matches the displayed Celsius
            // value. For example, 36.6 becomes 97.88, which is shown as 97.9.
            c = Math.Round(c, NorbeMex._2008.core.constants.RoundPlace.TEMP, MidpointRounding.AwayFromZero);
            double result = c * (9.0 / 5.0) + 32.0;
            result = Math.Round(result, NorbeMex._2008.core.constants.RoundPlace.TEMP, MidpointRounding.AwayFromZero);
            return result;
        }

        /// <summary>
        /// 화씨 --> 섭씨 - 소수점 1째 자리 기준
        /// </summary>
        public static double ToCentigrade(double f)
        {
            // The Fahrenheit input is not pre-rounded, unlike in ToFahrenheit. For example, 97.9
            // becomes 36.61, which is shown as 36.6.
            double result = (f - 32.0) / (9.0 / 5.0);
            result = Math.Round(result, NorbeMex._2008.core.constants.RoundPlace.TEMP, MidpointRounding.AwayFromZero);
            return result;
        }
    }
}
