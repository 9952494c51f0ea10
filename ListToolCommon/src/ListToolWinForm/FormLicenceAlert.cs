using System;
using System.Windows.Forms;

namespace Renraro.ListTool
{
	/// <summary>
	/// ライセンス期限のお知らせ画面
	/// </summary>
	/// <remarks>
	/// 製品版ライセンスの終了が近いときに、メニュー画面の起動時に表示する。
	/// </remarks>
	public partial class FormLicenceAlert : FormBase
	{
		/// <summary>
		/// ライセンスの終了日
		/// </summary>
		private DateTime _termEnd;

		/// <summary>
		/// ライセンス終了までの日数
		/// </summary>
		private int _termDays;

		/// <summary>
		/// 呼び出し元から渡される数値（メニュー画面からは 0。用途が決まっていないため保持のみ）
		/// </summary>
		private int _alertValue;

		/// <summary>
		/// 呼び出し元から渡されるフラグ（メニュー画面からは false。用途が決まっていないため保持のみ）
		/// </summary>
		private bool _alertFlag;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public FormLicenceAlert()
		{
			// Call Init after this, or the designer's sample "10 日" message stays shown.
			InitializeComponent();
		}

		/// <summary>
		/// 初期化
		/// </summary>
		/// <param name="termEnd">ライセンスの終了日</param>
		/// <param name="termDays">ライセンス終了までの日数</param>
		/// <param name="alertValue">呼び出し元から渡される数値（保持のみ）</param>
		/// <param name="alertFlag">呼び出し元から渡されるフラグ（保持のみ）</param>
		public void Init(DateTime termEnd, int termDays, int alertValue, bool alertFlag)
		{
			_termEnd = termEnd;
			_termDays = termDays;
			_alertValue = alertValue;
			_alertFlag = alertFlag;

			labelTermEnd.Text = "ライセンスの有効期限：" + termEnd.ToString("yyyy年M月d日");

			// Only the sign of termDays picks the message; termEnd is never compared, so the two
			// can disagree. Zero means the last day, negative means expired.
			if (termDays > 0)
			{
				labelMessage.Text = "製品版ライセンスは、あと " + termDays.ToString() + " 日で終了します。";
			}
			else if (termDays == 0)
			{
				labelMessage.Text = "製品版ライセンスは、本日で終了します。";
			}
			else
			{
				labelMessage.Text = "製品版ライセンスの有効期限が過ぎています。";
			}
		}

		/// <summary>
		/// OKボタン
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			// The button's DialogResult already closes a modal dialog; Close also covers Show.
			this.Close();
		}
	}
}
