/*
 * Shows SGData records as checkable rows in a details list, with a cell number column beside each
 * sample number. Add appends rows that start checked and gives each a CellNo counted up from
 * MinimumCellNo. In Match mode the number comes instead from the offset to the first sample No
 * since the last ClearData. RefreshCellNoMatch rewrites that column whenever MatchMode or
 * MinimumCellNo changes, and in Order1 mode also after check changes, where only checked rows get
 * a number. The _skipCheckedEvent flag mutes per-item check handling during batch adds and
 * check-all changes, so CheckListChanged is raised once afterwards with the total and checked
 * counts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Pelbenix.Sgultra.Wizard
{
    [ToolboxItem(true)]
    [ToolboxBitmapAttribute(typeof(ListView))]
    [Designer(typeof(SGDataListViewDesigner))]
    public partial class SGDataListView : UserControl
    {
        /// <summary>
        /// CellのNoとデータ取得順序の比較方法
        /// </summary>
        public enum Matchmode {
            /// <summary>
            /// 取得順に設定　(IRDA取得データ,FLASH最大/最小Index,LOG取得で使用)
            /// </summary>
            Order1 = 0,
            /// <summary>
            /// 取得順に設定　FlashClean時/RemoteControl時/Review時
            /// </summary>
            Order2,
            /// <summary>
            /// データのNoによりCell Noを制御　LOCK時
            /// </summary>
            Match,
        }

        #region #FIELD
        /// <summary>
        /// データの始まりのサンプルNo
        /// </summary>
        private int _startSampleNo;
        /// <summary>
        /// 追加リスト数
        /// </summary>
        private int _addCount;
        /// <summary>
        /// Cell Noの設定方法
        /// 取得順に設定 = 0, 1
        /// 取得IDで相対計算 = 2
        /// </summary>
        private Matchmode _useMatchMode;
        /// <summary>
        /// チェック時イベントダブリスキップ
        /// </summary>
        private bool _skipCheckedEvent;

        /// <summary>
        /// 数値の書式（カルチャ非依存）
        /// </summary>
        private static readonly System.Globalization.CultureInfo _ci = System.Globalization.CultureInfo.InvariantCulture;

        /// <summary>
        /// 表示形式
        /// </summary>
        private static readonly System.Globalization.CultureInfo _cci = System.Globalization.CultureInfo.CurrentCulture;
        #endregion

        /// <summary>
        /// チェック変更イベント
        /// </summary>
        public event EventHandler<CheckListChangeEventArgs> CheckListChanged;
        
        #region #PROPERTY
        /// <summary>
        /// CellのNoとデータ取得順序の比較方法
        /// (ユーザ設定)
        /// </summary>
        public Matchmode MatchMode
        {
            get { return _useMatchMode; }
            set
            {
                // The old value is kept so rows are renumbered only on an actual change, since
                // RefreshCellNoMatch rewrites every row's cell text.
                Matchmode orbMatchMode = _useMatchMode;
                _useMatchMode = value;
                // Cell Noの制御を最新化
                if (orbMatchMode != _useMatchMode) RefreshCellNoMatch();
            }
        }

        /// <summary>
        /// Base added to every computed cell number; with the default 1, the first row added in an
        /// Order mode gets cell 1.
        /// </summary>
        private int _minimumCellNo = 1;
        /// <summary>
        /// Cell番号の最小値（1なら1から番号付けします）
        /// </summary>
        public int MinimumCellNo
        {
            get { return _minimumCellNo; }
            set
            {
                // As with MatchMode, rows are renumbered only when the value really changes.
                int orgCellNo = _minimumCellNo;
                _minimumCellNo = value;
                if (orgCellNo != _minimumCellNo) RefreshCellNoMatch();
            }
        }
        #endregion

        #region #初期化
        public SGDataListView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both counts are read straight from the list; CheckItemCount counts the rows currently
        /// checked.
        /// </summary>
        public int ItemCount
        {
            get { return listView1.Items.Count; }
        }

        public int CheckItemCount
        {
            get { return listView1.CheckedItems.Count; }
        }
        #endregion

        #region #UserControl
        /// <summary>
        /// UserControl
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Sample rows are added only at design time so the designer shows filled columns; they
            // go through the private Add, so the start sample becomes No 1 and no CheckListChanged
            // is raised.
            if (this.DesignMode == true)
            {
                this.Add(new SGData('C', 1,    0.9961, "SG(77/77)", 70.9, "°F", DateTime.Now));
                this.Add(new SGData('C', 99,   0.9961, "SG(77/77)", 71.0, "°F", DateTime.Now));
                this.Add(new SGData('C', 136,  0.9960, "SG(77/77)", 70.9, "°F", DateTime.Now));
                this.Add(new SGData('C', 237,  0.9900, "SG(77/77)", 71.0, "°F", DateTime.Now));
                this.Add(new SGData('C', 238,  0.9962, "SG(77/77)", 71.9, "°F", DateTime.Now));
                this.Add(new SGData('C', 239,  0.9962, "SG(77/77)", 71.9, "°F", DateTime.Now));
                this.Add(new SGData('C', 240,  0.9959, "SG(77/77)", 71.9, "°F", DateTime.Now));
                this.Add(new SGData('D', 241,  0.9966, "SG(77/77)", 71.1, "°F", DateTime.Now));
                this.Add(new SGData('D', 242,  0.9965, "SG(77/77)", 71.2, "°F", DateTime.Now));
                this.Add(new SGData('D', 243,  0.9965, "SG(77/77)", 71.6, "°F", DateTime.Now));
                this.Add(new SGData('D', 244,  0.9967, "SG(77/77)", 71.4, "°F", DateTime.Now));
                this.Add(new SGData('D', 245,  0.9968, "SG(77/77)", 71.6, "°F", DateTime.Now));
                this.Add(new SGData('D', 246,  0.9968, "SG(77/77)", 71.8, "°F", DateTime.Now));
                this.Add(new SGData('D', 247,  0.9969, "SG(77/77)", 71.9, "°F", DateTime.Now));
                this.Add(new SGData('D', 248,  0.9970, "SG(77/77)", 72.0, "°F", DateTime.Now));
                this.Add(new SGData('D', 249,  0.9972, "SG(77/77)", 72.1, "°F", DateTime.Now));
                this.Add(new SGData('D', 250,  0.9973, "SG(77/77)", 72.2, "°F", DateTime.Now));

            }
        }
        #endregion

        #region #データ取替(Add/Clear)
        /// <summary>
        /// Adds one row and raises no event; outside callers use the array overload. _addCount and
        /// _startSampleNo carry over between calls until ClearData, so numbering continues from
        /// earlier batches.
        /// </summary>
        private void Add(SGData data)
        {
            // データ追加位置の判断
            if (_addCount == 0)
            {
                // 最初の数を開始サンプルとして記録
                _startSampleNo = data.No;
            }
            // Match mode numbers rows by their distance from the first sample No. If the first No
            // is 99 and MinimumCellNo is 1, a later No 136 gives 1 + 37 = 38. A No below the first
            // gives a cell below the minimum.
            if (MatchMode == Matchmode.Match)
            {
                int no = data.No - _startSampleNo;
                data.CellNo = _minimumCellNo + no;
            }
            else
            {
                // 取得リスト数の最小値を開始CellNoとして設定
                data.CellNo = _minimumCellNo + _addCount;
            }

            // Columns follow the designer order: No, cell number, value, unit, temperature,
            // temperature unit, timestamp. Numbers use the invariant culture and are right-aligned
            // to width 4. Values show up to four decimals, so 0.9960 shows as 0.996. Only the
            // timestamp uses the current culture.
            ListViewItem item = new ListViewItem(string.Format(_ci, "{0,4}", data.No));
            item.SubItems.Add(new ListViewItem.ListViewSubItem(item, string.Format(_ci, "{0,4}", data.CellNo)));
            item.SubItems.Add(new ListViewItem.ListViewSubItem(item, string.Format(_ci, "{0:0.####}", data.Data)));
            item.SubItems.Add(new ListViewItem.ListViewSubItem(item, data.Unit));
            item.SubItems.Add(new ListViewItem.ListViewSubItem(item, data.Temperature.ToString(_ci)));
            item.SubItems.Add(new ListViewItem.ListViewSubItem(item, data.TempUnit.ToString(_ci)));
            item.SubItems.Add(new ListViewItem.ListViewSubItem(item, data.DateTime.ToString(_cci)));
            // Each new row starts checked, and the SGData object is kept in Tag so GetCheckedDatas
            // and RefreshCellNoMatch can read it back.
            item.Checked = true;
            item.Tag = data;
            listView1.Items.Add(item);
            _addCount++;
        }

        public void Add(SGData[] datas)
        {
            // The flag stays set across the loop so check events from the new rows are ignored;
            // one CheckListChanged with the final counts follows. An empty array still raises it.
            _skipCheckedEvent = true;
            foreach (SGData d in datas)
            {
                this.Add(d);
            }
            _skipCheckedEvent = false; // ダブリイベントチェックスキップフラグ
            // チェックイベント
            if (CheckListChanged != null)CheckListChanged(this, new CheckListChangeEventArgs(listView1.Items.Count, listView1.CheckedItems.Count));
        }

        public void ClearData()
        {
            // Resetting _addCount makes the next Add record a new start sample. No
            // CheckListChanged is raised here.
            listView1.Items.Clear();
            _startSampleNo = 0;
            _addCount = 0;
        }
        #endregion

        #region #主制御メソッド(4種類)
        /// <summary>
        /// Checkを全部有効にする
        /// </summary>
        public void CheckAll()
        {
            InnerChangeAllCheck(true);
        }

        /// <summary>
        /// Checkを全部無効にする
        /// </summary>
        public void UncheckAll()
        {
            InnerChangeAllCheck(false);
        }

        /// <summary>
        /// チェックが有効なデータを全部返す
        /// </summary>
        /// <returns></returns>
        public SGData[] GetCheckedDatas()
        {
            // Rows come in CheckedItems order, and rows whose Tag is not SGData are skipped.
            // ToArray copies the items, so clearing the list in finally leaves the returned array
            // intact.
            List<SGData> list = new List<SGData>();
            try
            {
                foreach (ListViewItem item in listView1.CheckedItems)
                {
                    if (item.Tag is SGData) list.Add((SGData)item.Tag);
                }
                return list.ToArray();
            }
            finally
            {
                list.Clear();
            }
        }
        #endregion

        #region #内部処理
        /// <summary>
        /// Matchモード時、CellのNoを再計算し修正する。
        /// </summary>
        private void RefreshCellNoMatch()
        {
            // In Order1 mode the counter no advances only on checked rows: checked, unchecked,
            // checked gives cells 1, -1 (shown blank), 2 with MinimumCellNo 1. Order2 uses the row
            // index, so unchecked rows keep a number. Match recomputes each cell from No and
            // _startSampleNo.
            if (listView1.Items.Count > 0)
            {
                int no = 0;
                for (int i = 0; i < listView1.Items.Count; i++)
                {
                    ListViewItem item = listView1.Items[i];
                    SGData data = item.Tag as SGData;
                    if (data != null)
                    {
                        string str = "";
                        if (MatchMode == Matchmode.Match)
                        {
                            // 一致モード
                            int cell = data.No - _startSampleNo;
                            data.CellNo = _minimumCellNo + cell;
                            str = string.Format(_ci, "{0,4}", data.CellNo);
                        }
                        else if (MatchMode == Matchmode.Order2)
                        {
                            // 取得順表示2　リストビューの並び順
                            data.CellNo = _minimumCellNo + i;
                            str = string.Format(_ci, "{0,4}", data.CellNo);
                        }
                        else if (item.Checked)
                        {
                            // 取得順表示（Checkedでカウントアップ）
                            data.CellNo = _minimumCellNo + no;
                            no++;
                            str = string.Format(_ci, "{0,4}", data.CellNo);
                        }
                        else
                        {
                            // チェックを外す
                            data.CellNo = -1;
                            str = "";
                        }
                        // SubItems[1] is the cell column, the second one created in Add.
                        item.SubItems[1].Text = str;
                    }
                }
            }
        }

        /// <summary>
        /// Checkedを一律に変更する
        /// </summary>
        /// <param name="check"></param>
        private void InnerChangeAllCheck(bool check)
        {
            // On an empty list nothing changes and no event is raised.
            if (listView1.Items.Count > 0)
            {
                // The flag stops the per-item handler from running, so the refresh and the event
                // below happen once rather than for each toggled row. BeginUpdate and EndUpdate
                // hold back repainting until all rows are set.
                _skipCheckedEvent = true;
                listView1.BeginUpdate();
                foreach (ListViewItem item in listView1.Items)
                {
                    if (item.Checked != check) item.Checked = check;
                }
                listView1.EndUpdate();
                _skipCheckedEvent = false;
                // チェック状態はCellNoに関係するのでNoUpdate
                if (MatchMode == Matchmode.Order1) RefreshCellNoMatch();
                if (CheckListChanged != null) CheckListChanged(this, new CheckListChangeEventArgs(listView1.Items.Count, listView1.CheckedItems.Count));
            }
        }
        #endregion

        #region #ListView
        private void listView1_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Check changes are ignored while disposing or during batch updates. The block below
            // also needs a subscriber, so with no CheckListChanged handler an Order1 cell column
            // is not refreshed after a single check change.
            if (this.Disposing || this.IsDisposed || _skipCheckedEvent == true) return;
            // チェックと最終の選択だけ別で設定するので、
            if (_skipCheckedEvent == false && CheckListChanged != null)
            {
                // チェックが変更された時はNo.と連動してCell No.が変わるので即時変更。
                if (MatchMode == Matchmode.Order1) RefreshCellNoMatch();
                CheckListChanged(this, new CheckListChangeEventArgs((listView1.Items.Count), listView1.CheckedItems.Count));
            }
        }

        /// <summary>
        /// マウスのポイントがこのコンポーネント上でUP
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        protected internal bool GetHitTest(Point point)
        {
            // point is in screen coordinates; it is converted to the list's client coordinates and
            // tested against the list's client rectangle.
            return listView1.ClientRectangle.Contains(listView1.PointToClient(point));
        }
        #endregion
    }
}
