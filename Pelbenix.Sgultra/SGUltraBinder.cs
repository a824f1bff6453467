/*
 * Collects density readings into a map keyed by each reading's one-character Id, from three
 * sources: framed 76-byte records on a serial port, CSV lines inside OBEX objects received over
 * IrDA, and Excel workbooks. Each parsed SGData is appended to its Id's list and raised through
 * CreatedSGData, while parse failures are reported through Error. SerialStartTransfer takes its
 * branch from SgDevice, so that must be set first, and it blocks its caller until
 * SerialStopTransfer clears the loop flags. That happens on idle cancel, on the default idle
 * timeout, on OBEX disconnect or on SerialCancelTransfer. BackupAndClear and Rallback swap whole
 * maps so that a batch of readings can be undone.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Text;
using GalveRel;
using GalveRel.OBEX;

namespace Pelbenix.Sgultra
{
    /// <summary>
    /// SGUltra PC interface C# binder
    /// </summary>
    [ToolboxItem(true)]
    public class SGUltraBinder : Component, ObexCallbackInterface
    {
        /// <summary>
        /// SG Ultra 로부터 데이터를 생성할 경우 발생
        /// </summary>
        public event EventHandler<SGDataEventArgs> CreatedSGData;

        /// <summary>
        /// 발생 예외를 처리할 핸들러
        /// </summary>
        public event EventHandler<SGExceptionEventArgs> Error;

        /// <summary>
        /// 기다릴 때 발생하는 이벤트로 Cancel 속성을 true 로 셋팅하여
        /// 취소할 수 있다. 타임아웃도 이 핸들러에서 제어함
        /// </summary>
        public event EventHandler<IdleEventArgs> SerialRecevingIdle;

        /// <summary>
        /// Invariant culture is used for formatting and numeric conversion; current culture is used
        /// only to parse Excel date text that contains month names.
        /// </summary>
        private readonly CultureInfo _ci = CultureInfo.InvariantCulture;
        private readonly CultureInfo _cci = CultureInfo.CurrentCulture;

        /// <summary>
        /// Readings are not deduplicated: the same reading read twice is stored twice in the list
        /// for its Id.
        /// </summary>
        private Dictionary<char, List<SGData>> _sgDataMap = new Dictionary<char, List<SGData>>();

        /// <summary>
        /// Defaults to SGUltra because that is the first enum member.
        /// </summary>
        private SGDevice _sgDevice;
        private bool _disposed;
        private SerialPort _serial;
        /// <summary>
        /// Holds the frame being assembled from STX to EOT; it is null whenever no frame is open,
        /// and it persists across SerialRead calls so a frame may span several port reads.
        /// </summary>
        private MemoryStream _serialMem;
        /// <summary>
        /// Not reset when a transfer starts; it is set only by SerialStopTransfer or by the OBEX
        /// error path, and its default is Cancel, the first enum member.
        /// </summary>
        private SerialResult _serialResult;

        /// <summary>
        /// Returns the live dictionary. After BackupAndClear or Rallback the field points at a
        /// different instance, so a reference a caller kept still shows the old map.
        /// </summary>
        public Dictionary<char, List<SGData>> SGDataMap
        {
            get { return _sgDataMap; }
        }

        /// <summary>
        /// string 화
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.AppendFormat(_ci, "Num of ID {0}", _sgDataMap.Count);
            foreach (var kvp in _sgDataMap)
            {
                sb.AppendFormat(_ci, "ID {0} has {1} SGDatas", kvp.Key, kvp.Value.Count);
                sb.AppendLine();
            }
            // A second pass writes each Id as a header, followed by one line per record using
            // SGData.ToString.
            foreach (KeyValuePair<char, List<SGData>> kvp in _sgDataMap)
            {
                sb.AppendLine();
                sb.Append("ID ").Append(kvp.Key);
                foreach (var item in kvp.Value)
                {
                    sb.AppendLine();
                    sb.Append(item);
                }
            }
            return sb.ToString();
        }

        #region Serial Read

        /// <summary>
        /// Both flags are cleared together by SerialStopTransfer: _serialLoop ends the SGUltra
        /// polling loop and _recvObex ends the OBEX wait loop.
        /// </summary>
        private bool _serialLoop;
        private bool _recvObex;

        private void SerialOpen(string portName)
        {
            // Closing first releases any port left over from an earlier transfer before a new
            // SerialPort is created on the same name.
            SerialClose();
            _serial = new SerialPort(portName);
            _serial.BaudRate = 9600;
            _serial.DataBits = 8;
            _serial.StopBits = StopBits.One;
            _serial.Parity = Parity.None;
            // SerialRead asks only for the bytes already counted in BytesToRead, so this timeout
            // mostly guards a stalled read; a TimeoutException there is treated as "no data".
            _serial.ReadTimeout = 1000;
            _serial.Handshake = Handshake.None;
            _serial.Open();
        }

        // port close
        public void SerialClose()
        {
            if (_serial != null)
            {
                if (_serial.IsOpen)
                {
                    _serial.Close();
                }
                _serial = null;
            }

            // Clearing this also ends an OBEX wait loop that may still be running.
            _recvObex = false;
        }

        /// <summary>
        /// 시리얼 통신을 시작한다.
        /// 장비로부터 데이터를 수신받는다.
        ///
        /// 운영체제의 자원 선점으로 데이터를 수신받지 못할 수 있다
        /// 이 경우 타임아웃값을 늘리거나 시스템 자원(블루투스 등) 을
        /// 사용하지 않아야 한다.
        /// </summary>
        /// <param name="portName">port name like COM4</param>
        /// <returns>통신 결과</returns>
        public SerialResult SerialStartTransfer(string portName)
        {
            if (_sgDevice == SGDevice.SGUltra)
            {
                try
                {
                    SerialOpen(portName);
                }
                catch (Exception e)
                {
                    return SerialOpenFailed(portName, e);
                }
                // The stopwatch measures idle time since the last successful read. It is not
                // started until data first arrives, so ElapsedMilliseconds stays 0 and the default
                // 3000 ms timeout cannot fire before the first byte.
                var sw = new System.Diagnostics.Stopwatch();
                _serialLoop = true;
                try
                {
                    while (_serialLoop)
                    {
                        if (SerialRead())
                        {
                            // Reset then Start restarts timing from zero on every read. For
                            // example, if the last bytes arrive and 3001 ms pass with no handler
                            // attached, the next idle check stops the transfer with OK.
                            if (sw.IsRunning)
                            {
                                sw.Reset();
                            }
                            sw.Start();
                        }
                        else
                        {
                            SerialReadLoopIdle(sw);
                        }

                        // The one-millisecond sleep keeps the polling loop from spinning a core at
                        // full load.
                        System.Threading.Thread.Sleep(1);  // cpu 선점 방지
                    }
                    // The port is closed here only on a normal loop exit.
                    SerialClose();
                }

                catch (IOException e)
                {
                    // 데이터가 취소
                    Console.WriteLine(e.Message);
                    // On an IOException the port reference is dropped without Close, and
                    // _serialResult keeps whatever value it last held.
                    _serial = null;
                }
                sw.Stop();
            }

            else if (_sgDevice == SGDevice.SGUltraMax)
            {
                Console.WriteLine("Obex start");

                GalveRel.IrSerialPC port;
                try
                {
                    // An IrSerialPC that cannot be created is reported like a serial port that
                    // cannot be opened.
                    port = new IrSerialPC(portName);
                }
                catch (Exception e)
                {
                    return SerialOpenFailed(portName, e);
                }
                IrStation irStation = new IrStation(port);

                _recvObex = true;

                // Passing this as the callback routes received objects to objectReceivedCallback.
                IrObex obex = new IrObex(irStation, this);

                try
                {
                    obex.RecvOBEX += new EventHandler<RecvDataEventArgs>(obex_RecvOBEX);

                    GalveRel.TTP.TtpConnection tinyTP = new GalveRel.TTP.TtpConnection(obex);

                    obex.setConnection(tinyTP);

                    // The LSAP given to TinyTP is advertised in the IAS database under the OBEX
                    // class with the IrDA:TinyTP:LsapSel attribute, which lets the device find the
                    // receive service.
                    byte lsap = irStation.getLsap();
                    irStation.registerService(lsap, tinyTP);
                    irStation.iasRegisterAttr("OBEX", "IrDA:TinyTP:LsapSel", lsap);

                    obex.Disconnect += new EventHandler(obex_Disconnect);

                    irStation.start();

                    // The flag is polled every 5 seconds, so up to 5 s can pass between a stop
                    // request and obex.Stop.
                    while (_recvObex)
                    {
                        try
                        {
                            System.Threading.Thread.Sleep(5000);
                        }
                        catch (Exception)
                        {
                        }
                    }

                    obex.Stop();
                }
                catch (Exception err)
                {
                    Console.WriteLine(err.Message);
                    // Any failure while setting up or running OBEX ends the transfer as Cancel and
                    // is passed on through Error.
                    _serialResult = SerialResult.Cancel;
                    if (Error != null)
                    {
                        Error(this, new SGExceptionEventArgs(err));
                    }
                }

                Console.WriteLine("Obex done");
            }

            return _serialResult;
        }

        // A port that cannot be opened (missing, busy, refused) ends the transfer as Cancel and is
        // reported through Error instead of escaping from the caller's worker thread.
        private SerialResult SerialOpenFailed(string portName, Exception e)
        {
            // SerialStopTransfer sets the result to Cancel, and the exception is wrapped in an
            // IOException that names the port and keeps the original as its inner exception.
            SerialClose();
            SerialStopTransfer(SerialResult.Cancel);
            if (Error != null)
            {
                Error(this, new SGExceptionEventArgs(new IOException(
                    string.Format(_ci, "Cannot open {0}: {1}", portName, e.Message), e)));
            }
            return _serialResult;
        }

        /// <summary>
        /// 시리얼 통신을 취소한다.
        ///
        /// 시리얼 통신을 시작하고 대기할 때 대기 이벤트를 받아 이 함수를
        /// 호출하면 통신을 취소할 수 있다.
        ///
        /// 보통의 경우 스캔을 시작한 후 스캔이 되지 않으면 버튼을 두어
        /// 취소할 수 있게 한다.
        /// </summary>
        public void SerialCancelTransfer()
        {
            // This only sets flags; the running loop sees them on its next pass, and the OBEX loop
            // can take up to 5 s to notice.
            SerialStopTransfer(SerialResult.Cancel);
        }

        // sg ultra 로 부터 스캔 중지
        // 수신 루프를 중지하고 함수를 리턴
        private void SerialStopTransfer(SerialResult result)
        {
            _serialResult = result;
            _serialLoop = false;
            _recvObex = false;

        }

        // data 를 읽는다.
        // 읽은 데이터가 시작하는 STX 이면 새 메모리 스트림에 쓰기 시작
        // 읽은 데이터가 종료하는 EOT 이면 메모리 스트림을 완료 처리
        private bool SerialRead()
        {
            // Returns true only when bytes were read, which tells the caller to restart its idle
            // timer. Bytes that arrive before any STX are dropped, and every 0x02 discards a
            // partly built frame and starts a new one. An EOT with no open frame is ignored. For
            // example, the bytes 41 02 … 04 drop the 41 and complete a frame that starts at 02 and
            // ends at 04.
            if (_serial == null)
                return false;

            int newCount;
            if ((newCount = _serial.BytesToRead) > 0)
            {
                byte[] buf = new byte[newCount];

                try
                {
                    _serial.Read(buf, 0, newCount);
                    for (int i = 0; i < newCount; i++)
                    {
                        byte b = buf[i];

                        // STX == 0x02 로 시작하고, EOT == 0x04 로 끝난다.
                        if (b == 2)
                        {
                            SerialDisposeMem();
                            _serialMem = new MemoryStream();
                            _serialMem.WriteByte(b);
                        }
                        else if (b == 4)
                        {
                            if (_serialMem != null)
                            {
                                _serialMem.WriteByte(b);
                                // The EOT byte is written before completion, so a well-formed
                                // frame measures exactly 76 bytes, including STX and EOT.
                                SerialReadComplete();
                            }
                        }
                        else if (_serialMem != null)
                        {
                            _serialMem.WriteByte(b);
                        }
                    }
                }
                catch (TimeoutException)
                {
                    return false;
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        // 기다리는 이벤트 처리
        private void SerialReadLoopIdle(System.Diagnostics.Stopwatch sw)
        {
            // When an idle handler is attached, that handler controls the timeout and the built-in
            // 3000 ms limit is not applied.
            if (SerialRecevingIdle != null)
            {
                var e = new IdleEventArgs(sw.ElapsedMilliseconds);
                SerialRecevingIdle(this, e);
                // 사용자가 취소할 때
                if (e.Cancel)
                {
                    this.SerialCancelTransfer();
                    return;
                }
            }
            else
            {
                // Without a handler, 3 s of silence after data ends the transfer with OK, not
                // Cancel, on the view that the device has finished sending.
                if (sw.ElapsedMilliseconds > 3000)
                {
                    // 기본 타임아웃
                    SerialStopTransfer(SerialResult.OK);
                }
            }
        }

        // 대이터를 클래스로 읽는다.
        private void SerialReadComplete()
        {
            if (_serialMem == null)
                return;

            // Only a frame of exactly 76 bytes is parsed. Any other length is reported with a hex
            // dump of the bytes.
            if (_serialMem.Length == 76)
            {
                // Writing left the position at the end, so the stream is rewound before
                // Desirialize reads it from STX.
                _serialMem.Position = 0L;
                try
                {
                    var sgData = new SGData();
                    sgData.Desirialize(_serialMem);

                    // The list for an Id is created the first time that Id is seen.
                    if (!_sgDataMap.ContainsKey(sgData.Id))
                    {
                        _sgDataMap.Add(sgData.Id, new List<SGData>());
                    }
                    _sgDataMap[sgData.Id].Add(sgData);

                    // 이벤트가 발생 했을 때만
                    if (CreatedSGData != null)
                    {
                        CreatedSGData(this, new SGDataEventArgs(sgData));
                    }
                }
                catch (Exception e)
                {
                    if (Error != null)
                    {
                        Error(this, new SGExceptionEventArgs(e));
                    }
                }
            }
            else
            {
                if (Error != null)
                {
                    string msg = string.Format(_ci, "사이즈이상({0}) [{1}]",
                        _serialMem.Length, BitConverter.ToString(_serialMem.ToArray()));
                    var invalidException = new InvaildSGDataException(msg);
                    Error(this, new SGExceptionEventArgs(invalidException));
                }
            }
            // The buffer is discarded whether or not parsing worked, so the next frame must begin
            // with a fresh STX.
            SerialDisposeMem();
        }

        private void SerialDisposeMem()
        {
            if (_serialMem != null)
            {
                _serialMem.Dispose();
                _serialMem = null;
            }
        }
        #endregion


        #region ObexCallbackInterface member

        /// <summary>
        /// A zero-length object is ignored. The rest is decoded as ASCII and split on CRLF with
        /// empty lines removed, and each line is parsed with DesirializeMax. A failure on one line
        /// is reported and does not stop the lines after it.
        /// </summary>
        public void objectReceivedCallback(ObexObject obj)
        {
            String name = obj.getName();
            int len = obj.getLength();
            if (len == 0)
            {
                System.Console.WriteLine("Object length is zero?!?!");
                return;
            }
            System.Console.WriteLine("write {0} , size {1}", name, len);
            System.Console.WriteLine(Encoding.ASCII.GetString(obj.getData(), 0, len));
            string msg = Encoding.ASCII.GetString(obj.getData());
            // Each quote is replaced by a space, a same-length substitution, so CSV field
            // positions stay unchanged for the index-based parsing in DesirializeMax.
            msg = msg.Replace('\"', ' ');
            string[] row = msg.Split(new string[] { CRLF }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string r in row)
            {
                try
                {
                    var sgData = new SGData();
                    sgData.DesirializeMax(r);

                    if (!_sgDataMap.ContainsKey(sgData.Id))
                    {
                        _sgDataMap.Add(sgData.Id, new List<SGData>());
                    }
                    _sgDataMap[sgData.Id].Add(sgData);

                    // 이벤트가 발생 했을 때만
                    if (CreatedSGData != null)
                    {
                        CreatedSGData(this, new SGDataEventArgs(sgData));
                    }
                }
                catch (Exception e)
                {
                    if (Error != null)
                    {
                        Error(this, new SGExceptionEventArgs(e));
                    }
                }
            }
        }

        const String CRLF = "\r\n";

        public void xmitResultCallback(bool result, string msg)
        {
        }

        /// <summary>
        /// The device disconnecting is treated as the normal end of an OBEX transfer.
        /// </summary>
        private void obex_Disconnect(object sender, EventArgs e)
        {
            System.Console.WriteLine("Obex disconnect");
            SerialStopTransfer(SerialResult.OK);
        }

        void obex_RecvOBEX(object sender, RecvDataEventArgs e)
        {
            System.Console.WriteLine("--" + e.StringData);
        }
        #endregion

        /// <summary>
        /// 엑셀 데이터를 읽는다. 엑셀 데이터는 반드시
        /// SG-ULTRA 엑셀 데이터 (Type - 1) 이어야 한다.
        /// 엑셀 파일에는 ver. 2.0 이 있고 ver 3.0 이 있으며
        /// 배치파일은 2.0, 데이터 파일은 3.0 이다. (이름 반대)
        ///
        /// </summary>
        /// <param name="filePath">파일 경로</param>
        /// <returns>엑셀 데이터를 읽었는지 리턴</returns>
        public bool ReadExcel(string filePath)
        {
            // CheckFile throws if the file cannot be opened. A missing SG-ULTRA sheet throws, and
            // a sheet with no rows returns false without changing the map.
            CheckFile(filePath);

            var table = SGExcel.GetDensitoTableFromXls(filePath);

            if (table == null)
            {
                throw new SGExcelTabNotFoundException("Could not found 'SG-ULTRA' tab on the '" + Path.GetFileName(filePath) + "'");
            }
            else if (table.Rows.Count == 0)
            {
                return false;
            }

            foreach (DataRow row in table.Rows)
            {
                // Rows whose ID or No cell is empty are skipped. Other empty cells leave the
                // matching property at its default.
                if (row[1] != DBNull.Value && row[0] != DBNull.Value)
                {
                    //- 작성 첫 줄에 제목이 적힌 행은 ID 열이나 No 열이 문자이므로 convert 오류 발생
                    var sgData = new SGData();
                    //- ID(A) column , rowswrap
                    sgData.Id = Convert.ToString(row[0], _ci)[0];
                    //- No(B) column, rowswrap
                    sgData.No = Convert.ToInt32(row[1], _ci);
                    //- 데이터(C) column
                    if (row[2] != DBNull.Value) sgData.Data = Convert.ToDouble(row[2], _ci);

                    //- 단위(D) column
                    if (row[3] != DBNull.Value) sgData.Unit = Convert.ToString(row[3], _ci);

                    //- 온도(E) column
                    if (row[4] != DBNull.Value) sgData.Temperature = Convert.ToDouble(row[4], _ci);

                    //- 온도단위(F) column
                    if (row[5] != DBNull.Value) sgData.TempUnit = Convert.ToString(row[5], _ci);

                    // The time cell is parsed only to reformat it as HH:mm. It is then joined to
                    // the date cell text and parsed as "d/ MMM yy HH:mm" under the current
                    // culture, so the month abbreviation must match that culture's names.
                    if ( (row[8] != DBNull.Value) && (row[9] != DBNull.Value) )
                    {
                        var time = Convert.ToDateTime(row[9], _ci);
                        //- 날짜(I) column, 시간(J) column
                        string date = string.Format(_ci, "{0} {1}", row[8].ToString(), time.ToString("HH:mm", _ci));
                        sgData.DateTime = DateTime.ParseExact(date, "d/ MMM yy HH:mm", _cci);
                    }

                    if (!_sgDataMap.ContainsKey(sgData.Id))
                    {
                        _sgDataMap.Add(sgData.Id, new List<SGData>());
                    }
                    _sgDataMap[sgData.Id].Add(sgData);

                    // 이벤트가 발생 했을 때만
                    if (CreatedSGData != null)
                    {
                        CreatedSGData(this, new SGDataEventArgs(sgData));
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 엑셀 파일을 DataSet 형태로 읽어 온다.
        /// 엑셀의 행에 대한 데이터는 항목 배열로 읽어옴
        /// </summary>
        /// <param name="filePath">엑셀 파일의 이름</param>
        /// <returns>DataSet</returns>
        public static DataSet ReadDataSetFromExcel(string filePath)
        {
            // The file is checked the same way as in ReadExcel, but the map is left untouched.
            CheckFile(filePath);
            return SGExcel.GetDataSetFromXls(filePath);
        }

        private static void CheckFile(string filePath)
        {
            // Opening and disposing the file at once surfaces file errors such as not found or
            // access denied before the Excel reader runs.
            var fs = File.OpenRead(filePath);
            fs.Dispose();
        }

        /// <summary>
        /// 읽은 데이터를 삭제한다
        /// </summary>
        public void ClearDatas()
        {
            ClearMap(_sgDataMap);
        }

        protected void ClearBackupDatas()
        {
            ClearMap(_backupMap);
        }

        /// <summary>
        /// Each list is emptied as well as the dictionary, so a list reference obtained through
        /// SGDataMap is emptied too. A null map is ignored.
        /// </summary>
        private static void ClearMap(Dictionary<char, List<SGData>> dataMap)
        {
            if (dataMap != null)
            {
                if (dataMap.Count > 0)
                {
                    foreach (var list in dataMap.Values)
                    {
                        list.Clear();
                    }
                }
                dataMap.Clear();
            }
        }

        private Dictionary<char, List<SGData>> _backupMap;
        /// <summary>
        /// The current map is moved aside, not copied. Calling this twice replaces the first
        /// backup, and that earlier map is dropped without being cleared.
        /// </summary>
        public void BackupAndClear()
        {
            _backupMap = _sgDataMap;
            _sgDataMap = new Dictionary<char, List<SGData>>();
        }

        /// <summary>
        /// roll-back
        /// </summary>
        public void Rallback()
        {
            // Rallback restores the map saved by BackupAndClear and clears the map gathered since
            // then. It does nothing if there is no backup.
            if (_backupMap != null)
            {
                var temp = _sgDataMap;
                _sgDataMap = _backupMap;
                _backupMap = null;
                ClearMap(temp);
                temp = null;
            }
        }

        /// <summary>
        /// dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Repeated Dispose calls return here, so ports and maps are released once.
            if (_disposed) return;

            try
            {
                if (disposing)
                {
                    // The port, frame buffer and both maps are released only on explicit disposal.
                    // base.Dispose still runs in the finally block if any of these steps throws.
                    SerialClose();
                    SerialDisposeMem();

                    // destory data
                    ClearDatas();
                    ClearBackupDatas();
                }
                _disposed = true;
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Selects the branch in SerialStartTransfer and must be set before a transfer starts.
        /// </summary>
        internal SGDevice SgDevice
        {
            get { return _sgDevice; }
            set { _sgDevice = value; }
        }

    }

}
