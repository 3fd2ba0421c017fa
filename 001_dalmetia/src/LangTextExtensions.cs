namespace dalmetia
{
    public static class LangTextExtensions
    {
        /// <summary>
        /// 界面显示用的语言文本；没有语言表时即为值本身的文本，null 仍为 null
        /// </summary>
        public static string LangText(this object o)
        {
            return o?.ToString();
        }
    }
}
