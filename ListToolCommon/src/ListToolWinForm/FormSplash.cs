using System;
using System.Windows.Forms;

namespace Renraro.ListTool
{
	/// <summary>
	/// 起動中に表示するスプラッシュ画面
	/// </summary>
	/// <remarks>
	/// メニュー画面の初期化中に Show() で表示し、初期化が終わったら Close() で閉じる。
	/// </remarks>
	public partial class FormSplash : FormBase
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public FormSplash()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 表示して、すぐに描画する
		/// </summary>
		/// <remarks>
		/// 表示中は呼び出し元が初期化処理を続けメッセージを処理しないため、
		/// 表示した直後にここで描画しておく（Mono では描画イベントの処理も必要）。
		/// </remarks>
		public new void Show()
		{
			// "new" only hides Form.Show; a call through a Form or Control reference skips the
			// forced paint below.
			base.Show();
			this.Refresh();
			Application.DoEvents();
		}
	}
}
