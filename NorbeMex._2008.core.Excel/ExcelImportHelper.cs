/*
 * Opens an Excel workbook through COM interop, decides whether it is a cell-resistance or a
 * connection-resistance measurement file, and reads its header-level facts. OpenExcel opens the
 * file, and GetExcelType checks the sheet count and names. makeDatasBySheet copies both sheets'
 * used ranges into the 1-based DataObjects and InfoObjects arrays. The Check methods then compare
 * fixed cells with the static title tables and throw NoMatchEqualException at the first mismatch.
 * Along the way they fill SiteName, BankName, MeasuredDateString, TempType and MaxCellNo, and each
 * rejection leaves its reason in LastErrMsg. The workbook is closed before OpenExcel returns,
 * while the Excel application object lives until Dispose.
 */
using NorbeMex._2008.core.Excel.Properties;
using NorbeMex._2008.core.option;
using System;
using System.Text;

namespace NorbeMex._2008.core.Excel
{
    using Excel = Microsoft.Office.Interop.Excel;

    /// <summary>
    /// エクセルファイル操作のアクセスヘルパークラスです。
    /// </summary>
    public class ExcelImportHelper : IExcelImportHelper, IDisposable
    {
        #region static member

        #region rowなどは下記
        //1  2     3     4   5   6      7      8      9  
        //日付 サイト 電池 No. 電圧 内部抵抗 オーム値 温度 判定　
        protected static String[,] resistanceDataTitles = new String[,]
            {
                {
                    Resources.StringTitleDate,
                    Resources.StringTitleSite,
                    Resources.StringTitleBank,
                    Resources.StringtitleCell,
                    Resources.StringTitleVoltage + Resources.StringSignVolt,
                    Resources.StringTitleResistance + Resources.StringSignResistance,
                    Resources.StringTitleOhms + Resources.StringSignOhms,
                    Resources.StringTitleTemp,
                    Resources.StringTitleStatus
                }
            };

        /// <summary>
        /// Info-sheet title tables are one column wide, while the data title tables above are one
        /// row wide. Table row k holds the text expected in column A, row k+1, of the Info sheet;
        /// for example entry [2,0] is compared with cell A3. Titles with units are the title
        /// resource joined directly to the unit-sign resource, so the cell must hold both in that
        /// order.
        /// </summary>
        protected static String[,] resistanceBankInfoTitles = new String[,]
            {
                { Resources.StringTitleSiteName },
                { Resources.StringTitleBankName },
                { Resources.StringTitleMeasurementDate },
                { Resources.StringTitleStandardR + Resources.StringSignResistance },
                { Resources.StringTitleWarn + Resources.StringSignOhms },
                { Resources.StringTitleFail + Resources.StringSignOhms },
                { Resources.StringTitleVoltOver + Resources.StringSignVolt },
                { Resources.StringTitleVoltUnder + Resources.StringSignVolt },
                { Resources.StringTitleTempOver },
                { Resources.StringTitlePlace },
                { Resources.StringTitleMaker },
                { Resources.StringTitleModel },
                { Resources.StringTitleCapacity },
                { Resources.StringTitleOutputR + Resources.StringSignResistance },
                { Resources.StringTitleMemo }
            };


        //1    2    3    4    5    6
        //日付 site 電池 Nn-NN 結果Ωφ 結果Ω
        protected static String[,] connectionDataTitles = new String[,]
            {
                {
                    Resources.StringTitleDate,
                    Resources.StringTitleSite,
                    Resources.StringTitleBank,
                    Resources.StringTitleConnection,
                    Resources.StringTitleConnectionResistance + Resources.StringSignConnection,
                    Resources.StringTitleConnectionResistance + Resources.StringSignOhms
                }
            };


        /// <summary>
        /// Same layout as the resistance info table but with nine rows, compared with A1 to A9 of
        /// the Info sheet by CheckConnectionBankInfomation.
        /// </summary>
        protected static String[,] connectionBankInfoTitles = new String[,]
            {
                { Resources.StringTitleSiteName },
                { Resources.StringTitleBankName },
                { Resources.StringTitleMeasurementDate },
                { Resources.StringTitleAvgConnection + Resources.StringSignConnection },
                { Resources.StringTitlePlace },
                { Resources.StringTitleMaker },
                { Resources.StringTitleModel },
                { Resources.StringTitleCapacity },
                { Resources.StringTitleMemo }
            };

        #endregion

        #endregion

        #region private member
        /// <summary>
        /// Written whenever a file is rejected and never cleared in this class, so after a
        /// successful OpenExcel it can still hold an earlier message.
        /// </summary>
        private string _lastErrMsg;
        public String LastErrMsg
        {
            get { return _lastErrMsg; }
            protected set { _lastErrMsg = value; }
        }

        private Excel.Application _excelApp;
        /// <summary>
        /// Creates the Excel application on first access and reuses it for every later file; only
        /// Dispose releases it, and nothing in this class makes it quit.
        /// </summary>
        protected Excel.Application ExcelApp
        {
            get
            {
                if (_excelApp == null)
                {
                    _excelApp = new Excel.ApplicationClass();
                }

                return _excelApp;
            }
        }
        /// <summary>
        /// Set only while OpenExcel runs; its finally block closes and releases the workbook, and
        /// Dispose does the same if one is still held.
        /// </summary>
        private Excel.Workbook _workbook;
        /// <summary>
        /// Values of the first sheet's used range, indexed from 1 in both dimensions as Excel
        /// returns them; row 1 is the header row that the data title tables are checked against.
        /// </summary>
        private object[,] _dataObjects;
        public object[,] DataObjects
        {
            get { return _dataObjects; }
            protected set { _dataObjects = value; }
        }
        /// <summary>
        /// Values of the second sheet's used range, 1-based; column 1 holds the titles and column 2
        /// the values read into SiteName, BankName and MeasuredDateString.
        /// </summary>
        private object[,] _InfoObjects;
        public object[,] InfoObjects
        {
            get { return _InfoObjects; }
            protected set { _InfoObjects = value; }
        }

        private String _siteName;
        public String SiteName
        {
            get
            {
                return _siteName;
            }
            protected set
            {
                _siteName = value;
            }
        }
        private String _bankName;
        public String BankName
        {
            get
            {
                return _bankName;
            }
            protected set
            {
                _bankName = value;
            }
        }

        private String _measuredDateString;
        public String MeasuredDateString
        {
            get
            {
                return _measuredDateString;
            }
            protected set
            {
                _measuredDateString = value;
            }
        }

        /// <summary>
        /// Display label for the detected type; NONE or any other value gives an empty string.
        /// </summary>
        public String ExcelTypeString
        {
            get
            {
                switch (_excelType)
                {
                    case ExcelType.RESISTANCE:
                        return String.Format("Cell Resistance");
                    case ExcelType.CONNECTION:
                        return String.Format("Connection Resistance");
                    default:
                        return "";
                }
            }
        }

        private ExcelType _excelType;
        public ExcelType ExcelType
        {
            get { return _excelType; }
            protected set { _excelType = value; }
        }
        /// <summary>
        /// Largest cell number found in column 4 of resistance data rows. OpenExcel only raises it
        /// and never resets it, and the setter is public, so after a file it holds the maximum of
        /// that file's numbers and whatever value it had before.
        /// </summary>
        private int _maxCellNo;
        public int MaxCellNo
        {
            get { return _maxCellNo; }
            set { _maxCellNo = value; }
        }

        /// <summary>
        /// Set from the temperature title suffix by AreEqualTempString. For resistance files the
        /// Info check runs before the data header check, so the data sheet's header decides the
        /// final value.
        /// </summary>
        private CommonOption.TEMPTYPE _tempType;
        public CommonOption.TEMPTYPE TempType
        {
            get { return _tempType; }
            protected set { _tempType = value; }
        }

        #endregion

        #region constructor

        /// <summary>
        /// The finalizer passes false, which only marks the object disposed; the COM objects are
        /// released only by an explicit Dispose call.
        /// </summary>
        ~ExcelImportHelper()
        {
            Dispose(false);
        }

        #endregion

        #region method

        /// <summary>
        /// エクセルファイルを解析します。
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns>解析成功の場合は<c>true</c>中止した場合は<c>false</c>。</returns>
        public bool OpenExcel(String filePath)
        {
            if (ExcelApp == null)
            {
                this.LastErrMsg = Resources.StringNotFoundExcel;
                return false;
            }

            // The finally block also runs when Open or a check throws, for example on a
            // non-numeric cell number. It closes the workbook without saving and releases its COM
            // reference, and the exception still propagates out of OpenExcel.
            try
            {
                _workbook = ExcelApp.Workbooks.Open(filePath);

                this.ExcelType = GetExcelType();

            }
            finally
            {
                if (_workbook != null)
                {
                    _workbook.Close(false, _workbook.FullName, null);
                    if (System.Runtime.InteropServices.Marshal.IsComObject(_workbook)) System.Runtime.InteropServices.Marshal.ReleaseComObject(_workbook);
                    _workbook = null;
                }
            }

            //対象ファイルの場合にtrueを返します。
            bool result = false;
            // RESISTANCE and CONNECTION count as success; NONE means GetExcelType or a Check
            // method has already written the reason into LastErrMsg.
            switch (this.ExcelType)
            {
                case ExcelType.RESISTANCE:
                    result = true;
                    break;
                case ExcelType.CONNECTION:
                    result = true;
                    break;
                case ExcelType.NONE:
                    result = false;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Sheets are indexed from 1. The first sheet must be the data or connections sheet and the
        /// second the Info sheet, which is why the variable named sheet2 holds sheets[1] and sheet1
        /// holds sheets[2].
        /// </summary>
        private ExcelType GetExcelType()
        {
            Excel.Sheets sheets = _workbook.Worksheets;

            //二つしかない
            if (sheets.Count != 2)
            {
                this.LastErrMsg = Resources.StringDiffNumOfSheet;
                return ExcelType.NONE;
            }
            //二つのシートを取得し
            Excel.Worksheet sheet2 = (Excel.Worksheet)sheets[1];
            Excel.Worksheet sheet1 = (Excel.Worksheet)sheets[2];

            //インフォじゃない場合はエラー
            //エクセルでよくやってる二つめのファイルがデータの場合に対処
            if (!sheet1.Name.Equals(Resources.StringSheetInfo))
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(Resources.StringSecondSheetName).Append(" '");
                sb.Append(Resources.StringSheetInfo).Append("' ");
                sb.Append(Resources.StringMustBe);
                this.LastErrMsg = sb.ToString();

                return ExcelType.NONE;
            }

            //シートが先の二つ以外の場合はエラー
            if (!(sheet2.Name.Equals(Resources.StringSheetDatas)
                    || sheet2.Name.Equals(Resources.StringSheetConnections)))
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(Resources.StringFirsrtSheetName).Append(" '");
                sb.Append(Resources.StringSheetDatas).Append("' ");
                sb.Append(Resources.StringOr).Append(" '");
                sb.Append(Resources.StringSheetConnections).Append("' ");
                sb.Append(Resources.StringMustBe);
                this.LastErrMsg = sb.ToString();

                return ExcelType.NONE;
            }

            // Both branches load the arrays the same way and differ only in the title tables used
            // to validate them. The Info sheet is checked first, so its error is the one reported
            // when both sheets are wrong.
            if ((sheet2.Name.Equals(Resources.StringSheetDatas)))
            {
                //詳細値のobjectを配列に取得する。
                makeDatasBySheet(sheets);

                //抵抗値ファイルとして対象シートの形を確認
                try
                {
                    CheckResistanceBankInfomation();
                    CheckResistanceValues();
                }
                catch (NoMatchEqualException)
                {
                    // The Check method has already written LastErrMsg with the sheet name before
                    // rethrowing, so only the type is returned here.
                    return ExcelType.NONE;
                }

                return ExcelType.RESISTANCE;
            }

            if ((sheet2.Name.Equals(Resources.StringSheetConnections)))
            {
                //詳細値のobjectを配列に取得する。
                makeDatasBySheet(sheets);

                //抵抗値ファイルとして対象シートの形を確認
                try
                {
                    CheckConnectionBankInfomation();
                    CheckConnectionValues();
                }
                catch (NoMatchEqualException)
                {
                    return ExcelType.NONE;
                }

                return ExcelType.CONNECTION;
            }

            return ExcelType.NONE;
        }

        private void CheckResistanceBankInfomation()
        {
            int infoRowCount = InfoObjects.GetLength(0);
            try
            {
                // Rows 1 to 15 of column A must match the fifteen titles in order. Row 9, the
                // temperature-over title, must also end in the C or F sign, and it sets TempType.
                AreEqualString(resistanceBankInfoTitles, InfoObjects, 1, 1);
                AreEqualString(resistanceBankInfoTitles, InfoObjects, 2, 1);
                AreEqualString(resistanceBankInfoTitles, InfoObjects, 3, 1);
                AreEqualString(resistanceBankInfoTitles, InfoObjects, 4, 1);
                AreEqualString(resistanceBankInfoTitles, InfoObjects, 5, 1);
                AreEqualString(resistanceBankInfoTitles, InfoObjects, 6, 1);
                AreEqualString(resistanceBankInfoTitles, InfoObjects, 7, 1);
                AreEqualString(resistanceBankInfoTitles, InfoObjects, 8, 1);
                AreEqualTempString(resistanceBankInfoTitles, InfoObjects, 9, 1);
                AreEqualString(resistanceBankInfoTitles, InfoObjects, 10, 1);
                AreEqualString(resistanceBankInfoTitles, InfoObjects, 11, 1);
                AreEqualString(resistanceBankInfoTitles, InfoObjects, 12, 1);
                AreEqualString(resistanceBankInfoTitles, InfoObjects, 13, 1);
                AreEqualString(resistanceBankInfoTitles, InfoObjects, 14, 1);
                AreEqualString(resistanceBankInfoTitles, InfoObjects, 15, 1);
            }
            catch (NoMatchEqualException e)
            {
                // Prefixes the exception's row and column message with the sheet name, then
                // rethrows the same exception so that GetExcelType returns NONE.
                this.LastErrMsg = String.Format("{0} '{1}' {2}", Resources.StringWorkSheet, Resources.StringSheetInfo, e.Message);
                throw;
            }

            // Column 2 of Info rows 1 and 2 holds the site and bank names, which are stored
            // trimmed of surrounding spaces.
            this.SiteName = InfoObjects[1, 2].ToString().Trim();
            this.BankName = InfoObjects[2, 2].ToString().Trim();

            try
            {
                // Convert.ToDateTime accepts a DateTime from a date-formatted cell or a parsable
                // string. A value it cannot convert leaves MeasuredDateString empty instead of
                // rejecting the file.
                DateTime dt = Convert.ToDateTime(InfoObjects[3, 2]);
                this.MeasuredDateString = dt.ToShortDateString();
            }
            catch (Exception)
            {
                this.MeasuredDateString = "";
            }
        }
        private void CheckResistanceValues()
        {
            int rowCount = DataObjects.GetLength(0);

            try
            {
                // Header row 1 of the data sheet must match columns 1 to 7 exactly and column 8
                // with a temperature suffix; the ninth title, the status column, is not compared.
                AreEqualString(resistanceDataTitles, DataObjects, 1, 1);
                AreEqualString(resistanceDataTitles, DataObjects, 1, 2);
                AreEqualString(resistanceDataTitles, DataObjects, 1, 3);
                AreEqualString(resistanceDataTitles, DataObjects, 1, 4);
                AreEqualString(resistanceDataTitles, DataObjects, 1, 5);
                AreEqualString(resistanceDataTitles, DataObjects, 1, 6);
                AreEqualString(resistanceDataTitles, DataObjects, 1, 7);
                AreEqualTempString(resistanceDataTitles, DataObjects, 1, 8);

                // Data rows run from row 2 to the used range's last row. Convert.ToInt32 turns an
                // empty cell into 0, and text that is not a number throws an exception the catch
                // below does not handle. For example, cell numbers 1, 12 and 7 raise MaxCellNo
                // from 0 to 12.
                for (int i = 2; i <= rowCount; i++)
                {
                    int mv = Convert.ToInt32(DataObjects[i, 4]);
                    if (mv > this._maxCellNo)
                    {
                        this._maxCellNo = mv;
                    }
                }
            }
            catch (NoMatchEqualException e)
            {
                this.LastErrMsg = String.Format("{0} '{1}' {2}", Resources.StringWorkSheet, Resources.StringSheetDatas, e.Message);
                throw;
            }
        }

        private void CheckConnectionBankInfomation()
        {
            int infoRowCount = InfoObjects.GetLength(0);
            try
            {
                // Nine Info titles in column A, rows 1 to 9. Unlike the resistance layout, none of
                // them carries a temperature suffix, so TempType is not changed for connection
                // files.
                AreEqualString(connectionBankInfoTitles, InfoObjects, 1, 1);
                AreEqualString(connectionBankInfoTitles, InfoObjects, 2, 1);
                AreEqualString(connectionBankInfoTitles, InfoObjects, 3, 1);
                AreEqualString(connectionBankInfoTitles, InfoObjects, 4, 1);
                AreEqualString(connectionBankInfoTitles, InfoObjects, 5, 1);
                AreEqualString(connectionBankInfoTitles, InfoObjects, 6, 1);
                AreEqualString(connectionBankInfoTitles, InfoObjects, 7, 1);
                AreEqualString(connectionBankInfoTitles, InfoObjects, 8, 1);
                AreEqualString(connectionBankInfoTitles, InfoObjects, 9, 1);

                // Site, bank and measurement date come from column 2 of Info rows 1 to 3, in the
                // same way as for resistance files.
                this.SiteName = InfoObjects[1, 2].ToString().Trim();
                this.BankName = InfoObjects[2, 2].ToString().Trim();

                try
                {
                    DateTime dt = Convert.ToDateTime(InfoObjects[3, 2]);
                    this.MeasuredDateString = dt.ToShortDateString();
                }
                catch (Exception)
                {
                    this.MeasuredDateString = "";
                }
            }
            catch (NoMatchEqualException e)
            {
                this.LastErrMsg = String.Format("{0} '{1}' {2}", Resources.StringWorkSheet, Resources.StringSheetInfo, e.Message);
                throw;
            }

            this.SiteName = InfoObjects[1, 2].ToString().Trim();
            this.BankName = InfoObjects[2, 2].ToString().Trim();

            try
            {
                DateTime dt = Convert.ToDateTime(InfoObjects[3, 2]);
                this.MeasuredDateString = dt.ToShortDateString();
            }
            catch (Exception)
            {
                this.MeasuredDateString = "";
            }
        }
        private void CheckConnectionValues()
        {
            // Only the six header cells are compared and no data rows are read, so MaxCellNo is
            // not changed for connection files.
            int rowCount = DataObjects.GetLength(0);

            try
            {
                AreEqualString(connectionDataTitles, DataObjects, 1, 1);
                AreEqualString(connectionDataTitles, DataObjects, 1, 2);
                AreEqualString(connectionDataTitles, DataObjects, 1, 3);
                AreEqualString(connectionDataTitles, DataObjects, 1, 4);
                AreEqualString(connectionDataTitles, DataObjects, 1, 5);
                AreEqualString(connectionDataTitles, DataObjects, 1, 6);
            }
            catch (NoMatchEqualException e)
            {
                this.LastErrMsg = String.Format("{0} '{1}' {2}", Resources.StringWorkSheet, Resources.StringSheetDatas, e.Message);
                throw;
            }
        }
        /// <summary>
        /// エクセルシートを解析し、objectの配列を生成します。
        /// </summary>
        /// <param name="sheets"></param>
        private void makeDatasBySheet(Excel.Sheets sheets)
        {
            // Sheet 1 becomes DataObjects and sheet 2 becomes InfoObjects. Indices are relative to
            // each used range's top-left cell, so the fixed row and column numbers in the checks
            // assume the content starts at A1.
            Excel.Worksheet sht1 = (Excel.Worksheet)sheets[1];
            Excel.Worksheet sht2 = (Excel.Worksheet)sheets[2];

            //詳細値のobjectを配列に取得する。
            Excel.Range infoRange = sht2.UsedRange;
            Excel.Range dataRange = sht1.UsedRange;
            InfoObjects = (Object[,])infoRange.get_Value(Excel.XlRangeValueDataType.xlRangeValueDefault);
            DataObjects = (Object[,])dataRange.get_Value(Excel.XlRangeValueDataType.xlRangeValueDefault);
        }
        private void AreEqualString(
            String[,] expectedArr, object[,] excelSheetDataArr, int row, int col)
        {

            // for内部ではindexから見るので-1する。
            int _row = row - 1;
            int _col = col - 1;

            String expectedValue = expectedArr[_row, _col];
            String actualValue = Convert.ToString(excelSheetDataArr[row, col]).Trim();

            if (!expectedValue.Equals(actualValue))
            {
                throw new NoMatchEqualException(row, col, expectedValue, actualValue);
            }
        }

        private void AreEqualTempString(
            String[,] expectedArr, object[,] excelSheetDataArr, int row, int col)
        {

            // for内部ではindexから見るので-1する。
            int _row = row - 1;
            int _col = col - 1;

            String expectedValue = expectedArr[_row, _col];
            String actualValue = Convert.ToString(excelSheetDataArr[row, col]).Trim();

            // The cell must begin with the title, compared over the title's length, and the rest
            // must equal the Celsius or Fahrenheit sign resource exactly. For a 5-character title
            // and a 7-character cell, aftStr is the last 2 characters; a cell shorter than the
            // title gives an empty aftStr.
            int result = String.Compare(expectedValue, 0, actualValue.ToString(), 0, expectedValue.Length);
            String aftStr = actualValue.Length >= expectedValue.Length ? actualValue.Substring(expectedValue.Length) : "";

            if (result != 0
                || (!aftStr.Equals(Resources.StringSignTempC) && !aftStr.Equals(Resources.StringSignTempF)))
            {
                // The exception lists both accepted texts: the title plus the C sign and the title
                // plus the F sign.
                String expected01 = expectedValue + Resources.StringSignTempC;
                String expected02 = expectedValue + Resources.StringSignTempF;
                throw new NoMatchEqualException(row, col, expected01, expected02, actualValue);
            }

            // A suffix that passed the check and is not the Fahrenheit sign must be the Celsius
            // sign.
            if (aftStr.Equals(Resources.StringSignTempF))
            {
                this.TempType = CommonOption.TEMPTYPE.FAHRENHEIT;
            }
            else
            {
                this.TempType = CommonOption.TEMPTYPE.CELSIUS;
            }
        }

        #endregion

        #region Implement IDisposable
        private bool _excelDisposed = false;

        /// <summary>
        /// Releases the workbook, if one is still held, before the application; the flag makes
        /// every later call do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (_excelDisposed)
            {
                // ディスポーズが二重に呼ばれないように
                return;
            }

            if (disposing)
            {
                if (_workbook != null)
                {
                    _workbook.Close(false, _workbook.FullName, null);
                    if (System.Runtime.InteropServices.Marshal.IsComObject(_workbook)) System.Runtime.InteropServices.Marshal.ReleaseComObject(_workbook);
                    _workbook = null;
                }

                if (_excelApp != null)
                {
                    if (System.Runtime.InteropServices.Marshal.IsComObject(_excelApp)) System.Runtime.InteropServices.Marshal.ReleaseComObject(_excelApp);
                    _excelApp = null;
                }
            }

            _excelDisposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
