/*
 * Sends one attribute query to the remote information service and turns the reply into a list of
 * values for a waiting caller. getValueByClass records the caller and the two names. If the
 * connection is not in state 4, it asks the connection to connect; if it is, it calls
 * connectionCallbackConfirm directly, which builds and sends the request. The reply arrives in
 * connectionCallbackData, which decodes it and hands the list to the stored caller. className also
 * acts as a flag: connectionCallbackDisconnect clears it, so a later confirm sends nothing.
 */
using System;
using System.Collections;

namespace GalveRel
{
    #region IQCBinterface
    internal class IasClient : AbsConnectionCallback
    {
        // variabel diperlukan karena terdapat dual model
        // yaitu call(menunggu return) dan callback.
        private IasQueryCallbackInterface caller;
        private string className;
        private string attrName;
        
        public IasClient()
        {
        }
        
        public void getValueByClass(IasQueryCallbackInterface c, string cName, string aName)
        {
            caller = c;
            className = cName;
            attrName = aName;
            // State 4 is treated as already connected; any other state triggers a connection
            // request, and the query is sent when the confirm callback fires.
            if (((LmpConnection)connection).getState() != 4)
            {
                connection.connectionRequest(0);
            }
            else
            {
                connectionCallbackConfirm(null);
            }
        }

        public override void connectionCallbackConfirm(byte[] data)
        {
            if (className == null)
            {
                return;
            }
            // Names are ASCII-encoded and each length is stored in a single byte. Byte 0 is not
            // written here; byte 1 holds the class length, then come the class name, the attribute
            // length and the attribute name. For class "Dev" and attribute "Name" the frame is
            // 3+3+4 = 10 bytes, with lengths at bytes 1 and 5 and names at bytes 2-4 and 6-9.
            byte[] cName = System.Text.Encoding.ASCII.GetBytes(className);
            byte[] aName = System.Text.Encoding.ASCII.GetBytes(attrName);

            IapFrame iframe = new IapFrame(3 + cName.Length + aName.Length);
            iframe.setOpcode(4);
            iframe.setLast();
            byte[] frame = iframe.getFrame();

            frame[1] = (byte)cName.Length;
            System.Array.Copy(cName, 0, frame, 2, cName.Length);
            int offset = 2 + cName.Length;
            frame[offset++] = (byte)aName.Length;
            System.Array.Copy(aName, 0, frame, offset, aName.Length);

            connection.dataRequest(frame);
        }

        public override void connectionCallbackDisconnect()
        {
            className = null;
        }
        
        public override void connectionCallbackData(byte[] data)
        {
            ArrayList result = new ArrayList();
            // Acknowledgement frames return early and never reach the caller. Every other frame,
            // including one with an unexpected opcode, produces exactly one callback, with an
            // empty list if nothing was decoded.
            IapFrame iframe = new IapFrame(data);
            if (iframe.isAck()) // ini cuma sebelum operasi
            {
                return;
            }
            if (iframe.getOpcode() == 4)
            {
                // Result code 1 yields a single IasNoClass marker and code 2 a single IasNoAttr
                // marker; any other code is decoded as a list of results.
                byte resCode = iframe.getResultcode();

                if (resCode == 1)
                {
                    result.Add(new IasNoClass());
                }
                else if (resCode == 2)
                {
                    result.Add(new IasNoAttr());
                }
                else
                {
                    int nreses = iframe.getNrResults();
                    // Entries start at byte 4, which matches the layout IasServer writes after its
                    // count in bytes 2-3. Each entry is a two-byte object id, which is skipped,
                    // then a type byte and a value whose form depends on the type.
                    int offset = 4;
                    bool complete = true;
                    // Decoding stops when an entry header would run past the end of the data, or
                    // when a value is truncated and complete is set to false. A break inside the
                    // switch only leaves the switch, so the flag is what ends the loop. Values
                    // decoded before the stop are still delivered.
                    for (int i = 0; i < nreses && complete; i++)
                    {
                        if (offset + 3 > data.Length)
                        {
                            break;
                        }
                        offset += 2;
                        byte resType = data[offset++];
                        int integer;
                        int length;
                        byte[] bytes;
                        switch (resType)
                        {
                            // Type 0 and unknown types add nothing to the list and consume no
                            // bytes beyond the entry header.
                            case 0:
                                // shouldn't be possible, but can be ignored, ...
                                break;
                            case 1:
                                if (offset + 4 > data.Length)
                                {
                                    complete = false;
                                    break;
                                }
                                // Type 1 is a four-byte big-endian integer; for example, 00 00 01
                                // 02 gives 258.
                                integer = (data[offset++] << 24) + (data[offset++] << 16) +
                                            (data[offset++] << 8) + data[offset++];
                                result.Add(integer);
                                break;
                            case 2:
                                if (offset + 2 > data.Length)
                                {
                                    complete = false;
                                    break;
                                }
                                // Type 2 is a two-byte big-endian length followed by that many raw
                                // bytes, which are copied into a new array.
                                length = (data[offset++] << 8) + data[offset++];
                                if (length > data.Length - offset)
                                {
                                    complete = false;
                                    break;
                                }
                                bytes = new byte[length];
                                System.Array.Copy(data, offset, bytes, 0, length);
                                result.Add(bytes);
                                offset += length;
                                break;
                            case 3:
                                if (offset + 2 > data.Length)
                                {
                                    complete = false;
                                    break;
                                }
                                // Type 3 skips one byte, then reads a one-byte length followed by
                                // ASCII text; the server writes 0 in the skipped byte.
                                offset++;
                                length = data[offset++];
                                if (length > data.Length - offset)
                                {
                                    complete = false;
                                    break;
                                }
                                string s = System.Text.Encoding.ASCII.GetString(data, offset, length);
                                result.Add(s);
                                offset += length;
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            caller.iasQueryCallback(result);
        }
    }
    #endregion
}
