using System.Drawing;
using System.Windows.Forms;

namespace dalmetia.Configuration
{
    /// <summary>
    /// カタログ画面の共通リソース
    /// </summary>
    public static class CatalogAppResource
    {
        private static ImageList _CheckBoxesImages;

        /// <summary>
        /// チェックボックスの状態画像 (0: 未選択, 1: 選択, 2: 不確定)
        /// </summary>
        public static ImageList CheckBoxesImages
        {
            get
            {
                // Built on first read, then the same list is returned to every caller.
                if (_CheckBoxesImages == null)
                {
                    _CheckBoxesImages = new ImageList { ImageSize = new Size(16, 16) };
                    // This order fixes the image indexes: 0 unchecked, 1 checked, 2 checked and
                    // greyed for the indeterminate state.
                    foreach (var state in new[] { ButtonState.Normal, ButtonState.Checked, ButtonState.Checked | ButtonState.Inactive })
                    {
                        var bmp = new Bitmap(16, 16);
                        using (var g = Graphics.FromImage(bmp))
                        {
                            // A 14x14 box inset by 1 leaves a one-pixel margin inside each 16x16
                            // image.
                            ControlPaint.DrawCheckBox(g, new Rectangle(1, 1, 14, 14), state | ButtonState.Flat);
                        }
                        _CheckBoxesImages.Images.Add(bmp);
                    }
                }
                return _CheckBoxesImages;
            }
        }
    }
}
