/*
 * Applies the shared look to WinForms DataGridView controls and clears their contents. Setting
 * fixes the header and row sizes and blocks row add, delete and column reorder. It turns on
 * copying without header text, sets single-line borders, and takes fonts and colors from
 * PickStatus.Profile. Clear empties a grid whether it is bound or filled by hand. Inside Setting,
 * the order of steps matters, because some colors are copied from values that later lines replace.
 */
using System.Windows.Forms;

namespace dalmetia
{
    //DataGridViewの共通デザイン設定クラス
    public class DataGridViewSetting
    {
        private static DataGridViewSetting DeleteStruct;

        static DataGridViewSetting()
        {
            dalmetia.States.WrapperThreadStatus.InsertParam();
            RegisterStruct();
            dalmetia.States.WrapperThreadStatus.InvokeParam();
            InterruptStruct();
        }

        //DataGridViewにデザイン設定をする
        public static void Setting(DataGridView grid)
        {
            //デザイン設定
            #region ヘッダ
            //列ヘッダのサイズをユーザーが変更できるかどうか
            grid.AllowUserToResizeColumns = false;
            //行ヘッダのサイズをユーザーが変更できるかどうか
            grid.AllowUserToResizeRows = false;
            //ヘッダーの高さを変更できないようにする
            grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            //列ヘッダーの改行を無くす
            grid.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            #endregion
            #region 編集不可領域
            //コピー可にする
            grid.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            //選択時の色を通常時と同じにする
            grid.DefaultCellStyle.SelectionBackColor = grid.DefaultCellStyle.BackColor;
            grid.DefaultCellStyle.SelectionForeColor = grid.DefaultCellStyle.ForeColor;
            //編集不可領域のバックグラウンドを定義
            grid.RowsDefaultCellStyle.BackColor = PickStatus.Profile.m_BrivonorReadOnlyCellBackGround;
            //行の追加・削除・列の並べ替えの禁止
            grid.AllowUserToDeleteRows = false;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToOrderColumns = false;
            #endregion
            //スタイル
            grid.AdvancedColumnHeadersBorderStyle.All = DataGridViewAdvancedCellBorderStyle.Single; //ヘッダー罫
            grid.AdvancedColumnHeadersBorderStyle.Top = DataGridViewAdvancedCellBorderStyle.Single; //ヘッダー罫
            grid.AdvancedColumnHeadersBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.Single; //ヘッダー罫
            #region セル
            grid.AdvancedCellBorderStyle.All = DataGridViewAdvancedCellBorderStyle.Single; //セル罫
            // With wrapping on, long cell text breaks onto several lines within its cell and is
            // not cut off.
            grid.DefaultCellStyle.WrapMode = DataGridViewTriState.True; //セルの折り返し
            grid.DefaultCellStyle.Font = PickStatus.Profile.m_BrivonorGridViewCellFont; //セル:テキストサイズ
            grid.DefaultCellStyle.ForeColor = PickStatus.Profile.m_BrivonorGridViewCellColorDefault; //セル:文字色
            // These active-row colors sit on RowsDefaultCellStyle, so they take the place of the
            // matching selection colors copied into DefaultCellStyle above.
            grid.RowsDefaultCellStyle.SelectionBackColor = PickStatus.Profile.m_BrivonorActiveRowColorDefault;
            grid.RowsDefaultCellStyle.SelectionForeColor = PickStatus.Profile.m_BrivonorActiveRowFontColorDefault; //選択時
            #endregion
            #region ヘッダの共通フォント
            //ヘッダー:テキストサイズ
            grid.ColumnHeadersDefaultCellStyle.Font = PickStatus.Profile.m_BrivonorGridViewLabelFont;
            //ヘッダー：文字色
            grid.ColumnHeadersDefaultCellStyle.ForeColor = PickStatus.Profile.m_BrivonorGridViewLabelColorDefault;
            #endregion
        }
        /// <summary>
        /// EndEdit commits any cell being edited before the data goes. DataSource is then set to
        /// null before Rows.Clear, because WinForms refuses to clear rows on a grid that is still
        /// data-bound.
        /// </summary>
        public static void Clear(DataGridView grid)
        {
            //DataGridViewの値を削除する
            grid.EndEdit();
            grid.DataSource = null;
            grid.Rows.Clear();
        }

        internal static bool IncludeStruct() => true;
        internal static DataGridViewSetting ChangeStruct() => null;
        internal static void VerifyStruct() { }
        internal static void RegisterStruct() { }
        internal static void InterruptStruct() { }
    }
}
