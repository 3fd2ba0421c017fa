/*
 * Four movement directions, numbered from 1 (Upward) through 4 (Rightward).
 */
namespace dalmetia
{
    public enum GraphDirection
    {
        /// <summary>上走</summary>
        Upward = 1,
        /// <summary>下走</summary>
        Downward,
        /// <summary>左走</summary>
        Leftward,
        /// <summary>右走</summary>
        Rightward
    }
}
