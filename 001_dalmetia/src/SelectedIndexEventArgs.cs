/*
 * Carries a chosen index and optional text, which defaults to empty, to event handlers.
 */
using System;

namespace dalmetia
{
    public class SelectedIndexEventArgs
    {
        public SelectedIndexEventArgs(int index, string text = "")
        {
            Index = index;
            Text = text;
        }
        public int Index { get; }
        public string Text { get; }
    }
}
