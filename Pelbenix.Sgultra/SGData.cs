using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace Pelbenix.Sgultra
{
    /// <summary>
    /// SG ULtra Density 기기로부터 받은 데이터를 표현한다
    /// 엑셀로 타입은 Type-1 라고 하며
    /// STX +  + EOT 의 76 바이트 데이터
    /// </summary>
    public class SGData
    {
        static readonly CultureInfo ci = CultureInfo.InvariantCulture;

        private char _Id;
        /// <summary>
        /// ID 는 데이터를 구분할 아이디
        /// </summary>
        public char Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        private int _no;
        public int No
        {
            get { return _no; }
            set { _no = value; }
        }

        private int _cellNo;
        public int CellNo
        {
            get { return _cellNo; }
            set { _cellNo = value; }
        }

        private DateTime _dateTime;
        /// <summary>
        /// 데이터 수신 날짜
        /// </summary>
        public DateTime DateTime
        {
            get { return _dateTime; }
            set { _dateTime = value; }
        }

        private double _data;
        /// <summary>
        /// Density 데이터
        /// </summary>
        public double Data
        {
            get { return _data; }
            set { _data = value; }
        }

        private string _unit;
        /// <summary>
        /// 측정 밀도의 단위
        /// absu : absolute units; 단위가 없음
        /// 이 시스템에서는 불필요한 사항임
        /// </summary>
        public string Unit
        {
            get { return _unit; }
            set { _unit = value; }
        }

        private double _temperature;
        /// <summary>
        /// 측정 당시의 온도
        /// </summary>
        public double Temperature
        {
            get { return _temperature; }
            set { _temperature = value; }
        }

        private string _tempUnit;
        /// <summary>
        /// 측정 온도의 단위
        /// 화씨(F)와 섭씨(C)가 있다
        /// </summary>
        public string TempUnit
        {
            get { return _tempUnit; }
            set { _tempUnit = value; }
        }

        /// <summary>
        /// SGData 생성자
        /// </summary>
        public SGData()
        {
        }

        /// <summary>
        /// 데이터를 한꺼번에 생성한다.
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="no">no</param>
        /// <param name="data">data</param>
        /// <param name="unit">unit</param>
        /// <param name="temp">temp</param>
        /// <param name="tempUnit">tempUnit</param>
        /// <param name="dateTime">dateTime</param>
        public SGData(char id, int no, double data, string unit,
                      double temp, string tempUnit, DateTime dateTime)
        {
            _Id = id;
            No = no;
            _data = data;
            _unit = unit;
            _temperature = temp;
            _tempUnit = tempUnit;
            _dateTime = dateTime;
        }

        /// <summary>
        /// 문자열로 로깅하기 위해 오버라이딩
        /// </summary>
        /// <returns>데이터 포함 정보</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(_Id).Append(", ");
            sb.Append(_no).Append(", ");
            sb.Append(_data).Append(", ");
            sb.Append(_unit).Append(", ");
            sb.Append(_temperature).Append(", ");
            sb.Append(_tempUnit).Append(", ");
            sb.Append(_dateTime);
            return sb.ToString();
        }

        public string ToStringWithCellNo()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(_Id).Append(", ");
            sb.Append(_no).Append(", ");
            sb.Append(_cellNo).Append(", ");
            sb.Append(_data).Append(", ");
            sb.Append(_unit).Append(", ");
            sb.Append(_temperature).Append(", ");
            sb.Append(_tempUnit).Append(", ");
            sb.Append(_dateTime);
            return sb.ToString();
        }

        /// <summary>
        /// 데이터를 STX + ... + EOT 데이터를 파싱한다.
        /// </summary>
        /// <param name="stream">76바이트 크기의 STX + ... + EOT</param>
        internal void Desirialize(Stream stream)
        {
            // 2.2.1 - 문서의 Data Char Table 참조
            // 76 바이트를 정해진 규칙에 따라 바이트 데이터 타입으로 역렬화한다

            byte stx = (byte)stream.ReadByte();
            // The byte order is fixed: STX, ID, separator, 4-digit No, 3 reserved, 16-char date,
            // value fields, 20 reserved, CR LF EOT.
            if (stx != 0x02)
            {
                throw new InvaildSGDataException("head must be 0x02 not "
                     + stx.ToString("X2", ci));
            }
            _Id = (Char)stream.ReadByte();
            stream.ReadByte(); // skip ";"
            // Four ASCII digits, for example "0012" gives 12.
            _no = GetInt(stream, 4);
            reserved(stream, 3);
            _dateTime = GetDateTime(stream);
            stream.ReadByte(); // skip ""
            // Seven ASCII characters parsed with the invariant culture, for example "1.02340"
            // gives 1.0234.
            _data = readDouble(stream, 7);
            stream.ReadByte();
            _unit = readString(stream, 10);
            stream.ReadByte();
            _temperature = (double)readDouble(stream, 5);
            stream.ReadByte();
            // The device sends only the letter, so the degree sign is added here; for example 'C'
            // becomes "°C".
            string s = Convert.ToString((char)stream.ReadByte(), ci);
            _tempUnit = "°" + s;
            reserved(stream, 20);

            byte cr = (byte)stream.ReadByte();
            if (cr != 0x0D)
            {
                throw new InvaildSGDataException("CR must be 0x0D not "
                    + cr.ToString("X2", ci));
            }

            byte lf = (byte)stream.ReadByte();
            if (lf != 0x0A)
            {
                throw new InvaildSGDataException("LF must be 0x0A not "
                    + lf.ToString("X2", ci));
            }

            byte eot = (byte)stream.ReadByte();
            if (eot != 0x04)
            {
                throw new InvaildSGDataException("EOT must be 0x04 not "
                    + eot.ToString("X2", ci));
            }
        }


        /// <summary>
        /// 데이터를 한줄(Y2K:+CR+LF CSV format)을 파싱한다.
        /// </summary>
        /// <param name="csv">CSV format</param>
        internal void DesirializeMax(string csv)
        {
            // Y2K (Max/Pro) 데이터 파싱
            string[] row = csv.Split(new char[] { ',' });
            // A row with more than 13 fields is skipped without error and leaves this object at
            // its defaults, which the caller still stores.
            if (row.Length > 13) return;
            // Column 13 holds the ID; an empty cell becomes '_' so such readings still group
            // together.
            _Id = string.IsNullOrEmpty(row[12].Trim()) ? '_' : row[12].Trim()[0]; // ID(13)
            _no = Convert.ToInt32(row[0], ci);
            _dateTime = GetMaxDateTime(row[1].Trim(), row[2].Trim());
            _data = Convert.ToDouble(row[4], ci);
            _unit = row[5].Trim();
            _temperature = Convert.ToDouble(row[10], ci);
            _tempUnit = GetMaxTempUnit(row[11].Trim());
        }

        // 데이터를 읽어 string 으로 리턴한다.
        static string readString(Stream stream, int size)
        {
            byte[] buf = new byte[size];
            // A short read is not checked; missing bytes stay zero and make the following parse
            // fail.
            stream.Read(buf, 0, size);
            return Encoding.ASCII.GetString(buf);
        }

        // 데이터를 읽어 double 로 리턴한다.
        static double readDouble(Stream stream, int size)
        {
            byte[] buf = new byte[size];
            stream.Read(buf, 0, size);
            return Convert.ToDouble(Encoding.ASCII.GetString(buf), ci);
        }

        // 데이터를 읽어 DateTime 값으로 리턴한다.
        static DateTime GetDateTime(Stream stream)
        {
            byte[] buf = new byte[16];
            stream.Read(buf, 0, 16);
            return DateTime.ParseExact(Encoding.ASCII.GetString(buf),
                "yyyy/MM/dd HH:mm", ci);
        }

        // 데이터를 읽어 버린다.
        static void reserved(Stream stream, int size)
        {
            byte[] buf = new byte[size];
            stream.Read(buf, 0, size);
        }


        static int GetInt(Stream stream, int size)
        {
            byte[] buf = new byte[size];
            stream.Read(buf, 0, size);
            return Convert.ToInt32(Encoding.ASCII.GetString(buf), ci);
        }

        private static string GetMaxTempUnit(string tempUnit)
        {
            if (string.IsNullOrEmpty(tempUnit)) return "";
            // Any unit text with a C is Celsius; everything else that is not empty is taken as
            // Fahrenheit.
            if (tempUnit.Contains("C")) return "°C";
            return "°F";
        }

        private static DateTime GetMaxDateTime(string date, string time)
        {
            // Dates come as day.month.two-digit year; for example "05.03.14" with "09:30" becomes
            // 2014/03/05 09:30.
            string[] t = date.Split(new char[] { '.' });
            string s = string.Format(ci, "20{0}/{1}/{2} {3}", t[2], t[1], t[0], time);
            DateTime dt = DateTime.ParseExact(s, "yyyy/MM/dd HH:mm", ci);
            return dt;
        }
    }
}
