using System;

namespace Pelbenix.Sgultra
{
    /// <summary>
    /// SGData 를 받았을 때의 이벤트
    /// </summary>
    public class SGDataEventArgs : EventArgs
    {
        SGData _sgData;
        /// <summary>
        /// Create EventArgs
        /// </summary>
        /// <param name="data"></param>
        public SGDataEventArgs(SGData data)
        {
            // The same instance that was stored in the binder's map, so changes through it change
            // the stored reading.
            _sgData = data;
        }

        public SGData SGData
        {
            get
            {
                return _sgData;
            }
        }
    }
}
