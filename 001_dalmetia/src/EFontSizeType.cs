/*
 * Font size options, valued 9 through 12, plus a separate -1 option.
 */
namespace dalmetia
{
    public enum EFontSizeType
    {
        e标准字体 = 9,
        e大号字体 = 10,
        e加大号字体 = 11,
        e特大号字体 = 12,
        e推荐字号 = -1

    }
}
