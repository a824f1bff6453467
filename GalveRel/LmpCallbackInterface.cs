/*
 * Internal callbacks for connect indication and confirm, per-station frame data, disconnect, and
 * setting the local LSAP.
 */
namespace GalveRel
{
    internal interface LmpCallbackInterface
    {
        void lmpCallbackConnectIndication();
        void lmpCallbackConnectConfirm();
        void lmpCallbackData( LmpStation station, LmpFrame frame);
        void lmpCallbackDisconnect();
        void lmpSetLocalLsap( byte lsap);
    }
}
