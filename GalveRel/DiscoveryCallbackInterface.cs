/*
 * Receives the device list produced by discovery; IrObex picks its target there.
 */
using System.Collections.Generic;

namespace GalveRel
{
    public interface DiscoveryCallbackInterface
    {
        void discoveryCallback( List<Device> devices);
    }
}
