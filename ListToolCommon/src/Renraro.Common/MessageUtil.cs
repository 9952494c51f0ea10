/*
 * Wraps MessageBox.Show with an OK button and a severity icon, always passing the owner window so
 * the box is modal to it. Question is the only method that returns a result.
 */
using System.Windows.Forms;

namespace Renraro.Common
{
    /// <summary>メッセージボックスの共通関数用クラス</summary>
    public static class MessageUtil
    {
        /// <summary>警告を表示する</summary>
        public static void Alert(IWin32Window owner, string message, string title)
        {
            MessageBox.Show(owner, message, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>エラーを表示する</summary>
        public static void Error(IWin32Window owner, string message, string title)
        {
            MessageBox.Show(owner, message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>情報を表示する</summary>
        public static void Infomation(IWin32Window owner, string message, string title)
        {
            MessageBox.Show(owner, message, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>はい・いいえを問う</summary>
        /// <returns>Yes または No</returns>
        public static DialogResult Question(IWin32Window owner, string message, string title)
        {
            // The box offers only Yes and No, so the caller receives one of those two results.
            return MessageBox.Show(owner, message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }
    }
}
