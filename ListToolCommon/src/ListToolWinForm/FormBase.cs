using System;
using System.Windows.Forms;

namespace Renraro.ListTool
{
	/// <summary>
	/// ListooL の各画面の基底フォーム
	/// </summary>
	/// <remarks>
	/// メニュー画面・リストツール画面・マッチングツール画面などの共通の親。
	/// デザイナで派生画面を開けるよう、引数なしのコンストラクタだけを持つ。
	/// </remarks>
	public class FormBase : Form
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public FormBase()
		{
		}
	}
}
