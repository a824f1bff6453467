using System;
using System.Diagnostics;
using System.Text;

namespace GalveRel.OBEX {

    /// <summary>
    /// Root class of ObexObject. Minimal implementation.
    /// </summary>
    public class ObexObject {
        private string name;
        private string description;
        private int length;
        private byte[] data;
        private int offset;

        /// <summary>
        /// Create an Obex object faking all parameters
        /// </summary>
        public ObexObject() {
            name = null;
            length = 0;
            offset = 0;
            data = new byte[1024];
        }
		
        /// <summary>
        /// Create an Obex object knowing the name of the file and it size
        /// </summary>
        /// <param name="name"></param>
        /// <param name="size"></param>
        public ObexObject(string name, int size) {
            this.name = name;
            length = size;
            offset = 0;
            if (size != 0)
                data = new byte[size];
            else
                data = new byte[1024];
        }
		
        /// <summary>
        /// Create an Obex object using many parameters from a previous object
        /// </summary>
        /// <param name="prev"></param>
        /// <param name="name"></param>
        /// <param name="size"></param>
        public ObexObject(ObexObject prev, string name, int size) {
            if (prev.getName() != null)
                this.name = prev.getName();
            else
                this.name = name;
            int plength = prev.getLength();
            if (plength != 0) {
                if (plength > size)
                    data = prev.getData();
                else {
                    data = new byte[size];
                    Array.Copy(prev.getData(), 0, data, 0, plength);
                }
                offset = prev.getOffset();
                length = plength;
            }
            else {
                if (size > 0)
                    data = new byte[size];
                else
                    data = new byte[1024];
                offset = 0;
            }
        }

        /// <summary>
        /// Returns the attachment filename
        /// </summary>
        /// <returns></returns>
        public string getName() {
            return name;
        }
		
        /// <summary>
        /// Returns the size of the attachment
        /// </summary>
        /// <returns></returns>
        public int getLength() {
            return length;
        }
		
        /// <summary>
        /// Returns the offset from the attachment
        /// </summary>
        /// <returns></returns>
        public int getOffset() {
            return offset;
        }
		
        /// <summary>
        /// Sets the Attachment name
        /// </summary>
        /// <param name="name"></param>
        public void setName(string name) {
            this.name = name;
        }
		
        /// <summary>
        /// Returns the object content description
        /// </summary>
        /// <returns></returns>
        public string getDescription() {
            return description;
        }
		
        /// <summary>
        /// Sets the object content description
        /// </summary>
        /// <param name="description"></param>
        public void setDescription(string description) {
            this.description = description;
        }
		
        /// <summary>
        /// Sets length of the attachment
        /// </summary>
        /// <param name="len"></param>
        public void setLength(int len) {
            length = len;
            if (len > data.Length) {
                byte[] ndata = new byte[len];
                Array.Copy(data, 0, ndata, 0, data.Length);
                data = ndata;
            }
        }
		
        /// <summary>
        /// Get the attachment as a byte array
        /// </summary>
        /// <returns></returns>
        public byte[] getData() {
            return data;
        }
		
        /// <summary>
        /// Append more data to the buffer
        /// </summary>
        /// <param name="ndata"></param>
        public void append(byte[] ndata) {
            if (offset + ndata.Length > data.Length) {
                byte[] nd = new byte[offset + 2 * ndata.Length];
                Array.Copy(data, 0, nd, 0, data.Length);
                data = nd;
            }
            Array.Copy(ndata, 0, data, offset, ndata.Length);
            offset += ndata.Length;
            if (length < offset)
                length = offset;
        }

        /// <summary>
        /// Append variable size data to the buffer
        /// </summary>
        /// <param name="ndata"></param>
        /// <param name="start"></param>
        /// <param name="len"></param>
        public void append(byte[] ndata, int start, int len) {
            Trace.WriteLine(string.Format("\t OBEX bs:{0} start:{1} len:{2}", ndata.Length, start, len));
            if(ndata.Length > start) {
                if (start + len <= ndata.Length) {
                    Trace.WriteLine("\t buffer:" + BitConverter.ToString(ndata, start, len));
                    Trace.WriteLine("\t text:" + Encoding.ASCII.GetString(ndata, start, len));
                } else {
                    Trace.WriteLine("\t buffer:" + BitConverter.ToString(ndata, start));
                    Trace.WriteLine("\t text:" + Encoding.ASCII.GetString(ndata, start, ndata.Length - start));
                }
            }
            if (offset + len > data.Length) {
                byte[] nd = new byte[offset + 2 * len];
                Array.Copy(data, 0, nd, 0, data.Length);
                data = nd;
            }
            Array.Copy(ndata, start, data, offset, len);
            offset += len;
            if (length < offset)
                length = offset;
        }
    }
}
