/*
 * Carries one message string, set once, to text-change handlers.
 */
namespace dalmetia
{
    public class TextChangedEventArgs
    {
        public TextChangedEventArgs(string message)
        {
            Message = message;
        }
        public string Message { get; }
    }
}
