/*
 * Callbacks a TinyTP user receives for an incoming connect, confirmation of its own connect, link
 * events, data and disconnect; IrObex implements them.
 */
using System;

namespace GalveRel.TTP
{
    public interface TtpCallbackInterface
    {
        void connectCallbackIndication(Byte[] data);
        void connectCallbackConfirm(Byte[] data);
        void connectionCallbackLink();
        void dataIndication(Byte[] data);
        void disconnectIndication(Byte[] data);
    }
}
