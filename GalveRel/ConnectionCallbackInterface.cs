/*
 * Callbacks for connect, confirm, link, data and disconnect events, and setConnection to supply
 * the IrConnection.
 */
using System;

namespace GalveRel
{
    public interface ConnectionCallbackInterface
    {
        void connectionCallbackConnect( Byte[] data);
        void connectionCallbackConfirm( Byte[] data);
        void connectionCallbackLink();
        void connectionCallbackData( Byte[] data);
        void connectionCallbackDisconnect();
        void setConnection( IrConnection c);
    }
}
