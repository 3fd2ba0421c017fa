namespace dalmetia
{
    /// <summary>
    /// Keys for configuring one grid column. A value is the literal key text and can differ from
    /// the member name: DataTypeName is "DataType".
    /// </summary>
    public class ColumnConf
    {
        /// <summary>
        /// 标题
        /// </summary>
        public const string Caption = "Caption";

        /// <summary>
        /// 绑定属性
        /// </summary>
        public const string FieldName = "FieldName";

        /// <summary>
        /// 宽度
        /// </summary>
        public const string Width = "Width";

        /// <summary>
        /// 最大宽度
        /// </summary>
        public const string MaxWidth = "MaxWidth";

        /// <summary>
        /// 最小宽度
        /// </summary>
        public const string MinWidth = "MinWidth";

        /// <summary>
        /// 是否可见
        /// </summary>
        public const string Visible = "Visible";

        /// <summary>
        /// 名称
        /// </summary>
        public const string Name = "Name";

        /// <summary>
        /// 类型名称
        /// </summary>
        public const string DataTypeName = "DataType";

        /// <summary>
        /// 是否包含再导出信息中
        /// </summary>
        public const string IsExported = "IsExported";
    }
}
