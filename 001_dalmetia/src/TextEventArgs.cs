/*
 * Wraps one read-only text value passed to event handlers.
 */
namespace dalmetia
{
    public class TextEventArgs 
    {
        public TextEventArgs(string text)
        {
            Text = text;
        }
        public string Text { get; }
    }
}
