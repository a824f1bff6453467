/*
 * Lets the user pick density records that are grouped under a char key. The left list box shows
 * the keys of the bound binder's SGDataMap, and selecting a key loads that key's records into the
 * SGDataListView. Bind must be called before any records appear. The check-all box, the number box
 * and the radio buttons push their state down into the list view. The list view's CheckListChanged
 * flows back up to update the check-all box and to raise CheckItemChanged. In design mode, OnLoad
 * binds sample data so the layout can be previewed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Pelbenix.Sgultra.Wizard {
    [DesignerAttribute(typeof(SGDataSelectControl.SGDataSelectControlDesigner))]
    [ToolboxItem(true)]
    public partial class SGDataSelectControl : UserControl {
        /// <summary>
        /// Set only by Bind and read when an ID is selected in the list box.
        /// </summary>
        private SGUltraBinder _sgBinder;
        /// <summary>
        /// At design time, returning true from GetHitTest lets the control itself handle the mouse
        /// at that point. This makes the listed children usable in the designer instead of the
        /// click being taken as a select or drag.
        /// </summary>
        public class SGDataSelectControlDesigner : ParentControlDesigner {
            /// <summary>
            /// The point arrives in screen coordinates, so each child converts it with
            /// PointToClient before testing its own client rectangle. Disabled children are
            /// skipped.
            /// </summary>
            protected override bool GetHitTest(Point point) {
                SGDataSelectControl ctrl = this.Control as SGDataSelectControl;
                if (ctrl == null) {
                    return false;
                }
                if (ctrl.checkBox1.Enabled && ctrl.checkBox1.ClientRectangle.Contains(ctrl.checkBox1.PointToClient(point))) {
                    return true;
                }
                if (ctrl.rdBtnMatching.Enabled && ctrl.rdBtnMatching.ClientRectangle.Contains(ctrl.rdBtnMatching.PointToClient(point))) {
                    return true;
                }
                if (ctrl.rdBtnOrdering2.Enabled && ctrl.rdBtnOrdering2.ClientRectangle.Contains(ctrl.rdBtnOrdering2.PointToClient(point))) {
                    return true;
                }
                if (ctrl.numericUpDown1.Enabled && ctrl.numericUpDown1.ClientRectangle.Contains(ctrl.numericUpDown1.PointToClient(point))) {
                    return true;
                }
                if (ctrl.lbxSGIDs.Enabled && ctrl.lbxSGIDs.ClientRectangle.Contains(ctrl.lbxSGIDs.PointToClient(point))) {
                    return true;
                }
                if (ctrl.sgDataListView1.Enabled && ctrl.sgDataListView1.ClientRectangle.Contains(ctrl.sgDataListView1.PointToClient(point))) {
                    return true;
                }
                return false;
            }
        }
        public SGDataSelectControl() {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            // The radio buttons copy the list view's current MatchMode, because their Click
            // handlers only carry changes the other way, from button to view.
            this.rdBtnMatching.Checked = this.sgDataListView1.MatchMode == SGDataListView.Matchmode.Match;
            this.rdBtnOrdering1.Checked = this.sgDataListView1.MatchMode == SGDataListView.Matchmode.Order1;
            this.rdBtnOrdering2.Checked = this.sgDataListView1.MatchMode == SGDataListView.Matchmode.Order2;
            // In the designer, this builds a binder with three keys ('c', 'd', 'e') so the lists
            // show content. At run time the caller has to call Bind itself.
            if (this.DesignMode) {
                SGUltraBinder binder = new SGUltraBinder();

                List<SGData> sgDataList = new List<SGData>();
                sgDataList.Add(new SGData('c', 1, 0.9961, "SG(77/77)", 70.9, "°F", DateTime.Now));
                sgDataList.Add(new SGData('c', 99, 0.9961, "SG(77/77)", 71.0, "°F", DateTime.Now));
                sgDataList.Add(new SGData('c', 136, 0.9960, "SG(77/77)", 70.9, "°F", DateTime.Now));
                sgDataList.Add(new SGData('c', 237, 0.9900, "SG(77/77)", 71.0, "°F", DateTime.Now));
                sgDataList.Add(new SGData('c', 238, 0.9962, "SG(77/77)", 71.9, "°F", DateTime.Now));
                sgDataList.Add(new SGData('c', 239, 0.9962, "SG(77/77)", 71.9, "°F", DateTime.Now));
                sgDataList.Add(new SGData('c', 240, 0.9959, "SG(77/77)", 71.9, "°F", DateTime.Now));
                binder.SGDataMap.Add('c', sgDataList);

                List<SGData> sgDataList2 = new List<SGData>();
                sgDataList2.Add(new SGData('d', 241, 0.9966, "SG(77/77)", 71.1, "°F", DateTime.Now));
                sgDataList2.Add(new SGData('d', 242, 0.9965, "SG(77/77)", 71.2, "°F", DateTime.Now));
                sgDataList2.Add(new SGData('d', 243, 0.9965, "SG(77/77)", 71.6, "°F", DateTime.Now));
                sgDataList2.Add(new SGData('d', 245, 0.9968, "SG(77/77)", 71.6, "°F", DateTime.Now));
                sgDataList2.Add(new SGData('d', 246, 0.9968, "SG(77/77)", 71.8, "°F", DateTime.Now));
                sgDataList2.Add(new SGData('d', 248, 0.9970, "SG(77/77)", 72.0, "°F", DateTime.Now));
                sgDataList2.Add(new SGData('d', 249, 0.9972, "SG(77/77)", 72.1, "°F", DateTime.Now));
                sgDataList2.Add(new SGData('d', 250, 0.9973, "SG(77/77)", 72.2, "°F", DateTime.Now));
                binder.SGDataMap.Add('d', sgDataList2);

                List<SGData> sgDataList3 = new List<SGData>();
                sgDataList3.Add(new SGData('e', 251, 0.9966, "SG(77/77)", 71.1, "°F", DateTime.Now));
                sgDataList3.Add(new SGData('e', 252, 0.9966, "SG(77/77)", 71.1, "°F", DateTime.Now));
                sgDataList3.Add(new SGData('e', 254, 0.9966, "SG(77/77)", 71.1, "°F", DateTime.Now));
                sgDataList3.Add(new SGData('e', 255, 0.9966, "SG(77/77)", 71.1, "°F", DateTime.Now));
                sgDataList3.Add(new SGData('e', 257, 0.9966, "SG(77/77)", 71.1, "°F", DateTime.Now));
                sgDataList3.Add(new SGData('e', 258, 0.9966, "SG(77/77)", 71.1, "°F", DateTime.Now));
                sgDataList3.Add(new SGData('e', 260, 0.9966, "SG(77/77)", 71.1, "°F", DateTime.Now));
                sgDataList3.Add(new SGData('e', 261, 0.9966, "SG(77/77)", 71.1, "°F", DateTime.Now));
                sgDataList3.Add(new SGData('e', 264, 0.9966, "SG(77/77)", 71.1, "°F", DateTime.Now));
                sgDataList3.Add(new SGData('e', 268, 0.9966, "SG(77/77)", 71.1, "°F", DateTime.Now));
                sgDataList3.Add(new SGData('e', 269, 0.9966, "SG(77/77)", 71.1, "°F", DateTime.Now));
                binder.SGDataMap.Add('e', sgDataList3);

                this.Bind(binder);
            }
        }
        /// <summary>
        /// Replaces the binder and rebuilds the ID list. Calling it again with another binder drops
        /// the records shown before.
        /// </summary>
        public void Bind(SGUltraBinder binder) {
            this._sgBinder = binder;
            this.InitBind();
        }
        public int CheckItemCount {
            get { return this.sgDataListView1.CheckItemCount; }
        }
        /// <summary>
        /// Only the selected ID's records are ever loaded into the view, because each selection
        /// clears it first. So this returns checked records of that one ID.
        /// </summary>
        public SGData[] GetCheckedSGDatas() {
            return this.sgDataListView1.GetCheckedDatas();
        }
        /// <summary>
        /// Clears both lists, then adds each map key in the map's enumeration order. After Clear
        /// the selected index is -1, so setting it to 0 raises SelectedIndexChanged and loads the
        /// first key's records. With an empty map nothing is selected and the view stays empty.
        /// </summary>
        private void InitBind() {
            this.sgDataListView1.ClearData();
            this.lbxSGIDs.Items.Clear();
            foreach (char id in _sgBinder.SGDataMap.Keys) {
                this.lbxSGIDs.Items.Add(id);
            }
            if (this.lbxSGIDs.Items.Count > 0) {
                this.lbxSGIDs.SelectedIndex = 0;
            }
        }
        private void lbxSGIDs_SelectedIndexChanged(object sender, EventArgs e) {
            // The selection becomes null when the items are cleared, as InitBind does.
            if (this.lbxSGIDs.SelectedItem == null) {
                return;
            }
            // Items were added as boxed chars, so unboxing to char matches their type.
            char id = (char)this.lbxSGIDs.SelectedItem;
            if (this._sgBinder.SGDataMap.ContainsKey(id)) {
                this.sgDataListView1.ClearData();
                List<SGData> datalist=this._sgBinder.SGDataMap[id];
                this.sgDataListView1.Add(datalist.ToArray());
            }
        }
        /// <summary>
        /// This uses Click rather than CheckedChanged, so setting Checked from
        /// sgDataListView1_CheckListChanged does not run CheckAll or UncheckAll again. By the time
        /// Click fires, Checked already holds the new state.
        /// </summary>
        private void checkBox1_Click(object sender, EventArgs e) {
            if (this.checkBox1.Checked) {
                this.sgDataListView1.CheckAll();
            } else {
                this.sgDataListView1.UncheckAll();
            }
        }
        /// <summary>
        /// Checks the box only when every item is checked. It then forwards a bare
        /// CheckItemChanged, and subscribers read CheckItemCount or GetCheckedSGDatas for details.
        /// </summary>
        private void sgDataListView1_CheckListChanged(object sender, CheckListChangeEventArgs e) {
            this.checkBox1.Checked = e.IsFullChecked;
            if (this.CheckItemChanged != null) {
                CheckItemChanged(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// The designer limits Value to 1..999, so the int cast always fits; for example, 5 sets
        /// MinimumCellNo to 5.
        /// </summary>
        private void numericUpDown1_ValueChanged(object sender, EventArgs e) {
            this.sgDataListView1.MinimumCellNo = (int)this.numericUpDown1.Value;
        }
        /// <summary>
        /// Because this is wired to Click, setting Checked in OnLoad does not write MatchMode back
        /// to the view.
        /// </summary>
        private void rdBtnOrdering1_Click(object sender, EventArgs e) {
            this.sgDataListView1.MatchMode = SGDataListView.Matchmode.Order1;
        }
        private void rdBtnOrdering_Click(object sender, EventArgs e) {
            this.sgDataListView1.MatchMode = SGDataListView.Matchmode.Order2;
        }
        private void rdBtnMatching_Click(object sender, EventArgs e) {
            this.sgDataListView1.MatchMode = SGDataListView.Matchmode.Match;
        }
        /// <summary>
        /// Raised after each CheckListChanged from the list view, once the check-all box has been
        /// updated.
        /// </summary>
        public event EventHandler CheckItemChanged;
    }
}
