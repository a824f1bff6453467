using System;
using System.Collections.Generic;

namespace GalveRel
{
    #region LMPstation
    /// <summary>
    /// Links LAP to the LMP connections registered in the mux, keeping the link state and
    /// forwarding link events to every registered callback.
    /// </summary>
    internal class LmpStation : LapCallbackInterface
    {
        public const int SDISC = 0;
        public const int SSETUP = 1;
        public const int DISCOVER = 2;
        public const int SACTIVE = 3;
        private int state;
        private Lap lap;
        private LmMux mux;
        private bool disconnect;
        private DiscoveryCallbackInterface discCallback;
        private bool conflictFlag = false;

        internal static Log _log = new Log();
        private bool _isAlive = true;

        public LmpStation(IrSerial ser, LmMux mux)
        {
            lap = new Lap(ser, this, 40);
            this.mux = mux;
            state = SDISC;
        }
        
        /// <summary>
        /// Menjalankan LAP terus-menerus sampai Stop() dipanggil.
        /// </summary>
        public void run()
        {
            _log.log("[IN while] LmpStation::run()");            
            // Blocks the calling thread. _isAlive is checked only between lap.Run calls, so Stop
            // takes effect after the current Run returns.
            while (_isAlive)
            {
                lap.Run();
            }
            _log.log("[OUT while] LmpStation::run()");            
        }

        public void Stop()
        {
            // The flag is cleared before stopping LAP so the loop does not start another Run.
            _isAlive = false;
            lap.Stop();
        }

        /// <summary>
        /// Request untuk memutuskan koneksi(disconnect) LMP.
        /// Jika state bukan SDISC, memberitahukan kepada semua koneksi LMP bahwa
        /// link telah diputuskan dengan memanggil linkDisconnect(),
        /// kemudian merubah state LMP ke state awal SDISC(yaitu state 0).
        /// Selanjutnya memanggil DisconnectRequest di LAP.
        /// </summary>
        public void disconnectRequest()
        {
            int state = this.state;
            // Connections are notified only when the link was not already SDISC, so repeated
            // requests do not notify twice. LAP is asked to disconnect in every case.
            if (state != SDISC)
            {
                linkDisconnect();
                this.state = SDISC;
            }
            lap.DisconnectRequest();
        }

        /// <summary>
        /// Fungsi ini memanggil ConnectionRequest di LAP
        /// untuk request connect ke device tujuan.
        /// Jika telah berhasil maka merubah state LMP
        /// dari semula SDISC (yaitu state 0) ke state SSETUP(yaitu STATE 1).
        /// </summary>
        /// <param name="addr">alamat device tujuan</param>
        /// <returns>sukses atau gagal</returns>
        public bool linkConnectRequest(int addr)
        {
            // Only allowed from SDISC. Otherwise the call returns false without touching LAP.
            if (state == SDISC)
            {
                bool res = lap.ConnectionRequest(addr);
                if (res)
                {
                    state = SSETUP;
                }
                return res;
            }
            return false;
        }

        /// <summary>
        /// Memberitahu semua koneksi LMP bahwa link terputus,
        /// lalu merubah state ke state default(SDISC yg state 0).
        /// </summary>
        public void lapCallbackDisconnect()
        {
            linkDisconnect();
            state = SDISC;
        }

        /// <summary>
        /// Jika Link terkoneksi, memanggil fungsi
        /// <code>lmpCallbackConnectIndication</code> di setiap callback LMP yg
        /// telah terdaftar di multiplexer.
        /// Hasilnya selalu true.
        /// </summary>
        /// <returns>sukses atau gagal</returns>
        public bool lapCallbackConnect()
        {
            // Every registered callback receives the indication, not only the one addressed.
            Dictionary<byte, LmpCallbackInterface>.Enumerator it = mux.getRegistered();
            while (it.MoveNext())
            {
                LmpCallbackInterface cb = it.Current.Value;
                cb.lmpCallbackConnectIndication();
            }
            return true;
        }

        /// <summary>
        /// Menyimpan ke frame LMP dari data yg didapat dari core LAP.
        /// Lalu mengecek siapakah frame tersebut(disconnect, TTP atau IAS?)
        /// Data diteruskan ke TTP atau IAS sesuai kebutuhan.
        /// </summary>
        /// <param name="data">data diterima</param>
        public void lapCallbackData(byte[] data)
        {
            LmpFrame frame = new LmpFrame(data);
            // periksa frame diterima
            if (frame.isControl() && frame.getOpcode() == 3)
            {        // disconnect peer di link
                lap.DisconnectRequest();
                linkDisconnect();
                state = SDISC;
                return;
            }
            // Frames are routed by destination LSAP. When no connection is registered for it, the
            // whole link is dropped, not just the frame.
            LmpCallbackInterface cb = mux.getConnection(frame.getDlsap());
            if (cb != null)   // data untuk TTP atau IAS
            {
                cb.lmpCallbackData(this, frame);
                return;
            }
            // tidak ada koneksi tujuan, maka putus koneksinya
            state = SDISC;
            lap.DisconnectRequest();
            linkDisconnect();
        }

        /// <summary>
        /// Menginformasikan pemutusan link ke semua koneksi LMP melalui mux yg sdh didaftarkan.
        /// Dilakukan dengan memanggil fungsi <code>lmpCallbackDisconnect()</code> di setiap callback LMP
        /// yg telah terdaftar.
        /// </summary>
        void linkDisconnect()
        {
            Dictionary<byte, LmpCallbackInterface>.Enumerator it = mux.getRegistered();
            while (it.MoveNext())
            {
                LmpCallbackInterface cb = it.Current.Value;
                cb.lmpCallbackDisconnect();
            }
        }

        /// <summary>
        /// Meneruskan frame LMP dari upper layer(TTP dan IAS) ke LAP
        /// dengan memanggil DataRequest di LAP.
        /// </summary>
        /// <param name="frame">frame LMP yg dikirim</param>
        public void dataRequest(LmpFrame frame)
        {
            _log.log("LmpStation::dataRequest \nLmpFrame [{0}]", BitConverter.ToString(frame.getFrame()));
            lap.DataRequest(frame.getFrame());
        }

        /// <summary>
        /// Meneruskan hasil device discovery ke discCallback.
        /// Jika ada alamat ganda, discovery diulang sekali;
        /// jika masih ganda, device dengan alamat ganda dibuang.
        /// </summary>
        /// <param name="devices">device yg ditemukan</param>
        public void lapCallbackDiscovery(List<Device> devices)
        {
            bool conflict = false;
            int n = devices.Count;
            for (int i = 0; i < n && !conflict; i++)
            {
                int addr = ((Device)devices[i]).Address;
                for (int j = i + 1; j < n && !conflict; j++)
                {
                    if (addr == ((Device)devices[j]).Address)
                    {
                        conflict = true;
                    }
                }
            }
            if (!conflict)
            {
                discCallback.discoveryCallback(devices);
                return;
            }
            // conflictFlag is reset by each discoveryRequest, so the first conflict in a request
            // triggers one repeated discovery instead of a report.
            if (!conflictFlag)
            {
                conflictFlag = true;
                lap.DiscoveryRequest(true);
                return;
            }
            int mm = devices.Count;
            // The first device with each address is kept and later ones are removed. j-- re-checks
            // the index that shifted down, so addresses A, B, A, A become A, B.
            for (int i = 0; i < mm; i++)
            {
                int addr = ((Device)devices[i]).Address;
                for (int j = i + 1; j < mm; j++)
                {
                    if (addr == ((Device)devices[j]).Address)
                    {
                        devices.RemoveAt(j);
                        mm = devices.Count;
                        j--;
                    }
                }

            }
            discCallback.discoveryCallback(devices);
        }

        /// <summary>
        /// Melakukan query device discovery melalui core LAP.
        /// </summary>
        /// <param name="callback"></param>
        /// <returns>sukses atau gagal</returns>
        public bool discoveryRequest(DiscoveryCallbackInterface callback)
        {
            discCallback = callback;
            conflictFlag = false;
            return lap.DiscoveryRequest(false);
        }

        /// <summary>
        /// Callback dari LAP menuju LMP mengindikasikan bahwa koneksi di link telah berhasil
        /// Selanjutnya menyampaikannya ke semua callback di multiplexer LMP.
        /// </summary>
        public void lapCallbackConnectConfirm()
        {
            Dictionary<byte, LmpCallbackInterface>.Enumerator it = mux.getRegistered();
            while (it.MoveNext())
            {
                LmpCallbackInterface cb = it.Current.Value;
                cb.lmpCallbackConnectConfirm();
            }
        }
        
        /// <summary>
        /// Ukuran paket dari LAP.
        /// </summary>
        /// <returns>ukuran paket</returns>
        public int getPacketSize()
        {
            return lap.PacketSize;
        }
    }
    #endregion
}
