/*
 * Adds one empty row to a DataGridView and returns its index so callers can fill its cells.
 */
using System.Windows.Forms;

namespace Renraro.Common
{
    /// <summary>画面の共通関数用クラス</summary>
    public static class FormUtil
    {
        /// <summary>グリッドに行を追加する</summary>
        /// <param name="grid">グリッド</param>
        /// <returns>追加した行のインデックス</returns>
        public static int AddGridRow(DataGridView grid)
        {
            return grid.Rows.Add();
        }
    }
}
