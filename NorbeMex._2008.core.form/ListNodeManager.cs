/*
 * Fills a ListView with one item per child entry, copied either from tree nodes or from a
 * DataInfo's children. Both builders clear the list first and wrap the work in BeginUpdate and
 * EndUpdate so the control redraws once.
 */
using System;
using System.Windows.Forms;
using NorbeMex._2008.core.dataBase;

namespace NorbeMex._2008.core.form
{
    class ListNodeManager
    {
        private ListView _listView;

        /// <summary>
        /// Reading this while no view is set throws NullReferenceException; the constructor accepts
        /// null, so the error shows only at the first build.
        /// </summary>
        public System.Windows.Forms.ListView ListView
        {
            get
            {
                if (_listView == null)
                {
                    throw new NullReferenceException("listView is null");
                }

                return _listView;
            }
            set { _listView = value; }
        }

        public ListNodeManager(ListView listView)
        {
            ListView = listView;
        }

        public void buildListViewByTreeNodeCollection(TreeNodeCollection treeNodes)
        {
            ListView.BeginUpdate();
            ListView.Items.Clear();
            DataInfo dataInfo;
            ListViewItem listItem;

            foreach (TreeNode node in treeNodes)
            {
                // The as cast leaves Tag null when a node holds something other than a DataInfo.
                dataInfo = node.Tag as DataInfo;
                listItem = new ListViewItem();
                listItem.Text = node.Text;
                listItem.Tag = dataInfo;
                listItem.ImageIndex = node.ImageIndex;
                listItem.StateImageIndex = node.StateImageIndex;
                ListView.Items.Add(listItem);

            }
            ListView.EndUpdate();

        }

        internal void buildListViewByDataInfo(DataInfo parentInfo)
        {
            ListView.BeginUpdate();
            ListView.Items.Clear();
            ListViewItem listItem;
            foreach (DataInfo dataInfo in parentInfo.getChildDataInfos())
            {
                listItem = new ListViewItem();
                listItem.Text = dataInfo.Name;
                listItem.Tag = dataInfo;
                // The image follows the numeric value of DataStateType, so the image list must be
                // ordered to match that enum.
                listItem.ImageIndex = (int)dataInfo.DataStateType;
                listItem.StateImageIndex = listItem.ImageIndex;
                ListView.Items.Add(listItem);
            }
            ListView.EndUpdate();
        }
    }
}
