/*
 * Runs the tool's start-up menu: on Load, Init shows a splash, refreshes the edition label, reads
 * the command-line arguments and either leaves the menu for the user or opens the chosen tool
 * directly. The first argument's extension picks the basic or matching tool, and a second argument
 * can make the run unattended, which ends the process with an exit code. Label clicks open the
 * version, release-note and serial dialogs or a tool. The licence state is re-read after the
 * version and serial dialogs and whenever the menu becomes visible.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Renraro.Common;


namespace Renraro.ListTool
{
/// <summary>
/// ListooL メニュー画面
/// </summary>
public partial class FormMenu : FormBase
	{
	/// <summary>
	/// Set only by Init from _args and read later in the same call.
	/// </summary>
	bool _showListool;
	bool _showMatchingTool;
	bool _autoExec;
	string[] _args;

	/// <summary>
	/// メニュー画面
	/// </summary>
	public FormMenu(string[] args)
		{
		// Kept for Init, which runs later from the Load event.
		_args = args;
		InitializeComponent();
		}

	/// <summary>
	/// ログ書き込み
	/// </summary>
	private void LogInit(string msg)
		{
		}

	/// <summary>
	/// 初期化
	/// </summary>
	void Init()
		{
		LogInit("INIT_スタート");

		string tool_file = null;
		string tool_file_ext = null;

		FormSplash fsplash = new FormSplash();
		fsplash.Show();

		//ライセンスチェック
		LogInit("INIT_ライセンスチェック_START");
		CheckLicence();
		LogInit("INIT_ライセンスチェック_END");

		//パラメータチェック
		LogInit("INIT_ARGSチェック_START");
		if (_args == null)
			{
			LogInit("INIT_ARGSチェック args = null");
			}
		else
			{
			LogInit("INIT_ARGSチェック args数 = " + _args.Length.ToString());

			// The extension is lower-cased first, so "A.LISTT" also selects the basic tool; any
			// other extension leaves both flags false.
			if (_args.Length >= 1)
				{
				LogInit("INIT_ARGSチェック _args[0] = " + _args[0]);

				tool_file = _args[0];
				tool_file_ext = Path.GetExtension(tool_file).ToLower();

				if (tool_file_ext == ".listt")
					{
					_showListool = true;
					}
				else if (tool_file_ext == ".listm")
					{
					_showMatchingTool = true;
					}
				}

			if (_args.Length >= 2)
				{
				LogInit("INIT_ARGSチェック _args[1] = " + _args[1]);

				// Trimmed and upper-cased, so " /auto " also turns on unattended mode; the flag
				// can only be set when at least two arguments exist, so tool_file is never null
				// when it is true.
				if (_args[1].Trim().ToUpper() == "/AUTO")
					{
					_autoExec = true;
					}
				}
			}

		LogInit("INIT_ARGSチェック_showListool = " + _showListool.ToString());
		LogInit("INIT_ARGSチェック_showMatchingTool = " + _showMatchingTool.ToString());
		LogInit("INIT_ARGSチェック_autoExec = " + _autoExec.ToString());
		LogInit("INIT_ARGSチェック_END");

		// スプラッシュ非表示
		fsplash.Close();

		//広告表示
		LogInit("INIT_広告表示_START");

		// Skipped in unattended mode so that no modal licence dialog waits for input.
		if (!_autoExec)
			{
			//ライセンス広告
			CheckAlert();
			}

		LogInit("INIT_広告表示_END");

		//ツールファイルの存在チェック

		if (_autoExec)
			{
			// Unattended mode ends the process with -1 if the file is missing or unreadable,
			// before any tool form is created.
			if (!File.Exists(tool_file) || !FileUtil.CheckReadable(tool_file))
				{
				MessageUtil.Alert(this, tool_file + "を読み込めません。", this.Text);
				Environment.Exit(-1);
				return;
				}
			}

		bool fResult = false;
		if (_showListool)
			{
			LogInit("INIT_基本ツール_START");

			//基本ツールを起動

			FormListTool form = new FormListTool();

			LogInit("INIT_基本ツール_INIT");

			form.Init(tool_file, _autoExec);

			// Hiding the menu raises VisibleChanged, which returns early on hide.
			this.Visible = false;

			if (_autoExec)
				{
				LogInit("INIT_基本ツール_EXEC");

				fResult = form.Exec();

				// Pending window messages are processed and a short pause is made before closing
				// the tool form; any exception from Close is ignored.
				Application.DoEvents();
				Thread.Sleep(100);

				try
					{
					LogInit("INIT_基本ツール_CLOSE");

					form.Close();
					}
				catch (Exception)
					{
					}
				}
			else
				{
				form.ShowDialog(this);
				}
			}
		else if (_showMatchingTool)
			{
			LogInit("INIT_マッチングツール_START");

			// マッチングツールを起動
			FormMatchingTool form = new FormMatchingTool();

			LogInit("INIT_マッチングツール_INIT");

			form.Init(tool_file, _autoExec);

			this.Visible = false;

			if (_autoExec)
				{
				LogInit("INIT_マッチングツール_EXEC");

				fResult = form.Exec();

				Application.DoEvents();
				Thread.Sleep(100);

				try
					{
					LogInit("INIT_マッチングツールCLOSE");
					form.Close();
					}
				catch (Exception)
					{
					}
				}
			else
				{
				form.ShowDialog(this);
				}
			}

		// Exit code is 0 only when Exec returned true; if the extension matched neither tool,
		// fResult stays false and the code is -1.
		if (_autoExec)
			{
			//終了コードを返す
			if (fResult)
				{
				Environment.Exit(0);
				}
			else
				{
				Environment.Exit(-1);
				}
			}
		}

	//広告表示をチェック
	void CheckAlert()
		{
		LicenceInfo li = LicenceUtil.GetLicenceInfo();

		DateTime termEnd = li.GetLicenceTerm();
		// Whole days from today to the term end: an end five days away gives 5, a past end gives a
		// negative number, and both pass the test below.
		int termDays = (termEnd - DateTime.Today).Days;

		//アラート画面表示
		if (li.IsProduct && termDays <= 10)
			{
			FormLicenceAlert fm = new FormLicenceAlert();
			fm.Init(termEnd, termDays, 0, false);

			fm.ShowDialog(this);
			}
		}

	//ライセンス認証状況
	void CheckLicence()
		{
		//ライセンスチェック
		LicenceUtil.CheckLicence();

		if (LicenceUtil.GetLicenceInfo().IsProduct)
			{
			//製品版
			labelEdition.Text = "製品版";
			labelEdition.ForeColor = Color.Blue;
			}
		else
			{
			//体験版
			labelEdition.Text = "試用版";
			labelEdition.ForeColor = Color.Red;
			}
		}

	//メニューホバー時
	private void labelButton_MouseEnter(object sender, EventArgs e)
		{
		Cursor = Cursors.Hand;
		}

	private void labelButton_MouseLeave(object sender, EventArgs e)
		{
		Cursor = Cursors.Default;
		}

	//バージョン
	private void labelVersion_Click(object sender, EventArgs e)
		{
		FormVersion fm = new FormVersion();
		fm.ShowDialog(this);
		// ShowDialog does not dispose the form on close, so it is disposed here; the same pattern
		// follows each dialog below.
		fm.Dispose();

		//ライセンス認証状況
		CheckLicence();
		}

	//リリースノート
	private void labelReleaseNote_Click(object sender, EventArgs e)
		{
		FormReleaseNote fm = new FormReleaseNote();
		fm.ShowDialog(this);
		fm.Dispose();
		}

	//シリアルキー入力
	private void labelSerialKey_Click(object sender, EventArgs e)
		{
		FormSerial fm = new FormSerial();
		fm.ShowDialog(this);
		fm.Dispose();

		//ライセンス認証状況
		CheckLicence();
		}

	//基本ツール起動
	private void labelBasic_Click(object sender, EventArgs e)
		{
		FormListTool form = new FormListTool();

		form.Init(null, false);

		// The menu stays hidden after the tool closes, since this method does not show it again.
		this.Visible = false;
		form.ShowDialog(this);
		form.Dispose();
		}

	//マッチングツール起動
	private void labelMatching_Click(object sender, EventArgs e)
		{
		FormMatchingTool form = new FormMatchingTool();

		form.Init(null, false);

		this.Visible = false;
		form.ShowDialog(this);
		form.Dispose();
		}

	//終了
	private void labelQuit_Click(object sender, EventArgs e)
		{
		this.Close();
		}

	//操作マニュアル
	private void labelManual_Click(object sender, EventArgs e)
		{
		System.Diagnostics.Process.Start("http://www.vendor.example/download/Listool_manual.pdf");
		}

	//ホームページ
	private void labelHomePage_Click(object sender, EventArgs e)
		{
		System.Diagnostics.Process.Start("https://vendor.example/support/lista.php");
		}

	/// <summary>
	/// 初期化
	/// </summary>
	private void FormMenu_Load(object sender, EventArgs e)
		{
		Init();
		}

	/// <summary>
	/// 表示
	/// </summary>
	private void FormMenu_VisibleChanged(object sender, EventArgs e)
		{
		// The licence is re-read each time the menu is shown, so the edition label follows any
		// change made while it was hidden.
		if (!this.Visible)
			{
			return;
			}

		//ライセンス認証状況
		CheckLicence();
		}
	}
}
