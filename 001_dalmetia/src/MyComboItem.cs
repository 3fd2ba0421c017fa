namespace dalmetia
{
    /// <summary>
    /// 自定义下拉项
    /// </summary>
    public class MyComboItem
    {
        /// <summary>
        /// 显示文本
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// 值
        /// </summary>
        public object Value { get; set; }

        /// <summary>
        /// 实例化
        /// </summary>
        public MyComboItem()
        {

        }

        /// <summary>
        /// 实例化
        /// </summary>
        /// <param name="text"></param>
        /// <param name="value"></param>
        public MyComboItem(string text, object value)
        {
            // Value can hold any object; only Text is used for display.
            this.Text = text;
            this.Value = value;
        }

        /// <summary>
        /// 重写到字符串方的
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Lists that show items through ToString, such as ComboBoxEdit items, display Text.
            return Text;
        }
    }
}
