using System.Drawing;
using System.Windows.Forms.Design;

namespace Pelbenix.Sgultra.Wizard
{
    public class SGDataListViewDesigner : ParentControlDesigner
    {
        // 컨트롤을 클릭하면 하지 못하도록 함
        // 클릭할 경우 불필요한 행 삭제가 일어나기 때문
        protected override bool GetHitTest(Point point)
        {
            // Clicks go to the view only when it is an SGDataListView; otherwise the designer
            // keeps them.
            SGDataListView view = this.Control as SGDataListView;
            if (view == null)
                return false;

            return view.GetHitTest(point);
        }
    }
}
