/*
 * Carries one DataInfo as an event argument. It is set once at construction and exposed read-only
 * afterwards.
 */
using System;

using NorbeMex._2008.core.constants;

namespace NorbeMex._2008.core.dataBase
{
    public class DataInfoEventArgs : EventArgs
    {
        private DataInfo _dataInfo;
        public DataInfo DataInfo
        {
            get { return _dataInfo; }
        }
        public DataInfoEventArgs(DataInfo dataInfo)
        {
            _dataInfo = dataInfo;
        }
    }
}
