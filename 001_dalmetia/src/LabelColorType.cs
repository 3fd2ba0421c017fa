namespace dalmetia
{
    /// <summary>
    /// 提示标签的背景样式（LabelControlExtensions.WriteTipInfo 的 type）
    /// </summary>
    public class LabelColorType
    {
        public const string BlueBack = "BlueBack";
        public const string YellowBack = "YellowBack";
    }
}
