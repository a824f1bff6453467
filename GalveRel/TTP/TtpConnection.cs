using System;
using System.Collections.Generic;

namespace GalveRel.TTP
{
    /// <summary>
    /// TTP credit-based flow control. sendCredit is frames we may still send. remoteCredit is
    /// credit granted to the peer and not yet used. availCredit is credit earned by delivering data
    /// upward and not yet granted.
    /// </summary>
    public class TtpConnection : ConnectionCallbackInterface
    {
        private IrConnection connection;
        private TtpCallbackInterface callback;
        private bool flowEnabled = true;
        private int availCredit;
        private int remoteCredit;
        private int sendCredit;
        private bool connected;
        private Queue<TtpStore> txQueue;
        private Queue<TtpStore> rxQueue;
        private int maxSegSize;
        private int txMaxSduSize;
        private int rxMaxSduSize;

        internal static Log _log = new Log();

        public TtpConnection(TtpCallbackInterface callback)
        {
            this.callback = callback;
            txQueue = new Queue<TtpStore>();
            rxQueue = new Queue<TtpStore>();
        }

        /// <summary>
        /// Bentuk frame TTP dari data yg diterima,
        /// diteruskan langsung ke LMP
        /// </summary>
        /// <param name="dLsap"></param>
        /// <param name="data"></param>
        public void connectRequest(byte dLsap, byte[] data)
        {
            // Stays unconnected until connectionCallbackConfirm arrives.
            connected = false;
            availCredit = 0;
            rxMaxSduSize = 0;
            flowEnabled = true;
            int credit = 7;
            remoteCredit = 0;
            sendCredit = 0;
            // Credit in one frame is capped at 127; any excess stays in availCredit for later
            // frames.
            if (credit > 127)
            {
                availCredit = credit - 127;
                credit = 127;
            }
            TtpFrame frame = null;
            if (data != null)
            {
                frame = new TtpFrame(data.Length);
                frame.putData(data);
            }
            else
            {
                frame = new TtpFrame(0);
            }
            frame.setCredit(credit);
            connection.connectionRequest(dLsap, frame.getFrame());
        }


        /// <summary>
        /// Menjawab permintaan koneksi dengan kredit awal untuk flow control,
        /// lalu menandai koneksi sebagai terhubung.
        /// </summary>
        public void connectResponse(byte[] data)
        {
            availCredit = 0;
            remoteCredit = 0;
            rxMaxSduSize = 0;
            flowEnabled = true;
            int credit = 7;
            if (credit > 127)
            {
                availCredit = credit - 127;
                credit = 127;
            }
            // The 7 credits granted in the reply are counted as held by the peer.
            remoteCredit = credit;
            TtpFrame frame = null;
            if (data != null)
            {
                frame = new TtpFrame(data.Length);
                frame.putData(data);
            }
            else
            {
                frame = new TtpFrame(0);
            }
            frame.setCredit(credit);
            connection.connectConfirm(frame.getFrame());
            connected = true;
        }

        /// <summary>
        /// Menyimpan permintaan disconnect berupa TTPStore ke antrian paket TTP yg akan dikirim.
        /// </summary>
        /// <param name="data"></param>
        public void disconnectRequest(byte[] data)
        {
            // The disconnect is queued behind pending data so that data goes out first. xmit sends
            // it only while sendCredit is above zero.
            TtpStore store = new TtpStore(1, false, data);
            txQueue.Enqueue(store);
            xmit();
        }

        /// <summary>
        /// Menyimpan paket data dari upper layer(IAS, dsb)ke antrian PAKET TTP yg akan dikirim.
        /// </summary>
        /// <param name="data">data arbitrer</param>
        /// <returns>sukses atau gagal</returns>
        public bool dataRequest(byte[] data)
        {
            if (!connected)
            {
                return false;
            }
            // Without an SDU size from the peer, data must fit one segment. With one, data up to
            // that size is split into segments.
            if ((txMaxSduSize == 0) && (data.Length > maxSegSize))
            {
                return false;
            }
            if ((txMaxSduSize > 0) && (data.Length > txMaxSduSize))
            {
                return false;
            }
            TtpStore store = null;
            // Ceiling division: 250 bytes with maxSegSize 100 gives 2 segments of 100 marked
            // "more" and a final 50. Empty data gives one empty store.
            int cnt = (data.Length + maxSegSize - 1) / maxSegSize;
            cnt--;
            if (cnt > 0)
            {
                for (int i = 0; i < cnt; i++)
                {
                    store = new TtpStore(2, true, data, i * maxSegSize, maxSegSize);
                    txQueue.Enqueue(store);
                }
                store = new TtpStore(2, false,
                        data, cnt * maxSegSize,
                        data.Length - (cnt * maxSegSize));
            }
            else
            {
                store = new TtpStore(2, false, data);
            }
            txQueue.Enqueue(store);
            xmit();
            return true;
        }

        public void flowRequest(bool enable)
        {
            flowEnabled = enable;
            // Enabling flow delivers anything buffered while it was off.
            if (flowEnabled)
            {
                recv();
            }
        }

        public int getMaxRxSize()
        {
            // sebenarnya lihat dari negosiasi
            return 255;
        }

        public int getMaxTxSize()
        {
            return maxSegSize;
        }

        //----------------- connectionCallbackInterface -------------------//

        /// <summary>
        /// Callback dari lower layer(LMP) saat ada permintaan koneksi.
        /// Dibuat TTPFrame terlebih dahulu
        /// Selanjutnya memanggil callback di upper layer dengan memanggil 
        /// fungsi<code>callback.connectCallbackIndication(frame.getControlData())</code> 
        /// </summary>
        /// <param name="data"></param>
        public void connectionCallbackConnect(byte[] data)
        {
            TtpFrame frame = new TtpFrame(data);
            sendCredit = frame.getCredit();
            txMaxSduSize = 0;
            // Segments are 3 bytes smaller than the connection's maximum data size: 64 gives 61.
            maxSegSize = connection.getMaxDataSize() - 3;
            if (frame.isParameters())
            {
                txMaxSduSize = frame.getSduParam();
            }
            callback.connectCallbackIndication(frame.getControlData());
        }

        /// <summary>
        /// Callback dari lower layer(LMP) saat koneksi dikonfirmasi device target.
        /// Dibuat TTPFrame terlebih dahulu
        /// Selanjutnya memanggil callback di upper layer dengan memanggil 
        /// fungsi<code>callback.connectCallbackConfirm(frame.getControlData())</code>
        /// </summary>
        /// <param name="data"></param>
        public void connectionCallbackConfirm(byte[] data)
        {
            TtpFrame frame = new TtpFrame(data);
            sendCredit = frame.getCredit();
            txMaxSduSize = 0;
            maxSegSize = connection.getMaxDataSize() - 3;
            if (frame.isParameters())
            {
                txMaxSduSize = frame.getSduParam();
            }
            connected = true;
            callback.connectCallbackConfirm(frame.getControlData());
        }

        /// <summary>
        /// Callback dari lower layer(LMP) tentang link.
        /// Mengosongkan isi antrian rx dan tx, lalu memanggil
        /// fungsi<code>callback.connectionCallbackLink()</code>
        /// </summary> 
        public void connectionCallbackLink()
        {
            // Queued frames in both directions are dropped; connected is left unchanged.
            txQueue.Clear();
            rxQueue.Clear();
            callback.connectionCallbackLink();
        }

        /// <summary>
        /// Callback dari layer bawahnya(LMP) saat data diterima.
        /// Kredit dari frame ditambahkan, data disimpan dalam bentuk TtpStore
        /// ke antrian rx, lalu diteruskan dan antrian tx dikirim.
        /// </summary>
        /// <param name="frame"></param>
        public void connectionCallbackData(byte[] frame)
        {
            TtpFrame iframe = new TtpFrame(frame);
            byte[] data = iframe.getData();
            // Credit is taken from every frame. Only frames carrying data use up credit granted to
            // the peer.
            sendCredit += iframe.getCredit();
            if (data.Length > 0)
            {
                remoteCredit--;
                TtpStore store = new TtpStore(2, false, data);
                rxQueue.Enqueue(store);
            }
            // Delivery runs before transmit so credit earned by delivery can ride on the next
            // outgoing frame.
            recv();
            xmit();
        }

        /// <summary>
        /// Callback dari lower layer(LMP) saat koneksi diputus.
        /// </summary> 
        public void connectionCallbackDisconnect()
        {
            connected = false;
            txQueue.Clear();
            // The disconnect marker goes through rxQueue, so the upper layer sees it after data
            // already received, and only while flow is enabled.
            TtpStore store = new TtpStore(1, false, (byte[])null);
            rxQueue.Enqueue(store);
            recv();
        }

        /// <summary>
        /// Menyimpan koneksi dari layer bawahnya.
        /// </summary>
        /// <param name="c">connection ttp</param>
        public void setConnection(IrConnection c)
        {
            connection = c;
        }

        #region Protected and Private methods

        /// <summary>
        /// Mengirimkan isi antrian tx ke layer bawahnya selama ada kredit,
        /// atau mengirim kredit saja jika antrian kosong.
        /// </summary>
        private void xmit()
        {
            _log.log("TtpConnection::xmit");
            
            _log.log("[IN while] TtpConnection::Xmit()");            
            while (true)
            {
                if (!connected)
                {
                    return;
                }
                if ((txQueue.Count == 0) || (sendCredit == 0))
                {   // kirim kredit untuk penerima
                    _log.log("TtpConnection::xmit idle!!");

                    // When idle, a credit-only frame is sent once the peer holds 2 credits or
                    // fewer, so it is topped up before it stalls. availCredit 5 with remoteCredit
                    // 1 sends 5, leaving remoteCredit 6.
                    if ((availCredit > 0) && (remoteCredit <= 2))
                    {
                        _log.log("TtpConnection::xmit idle!! availCredit:{0} remoteCredit:{1}", availCredit, remoteCredit);
                        
                        int credit = availCredit;
                        availCredit = 0;
                        if (credit > 127)
                        {
                            availCredit = credit - 127;
                            credit = 127;
                        }
                        remoteCredit += credit;
                        TtpFrame frame = new TtpFrame(0);
                        frame.setCredit(credit);
                        connection.dataRequest(frame.getFrame());
                        _log.log("TtpConnection::xmit idle!! availCredit:{0} remoteCredit:{1} \n TtpFrame [{2}]", availCredit, remoteCredit, BitConverter.ToString(frame.getFrame()));
                    }
                    return;
                }
                TtpStore store = txQueue.Dequeue();
                // kalau jenis disconnect maka berarti "Disconnect" link ke deviceTarget
                if (store.getType() == 1)
                {
                    // A disconnect drops everything queued after it and any undelivered received
                    // data.
                    connected = false;
                    txQueue.Clear();
                    rxQueue.Clear();
                    connection.linkDisconnectRequest();
                }
                else
                {
                    byte[] data = store.getData();
                    // Every data frame carries all pending credit, up to 127.
                    int credit = availCredit;
                    availCredit = 0;
                    if (credit > 127)
                    {
                        availCredit = credit - 127;
                        credit = 127;
                    }
                    remoteCredit += credit;
                    sendCredit--;
                    TtpFrame frame = new TtpFrame(data.Length);
                    // data disimpan ke dalam frame control/TTPFrame
                    frame.putData(data);
                    if (store.getMore())
                    {
                        frame.setMore();
                    }
                    frame.setCredit(credit);
                    _log.log("TtpConnection::xmit \n TtpFrame [{0}]", BitConverter.ToString(frame.getFrame()));
                    connection.dataRequest(frame.getFrame());
                }
            }
        }

        /// <summary>
        /// Meneruskan isi antrian rx ke lapisan atasnya selama flow diaktifkan.
        /// </summary>
        private void recv()
        {
            _log.log("TtpConnection::recv");
            
            _log.log("[IN while] TtpConnection::recv()");
            while (true)
            {
                if (!flowEnabled)
                {
                    _log.log("TtpConnection::recv not flowEnable");
                    return;
                }
                if (rxQueue.Count == 0)
                {
                    _log.log("TtpConnection::recv nothing!!");
                    return;
                }
                TtpStore store = rxQueue.Dequeue();
                if (store.getType() == 1)
                {
                    // Data still queued behind a disconnect is discarded.
                    rxQueue.Clear();
                    callback.disconnectIndication(store.getData());
                    _log.log("TtpConnection::recv call disconnectIndication");
                }
                else
                {
                    callback.dataIndication(store.getData());
                    // Credit is returned only after data is handed up, so while flow is disabled
                    // the peer receives no new credit.
                    availCredit++;
                    _log.log("TtpConnection::recv data {0}", availCredit);
                }
                
            }
        }
        #endregion
    }
}
