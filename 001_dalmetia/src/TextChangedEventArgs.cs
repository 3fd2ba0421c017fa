namespace dalmetia
{
    public class TextChangedEventArgs
    {
        /// <summary>
        /// Message is set once here and cannot change afterwards.
        /// </summary>
        public TextChangedEventArgs(string i)
        {
            Message = i;
        }
        public string Message { get; }
    }
}
