using System;

namespace dalmetia
{
    public class SelectedIndexEventArgs
    {
        /// <summary>
        /// Index and Text are fixed at construction, and Text defaults to an empty string.
        /// </summary>
        public SelectedIndexEventArgs(int setup_length, string result = "")
        {
            Index = setup_length;
            Text = result;
        }
        public int Index { get; }
        public string Text { get; }
    }
}
