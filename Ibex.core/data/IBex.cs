/*
 * The contract for a device model. Raw bytes sit in Memory and are parsed through IbexData; other
 * members build data from memory, serialize it back, list banks and send it through a
 * SerialTranslator.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ibex.core.serial;
namespace Ibex.core.data
{
    public interface IBex
    {
        MemoryStream Memory { get; set; }
        IbexData IbexData { get; }
        void buildData();
        bool checkConnection();  //송출하는 장치가 전압이나 로드셀에 연결됭 있는가.
        List<BankData> ConnectionBankDataList { get; }
        MemoryStream createMemstreamFromData();
        void sendDatasToDevice(SerialTranslator translator);
    }
}
