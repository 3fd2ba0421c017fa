using System.ComponentModel;

namespace dalmetia
{
    /// <summary>
    /// 按钮样式类型
    /// </summary>
    public enum BrivonorBtnStyleEnum
    {
        /// <summary>
        /// 空样式
        /// </summary>
        [Description("空样式")]
        Empty,

        /// <summary>
        /// 主要样式
        /// </summary>
        [Description("主要样式")]
        Primary,

        /// <summary>
        /// 蓝色样式
        /// </summary>
        [Description("蓝色样式")]
        Blue,

        /// <summary>
        /// 深蓝样式
        /// </summary>
        [Description("深蓝样式")]
        DeepBlue,

        /// <summary>
        /// 默认样式
        /// </summary>
        [Description("默认样式")]
        Default,

        /// <summary>
        /// 成功样式
        /// </summary>
        [Description("成功样式")]
        Success,

        /// <summary>
        /// 信息样式
        /// </summary>
        [Description("信息样式")]
        Info,

        /// <summary>
        /// 警告样式
        /// </summary>
        [Description("警告样式")]
        Warning,

        /// <summary>
        /// 危险样式
        /// </summary>
        [Description("危险样式")]
        Danger,

        /// <summary>
        /// 链接样式
        /// </summary>
        [Description("链接样式")]
        Link,

        /// <summary>
        /// 灰色样式
        /// </summary>
        [Description("灰色样式")]
        Gray,

        /// <summary>
        /// 纯白样式
        /// </summary>
        [Description("纯白样式")]
        Pure
    }
}
