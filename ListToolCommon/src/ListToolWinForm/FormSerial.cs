/*
 * Lets the user enter a serial number and have LicenceUtil certify it, or clear the stored licence
 * by certifying an empty value. Load prefills the current serial number. The certify click runs
 * the check under a wait cursor and reports the result. Only a completed result closes the form
 * with DialogResult.OK.
 */
using Renraro.Common;
using System;
using System.Windows.Forms;

namespace Renraro.ListTool
{
	/// <summary>
	/// シリアルキー入力画面
	/// </summary>
	/// <remarks>
	/// 入力されたシリアル番号をライセンスサーバーで認証し、ライセンスを保存する。
	/// 空のまま認証すると、保存されているライセンスを削除する。
	/// </remarks>
	public partial class FormSerial : FormBase
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public FormSerial()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 表示時に現在のシリアル番号を表示
		/// </summary>
		private void FormSerial_Load(object sender, EventArgs e)
		{
			LicenceInfo li = LicenceUtil.GetLicenceInfo();

			textBoxSerialNo.Text = StringUtil.NullToKara(li.SerialNo);

			//シリアル番号が取得できない場合（既定のシリアル番号）は認証できない
			if (li.IsHuji())
			{
				buttonCertify.Enabled = false;
			}
		}

		/// <summary>
		/// 認証ボタン
		/// </summary>
		private void buttonCertify_Click(object sender, EventArgs e)
		{
			// Because of the trim, input of only spaces counts as empty, and the Complete branch
			// reports it as a licence deletion.
			string serialNo = textBoxSerialNo.Text.Trim();
			LicenceError err;

			Cursor = Cursors.WaitCursor;
			buttonCertify.Enabled = false;
			try
			{
				err = LicenceUtil.CertifyLicence(serialNo);
			}
			catch (Exception ex)
			{
				MessageUtil.Error(this, "ライセンスの認証中にエラーが発生しました。\n" + ex.Message, this.Text);
				return;
			}
			finally
			{
				// This runs before the early return in the catch as well. The button and cursor
				// are restored whether certification succeeds, returns an error code or throws.
				buttonCertify.Enabled = true;
				Cursor = Cursors.Default;
			}

			// Values not handled here show no message and leave the form open for another try.
			switch (err)
			{
				case LicenceError.Netwark:
					MessageUtil.Error(this, "ライセンスサーバーと通信できませんでした。\nインターネットに接続されているか確認してください。", this.Text);
					break;

				case LicenceError.SerialNo:
					MessageUtil.Alert(this, "シリアル番号が正しくありません。", this.Text);
					break;

				case LicenceError.Complete:
					if (StringUtil.IsKara(serialNo))
					{
						MessageUtil.Infomation(this, "ライセンスを削除しました。", this.Text);
					}
					else
					{
						MessageUtil.Infomation(this, "認証しました。", this.Text);
					}
					this.DialogResult = DialogResult.OK;
					this.Close();
					break;
			}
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
