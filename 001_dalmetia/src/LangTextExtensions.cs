namespace dalmetia
{
    public static class LangTextExtensions
    {
        /// <summary>
        /// 界面显示用的文本，即值本身的文本；null 仍为 null
        /// </summary>
        public static string LangText(this object o)
        {
            return o?.ToString();
        }
    }
}
