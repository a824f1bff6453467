/*
 * Operations offered to connection users: send data, discovery, link connect and disconnect, LSAP
 * connection request and confirm, and packet size queries.
 */
namespace GalveRel
{
    public interface IrConnection
    {
        bool dataRequest( byte[] data);
        bool discoveryRequest(DiscoveryCallbackInterface dCb);

        void linkConnectRequest(int address);
        void linkDisconnectRequest();

        void connectionRequest(byte rLsap);
        void connectionRequest(byte rLsap, byte[] data);
        void connectConfirm(byte[] data);

        int getPacketSize();
        int getMaxDataSize();
    }
}
