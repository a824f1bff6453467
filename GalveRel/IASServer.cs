/*
 * Keeps named classes of attributes in memory and answers remote attribute queries from them.
 * IasStore maps each class name to a Hashtable of attribute values. IasServer is given a store at
 * construction and accepts every incoming connection. For each query frame it looks up the class
 * and then the attribute, and sends back one reply frame: an error code when either is missing,
 * otherwise one typed value in the layout IasClient decodes.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace GalveRel
{
    #region IASstore
    internal class IasStore
    {
        /// <summary>
        /// Maps class name to its attribute table; a missing key means an unknown class.
        /// </summary>
        Dictionary<string, Hashtable> classes;

        public IasStore()
        {
            classes = new Dictionary<string, Hashtable>();
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException when the name is already registered, here and in
        /// createClass alike.
        /// </summary>
        public void registerClass(string name, Hashtable attr)
        {
            classes.Add(name, attr);
        }

        public void createClass(string name)
        {
            Hashtable clazz = new Hashtable();
            classes.Add(name, clazz);
        }

        public Hashtable lookupClass(string name)
        {
            if (classes.ContainsKey(name))
            {
                return classes[name];
            }
            return null;
        }

        /// <summary>
        /// An unknown class name is ignored silently, while a duplicate attribute name makes
        /// Hashtable.Add throw.
        /// </summary>
        public void registerAttr(String cName, string aName, Object value)
        {
            Hashtable attr = lookupClass(cName);
            if (attr == null)
            {
                return;
            }
            attr.Add(aName, value);
        }

        /// <summary>
        /// Returns null when the class or attribute is missing and also when the stored value is
        /// null, so the server reports a null value as a missing attribute.
        /// </summary>
        public Object lookupAttr(String cName, String aName)
        {
            Hashtable attr = lookupClass(cName);
            if (attr == null)
            {
                return null;
            }
            if (attr.ContainsKey(aName))
            {
                return attr[aName];
            }
            return null;
        }
    }

    #endregion

    #region IASserver
    internal class IasServer : AbsConnectionCallback
    {
        IasStore store;

        internal static Log _log = new Log();
        
        /// <summary>
        /// Konstruktor storage untuk ias.
        /// </summary>
        /// <param name="iStore">penyimpan</param>
        public IasServer(IasStore iStore)
        {
            store = iStore;
        }
        
        public override void connectionCallbackConnect(byte[] data)
        {
            // Every incoming connection is confirmed at once, with no confirm data.
            connection.connectConfirm(null);
        }
        
        public override void connectionCallbackData(Byte[] data)
        {
            _log.log("IasServer::connectionCallbackData");
            
            IapFrame iframe = new IapFrame(data);
            if (iframe.isAck()) // ini cuma sebelum operasi
            {
                return;
            }
            // Opcode 4 is the attribute query. Each reply's first byte is 0x80 ORed with the
            // request opcode, so 0x84 answers a query, matching the unknown-opcode branch below.
            if (iframe.getOpcode() == 4)
            {
				_log.log("IAS request for: >" + iframe.getClassName() + "<, >" + iframe.getAttrName() + "<");
                string cName = iframe.getClassName();
                Object classs = store.lookupClass(cName);
                
                _log.log("1:cls: {0} att: {1} result : {2}", cName, iframe.getAttrName(), classs);
                // Missing class: a two-byte reply with result code 1, which the client turns into
                // IasNoClass.
                if (classs == null)
                {
                    _log.log("connectionCallbackData:p1");
                    byte[] result = new byte[2];
                    result[0] = 0x84;
                    result[1] = 1;
                    connection.dataRequest(result);
                    return;
                }
                classs = store.lookupAttr (cName, iframe.getAttrName());

				_log.log("2:cls: {0} att: {1} result : {2}", cName, iframe.getAttrName(), classs);
                // Missing attribute: a two-byte reply with result code 2, which the client turns
                // into IasNoAttr.
                if (classs == null)
                {
                    _log.log("connectionCallbackData:p2");
                    byte[] result = new byte[2];
                    result[0] = 0x84;
                    result[1] = 2;
                    connection.dataRequest(result);
                    return;
                }

                // Only int, byte, byte[] and string values produce a reply; a value of any other
                // type falls through without sending anything. A byte is widened to int. The
                // layout is result 0 at byte 1, count 1 in bytes 2-3, object id 0 in bytes 4-5 and
                // type 1 at byte 6, then the value big-endian, so 258 gives 00 00 01 02 in bytes
                // 7-10.
                if (classs is int || classs is byte)
                {
                    _log.log("connectionCallbackData:p3");
                    int value = Convert.ToInt32(classs);
                    byte[] result = new byte[11];
                    result[0] = 0x84;
                    result[1] = 0;
                    result[2] = 0;
                    result[3] = 1;
                    result[4] = 0;
                    result[5] = 0;
                    result[6] = 1;
                    result[7] = (byte)((value >> 24) & 0xff);
                    result[8] = (byte)((value >> 16) & 0xff);
                    result[9] = (byte)((value >> 8) & 0xff);
                    result[10] = (byte)(value & 0xff);
                    connection.dataRequest(result);
                    return;
                }
                else if (classs is byte[])
                {
                    _log.log("connectionCallbackData:p4");
                    byte[] str = (byte[])classs;
                    int length = str.Length;
                    byte[] result = new byte[9 + length];
                    result[0] = 0x84;
                    result[1] = 0;
                    result[2] = 0;
                    result[3] = 1;
                    result[4] = 0;
                    result[5] = 0;
                    result[6] = 2;
                    result[7] = (byte)((length >> 8) & 0xff);
                    result[8] = (byte)(length & 0xff);
                    System.Array.Copy(str, 0, result, 9, length);
                    connection.dataRequest(result);
                    return;
                }
                else if (classs is string)
                {
                    _log.log("connectionCallbackData:p5");
                    string s = (string)classs;
                    byte[] str = System.Text.Encoding.ASCII.GetBytes(s);
                    int length = str.Length;
                    byte[] result = new byte[9 + length];
                    result[0] = 0x84;
                    result[1] = 0;
                    result[2] = 0;
                    result[3] = 1;
                    result[4] = 0;
                    result[5] = 0;
                    result[6] = 3;
                    result[7] = 0;
                    result[8] = (byte)length;
                    System.Array.Copy(str, 0, result, 9, length);
                    connection.dataRequest(result);
                    return;
                }
            } // building an unknown operation response
            else
            {
                // Any opcode other than 4 gets a two-byte reply that echoes the opcode with the
                // high bit set, followed by result 0xff.
                _log.log("connectionCallbackData:p6");
                byte[] result = new byte[2];
                result[0] = (byte)(0x80 | iframe.getOpcode());
                result[1] = 0xff;
                connection.dataRequest(result);
            }
        }

    }
    #endregion
}
