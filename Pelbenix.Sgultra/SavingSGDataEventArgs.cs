/*
 * Carries a BackgroundWorker and an array of SGData records for a save operation, so that a
 * handler can process the records and report through the worker. Both values are fixed at
 * construction.
 */
using System;
using System.ComponentModel;

namespace Pelbenix.Sgultra
{
    /// <summary>
    /// SGData 를 저장할 때 발생하는 핸들러
    /// </summary>
    public class SavingSGDataEventArgs : EventArgs
    {
        BackgroundWorker _worker;
        SGData[] _sgDataList;
        public SavingSGDataEventArgs(BackgroundWorker worker, SGData[] list)
        {
            _worker = worker;
            _sgDataList = list;
        }

        public BackgroundWorker Worker
        {
            get { return _worker; }
        }

        public SGData[] SGDataList
        {
            get { return _sgDataList; }
        }
    }
}
