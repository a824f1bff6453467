using System.Collections.Generic;
using System.Net.Sockets;

namespace GalveRel
{
    #region LAP Interface
    /// <summary>
    /// Callback dari LAP ke layer atasnya (LMP).
    /// </summary>
    public interface LapCallbackInterface
    {
	
	    /// <summary>
	    /// Dipanggil LAP saat link terputus.
	    /// </summary>
        void lapCallbackDisconnect();
	
	    /// <summary>
	    /// Dipanggil LAP saat ada permintaan koneksi link.
	    /// </summary>
	    /// <returns></returns>
        bool lapCallbackConnect();
	
	
	    /// <summary>
	    /// Dipanggil LAP saat data diterima.
	    /// </summary>
	    /// <param name="data"></param>
        void lapCallbackData(byte[] data);
	
	
	    /// <summary>
	    /// Dipanggil LAP dengan hasil discovery.
	    /// </summary>
	    /// <param name="devices">alat2 ditemukan dlm discover request</param>
        void lapCallbackDiscovery(List<Device> devices);
	
	    /// <summary>
	    /// Dipanggil LAP saat koneksi link dikonfirmasi.
	    /// </summary>
        void lapCallbackConnectConfirm();
	
	    /// <summary>
	    /// Ukuran paket dari LAP.
	    /// </summary>
	    /// <returns></returns>
	    int getPacketSize();

    }
    #endregion
}
