namespace dalmetia
{
    public class TextEventArgs 
    {
        /// <summary>
        /// Text is set once here and is read-only afterwards.
        /// </summary>
        public TextEventArgs(string init)
        {
            Text = init;
        }
        public string Text { get; }
    }
}
