using System;
using System.Linq;


namespace NorbeMex._2008.core.constants
{
    /// <summary>
    /// TestButtonMainWindow의 좌표 테이블의 숫자 필드들에 실수나 숫자만 입력할 수 있도록 키버튼 체크
    /// </summary>
    public struct KeyChecker
    {
        /// <summary> 소수점 문자 </summary>
        public static readonly char POINT_CHAR = '.';
        /// <summary> 백 스페이스 문자 </summary>
        public static readonly char BACK_CHAR = '\b';

        /// <summary> 정수 문자형식으로 만든 배열 </summary>
        public static readonly char[] INTEGER_FORMAT = { KeyChecker.BACK_CHAR, '1', '2', '3', '4', '5', '6', '7', '8', '9', '0' };

        /// <summary> 실수 체크 </summary>
        public static bool isFloatKey(char keyChar, string text)
        {

            // 백스페이스: \b,0, 1,2,3,4,5,6,7,8,9
            // 소수점: . 포함 : 단 한번만 포함 가능
            if (false == INTEGER_FORMAT.Contains(keyChar) && KeyChecker.POINT_CHAR != keyChar)
                return false;

            // 소수점 .이 들어가 있으면 . 한번만 입력 가능 
            if (text.Contains(KeyChecker.POINT_CHAR) && KeyChecker.POINT_CHAR == keyChar)
                return false;

            return true;
        }

        /// <summary> 실수 소수점 자릿수 규정 체크 </summary>
        public static bool ableFloatLength(string text, int selectStart, int round)
        {
            // 1. 소수점이 아직 들어가 있지 않다 -> 쓰기 가능이다
            if (false == text.Contains(KeyChecker.POINT_CHAR))
            {
                return true;
            }

            // 2. 소수점이 현재 포지션보다 오른쪽에 들어가 있다 -> 쓰기 가능이다
            int pointIndex = text.LastIndexOf(KeyChecker.POINT_CHAR);
            // A caret at or left of the point edits the integer part, which has no length limit.
            if (selectStart <= pointIndex)
            {
                return true;
            }

            // 3. 소수점 이하 자릿수가 규정 자릿수 미만이면 -> 쓰기 가능이다   
            if (text.Length - pointIndex <= round)
                return true;

            return false;
        }

        /// <summary> 정수만 가능한지 체크 </summary>
        public static bool isIntegerKey(char keyChar)
        {
            // 백 스페이스 포함, 정수키 문자 아니면 무효
            if (false == INTEGER_FORMAT.Contains(keyChar))
                return false;

            return true;
        }
    }
}
