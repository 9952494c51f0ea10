/*
 * Shows the release-note text file in a read-only text box when the dialog loads.
 * GetReleaseNotePath chooses the location and the Load handler reads it as UTF-8. On any read
 * failure, the box shows the error and the path tried instead.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Renraro.ListTool
{
	/// <summary>
	/// リリースノート画面
	/// </summary>
	/// <remarks>
	/// プログラムと同じフォルダにある ReleaseNote.txt（UTF-8）の内容を表示する。
	/// </remarks>
	public partial class FormReleaseNote : FormBase
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public FormReleaseNote()
		{
			InitializeComponent();
		}

		/// <summary>
		/// リリースノートのパスを取得する
		/// </summary>
		/// <returns>リリースノートのパス（見つからない場合はプログラムのフォルダのパス）</returns>
		private static string GetReleaseNotePath()
		{
			// The first candidate is the folder that Application.StartupPath reports. If neither
			// candidate exists, this path is still returned so that the error text names it.
			string path = Path.Combine(Application.StartupPath, AppConst.FILE_NAME_RELEASE_NOTE);
			if (File.Exists(path))
			{
				return path;
			}

			string path2 = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, AppConst.FILE_NAME_RELEASE_NOTE);
			if (File.Exists(path2))
			{
				return path2;
			}

			return path;
		}

		/// <summary>
		/// 表示時にリリースノートを読み込む
		/// </summary>
		private void FormReleaseNote_Load(object sender, EventArgs e)
		{
			string path = GetReleaseNotePath();

			try
			{
				// CRLF is first collapsed to LF and then every LF is widened. Lone LF endings then
				// break lines in the text box, and existing CRLF pairs are not doubled.
				textBoxNote.Text = File.ReadAllText(path, Encoding.UTF8).Replace("\r\n", "\n").Replace("\n", "\r\n");
			}
			catch (Exception ex)
			{
				textBoxNote.Text = "リリースノートを読み込めません。\r\n" + path + "\r\n" + ex.Message;
			}

			// The caret is placed at the start and nothing is selected.
			textBoxNote.SelectionStart = 0;
			textBoxNote.SelectionLength = 0;
		}

		/// <summary>
		/// 閉じるボタン
		/// </summary>
		private void buttonClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
