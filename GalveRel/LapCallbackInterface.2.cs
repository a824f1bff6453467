/*
 * Link-level callbacks for connect, data, disconnect, discovery results and connect confirmation;
 * lapCallbackConnect returns a bool.
 */
using System;
using System.Collections.Generic;

namespace GalveRel
{
    public interface LapCallbackInterface
    {
        bool lapCallbackConnect();
        void lapCallbackData( Byte[] data);
        void lapCallbackDisconnect();
        void lapCallbackDiscovery(List<Device> devices);
        void lapCallbackConnectConfirm();
    }
}
