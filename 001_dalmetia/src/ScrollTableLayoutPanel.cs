using System.Drawing;
using System.Windows.Forms;

namespace dalmetia
{
    /// <summary>
    /// 逐格添加控件的TableLayoutPanel：行不够时自动加行，鼠标在MouseContainer上滚轮时滚动
    /// </summary>
    public class ScrollTableLayoutPanel : TableLayoutPanel
    {
        private Control mouseContainer;
        private int nextCell;

        public Control MouseContainer
        {
            get { return mouseContainer; }
            set
            {
                // The old container is unhooked first, so a replaced container stops scrolling
                // this panel.
                if (mouseContainer != null) mouseContainer.MouseWheel -= OnContainerMouseWheel;
                mouseContainer = value;
                if (mouseContainer != null) mouseContainer.MouseWheel += OnContainerMouseWheel;
            }
        }

        /// <summary>
        /// 放到下一个空格；设计器声明的行保持原样，内容从其后的行开始
        /// </summary>
        public void AddCtrl(Control control)
        {
            // The first add starts after the designer's rows. With 2 row styles and 3 columns,
            // nextCell becomes 6, which is row 2, column 0.
            if (Controls.Count == 0) nextCell = RowStyles.Count * ColumnCount;
            // The column is nextCell % ColumnCount and the row is nextCell / ColumnCount. AddRow
            // grows RowCount to reach that row.
            Controls.Add(control, nextCell % ColumnCount, AddRow(nextCell / ColumnCount));
            nextCell++;
        }

        /// <summary>
        /// 控件占满整行，其后的控件从下一行开始
        /// </summary>
        public void AddSpanControl(Control control)
        {
            SetColumnSpan(control, ColumnCount);
            // Only acts once the control is in this panel. The next AddCtrl then starts at column
            // 0 of the following row.
            if (control.Parent == this) nextCell = (GetRow(control) + 1) * ColumnCount;
        }

        private int AddRow(int row)
        {
            if (RowCount <= row) RowCount = row + 1;
            while (RowStyles.Count < RowCount) RowStyles.Add(new RowStyle(SizeType.AutoSize));
            return row;
        }

        public void Clear()
        {
            Controls.Clear();
            RowStyles.Clear();
            RowCount = 0;
            nextCell = 0;
        }

        private void OnContainerMouseWheel(object sender, MouseEventArgs e)
        {
            // 已被滚动过（自身的AutoScroll）的滚轮消息不再处理
            var handled = e as HandledMouseEventArgs;
            if (handled != null && handled.Handled) return;
            // AutoScrollPosition reads back negative but is set as positive, hence the sign flips.
            // A positive Delta (wheel up) scrolls toward the top.
            AutoScrollPosition = new Point(-AutoScrollPosition.X, -AutoScrollPosition.Y - e.Delta);
            // Marks the wheel message handled so it is not scrolled a second time.
            if (handled != null) handled.Handled = true;
        }
    }
}
