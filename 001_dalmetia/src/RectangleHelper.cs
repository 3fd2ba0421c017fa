/*
 * Debugging and hit-test helpers for System.Drawing rectangles: Print writes the name and
 * rectangle to trace listeners, and InRectangle uses Rectangle.Contains, which includes the left
 * and top edges but excludes the right and bottom.
 */
using System;
using System.Linq;

namespace dalmetia
{
    public class RectangleHelper
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Print(System.Drawing.Rectangle rect, string name)
        {
            System.Diagnostics.Trace.WriteLine(name + ":" + rect);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool InRectangle(System.Drawing.Rectangle rect, System.Drawing.Point point)
        {
            return rect.Contains(point);
        }
    }
}
