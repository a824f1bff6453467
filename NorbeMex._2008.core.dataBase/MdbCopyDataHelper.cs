/*
 * Copies a tree of DataInfo nodes into another manager's database on a BackgroundWorker. Each
 * node's row is read through its own manager, copied by the target section of the same category
 * and type, re-parented to the node just created in the target, and added there. The DataInfo
 * returned by that add becomes the parent of the node's children. Children of a date are cells and
 * go in one batch into the site's cell table. initWorker must run before run, cancel, IsBusy or
 * Worker, and ParentPath seeds the path shown in progress messages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;

using NorbeMex._2008.core.constants;

namespace NorbeMex._2008.core.dataBase
{
    public class MdbCopyDataHelper
    {
        /// <summary>
        /// Raised for every copied node and cell without a null check, so a handler must be
        /// attached before run.
        /// </summary>
        [Category("PrograssHandler"), Description("데이터 복사중 표시할 메세지.")]
        public event prograssMessageHandler PrograssMessage;

        public IMDBManager TargetMdbManager { get; set; }
        public IMDBManager SourceMdbManager { get; set; }
        public List<DataInfo> SourceDataInfos { get; set; }
        public bool IsBusy { get { return _copyWorker.IsBusy; } }
        public BackgroundWorker Worker { get { return _copyWorker; } }
        public DataInfo ParentInfo
        {
            get { return _parentInfo; }
            set { _parentInfo = value; }
        }

        public string ParentPath
        {
            get
            {
                return _parentPath;
            }
            set
            {
                _parentPath = value;
                // Resets the path stack to just the new root, so a later copy starts from a clean
                // path.
                _pathStack.Clear();
                _pathStack.Push(_parentPath);
            }
        }
        private Stack<string> _pathStack = new Stack<string>();

        public void run()
        {
            _copyWorker.RunWorkerAsync();
        }

        public void cancel()
        {
            _copyWorker.CancelAsync();
        }

        private BackgroundWorker _copyWorker;
        private DataInfo _parentInfo;
        private string _parentPath;

        public void initWorker()
        {
            _copyWorker = new BackgroundWorker();
            _copyWorker.WorkerSupportsCancellation = true;
            _copyWorker.DoWork += new DoWorkEventHandler(_copyWorker_DoWork);
        }
        
        private string getParentFullPath()
        {
            // Stack.ToArray yields the top item first, so the loop runs backwards; e.g. after
            // pushing A and then B it builds A\B\.
            StringBuilder b = new StringBuilder();
            string[] paths = _pathStack.ToArray();
            for (int i = paths.Length - 1; i >= 0; --i)
            {
                b.Append(paths[i]);
                b.Append(@"\");
            }
            return b.ToString();
        }

        private static TraceHelper trace = new TraceHelper("MdbCopyDataHelper");


        void _copyWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            copyAndAddData(SourceDataInfos, ParentInfo);
            // Set after the walk so that the worker reports the run as cancelled when it stopped
            // early.
            if (_copyWorker.CancellationPending) e.Cancel = true;
        }

        private void copyAndAddData(List<DataInfo> dataInfos, DataInfo parentInfo)
        {
            string parentPath = getParentFullPath();
            foreach (var target in dataInfos)
            {
                if (_copyWorker.CancellationPending) return;
                var dataBaseSection = TargetMdbManager.getDataBsaseSectioin(target.DataCategory, target.DataType);
                var newRow = dataBaseSection.copyDataRow(target.DataRow);
                dataBaseSection.setParentID(newRow, parentInfo.KeyID);
                var info = dataBaseSection.AddDataRow(newRow);
                string name = info.Name;
                PrograssMessage(this, parentPath + name);

                var childInfos = target.getChildDataInfos();
                if (childInfos.Count > 0)
                {
                    _pathStack.Push(name);

                    if (DataType.DATE == target.DataType)
                    {
                        // parentInfo is the bank just created; its ParentKeyID is taken as the
                        // site ID that picks the cell table.
                        int siteID = parentInfo.ParentKeyID;
                        copyAndAddDataOfCell(childInfos, info, siteID);
                    }
                    else
                    {
                        copyAndAddData(childInfos, info);
                    }

                    _pathStack.Pop();
                }
            }
        }


        private void copyAndAddDataOfCell(List<DataInfo> dataInfos, DataInfo parentInfo, int siteID)
        {
            string parentPath = getParentFullPath();

            if (dataInfos.Count == 0) return;

            // One section serves the whole list, taken from the list's first element.
            var dataBaseSection = TargetMdbManager.getDataBsaseSectioin(dataInfos[0].DataCategory, dataInfos[0].DataType);
            int i = 1;
            System.Data.DataRow tempRow;

            foreach (var target in dataInfos)
            {
                if (_copyWorker.CancellationPending) break;
                if (siteID == 0) throw new Exception("cannot find site id while copy cell");

                tempRow = dataBaseSection.copyDataRow(target.DataRow, siteID);
                dataBaseSection.setParentID(tempRow, parentInfo.KeyID);
                dataBaseSection.AddDataRow(tempRow, siteID);

                PrograssMessage(this, parentPath + (i++));
            }

            // Runs once per batch, also after a cancel, so cells added before the stop are still
            // written.
            dataBaseSection.update(siteID);
        }
    }
}
