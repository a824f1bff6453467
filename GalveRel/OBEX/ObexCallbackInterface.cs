/*
 * Receives each finished incoming OBEX object and each send's result with a message.
 */
using System;

namespace GalveRel.OBEX
{
    public interface ObexCallbackInterface
    {
        void objectReceivedCallback(ObexObject obj);
        void xmitResultCallback(bool result, String msg);
    }
}
