/*
 * Displays the running program's version and whether the stored licence is the product or trial
 * edition. Both are filled in when the dialog loads.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace Renraro.ListTool
{
	/// <summary>
	/// バージョン情報画面
	/// </summary>
	public partial class FormVersion : FormBase
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public FormVersion()
		{
			InitializeComponent();
		}

		/// <summary>
		/// バージョンを取得する
		/// </summary>
		/// <returns>実行中のプログラムのバージョン（例：1.0.0）</returns>
		public static string GetVersion()
		{
			// GetEntryAssembly can be null when no managed entry point started the process, so the
			// assembly of this code is used instead.
			Assembly assembly = Assembly.GetEntryAssembly();
			if (assembly == null)
			{
				assembly = Assembly.GetExecutingAssembly();
			}

			Version version = assembly.GetName().Version;
			if (version == null)
			{
				return Application.ProductVersion;
			}
			return version.ToString(3);
		}

		/// <summary>
		/// 表示時にバージョンとライセンスの状態を表示
		/// </summary>
		private void FormVersion_Load(object sender, EventArgs e)
		{
			labelVersion.Text = "バージョン " + GetVersion();

			if (LicenceUtil.GetLicenceInfo().IsProduct)
			{
				labelEdition.Text = "ライセンス：製品版";
			}
			else
			{
				labelEdition.Text = "ライセンス：試用版";
			}
		}

		/// <summary>
		/// OKボタン
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
