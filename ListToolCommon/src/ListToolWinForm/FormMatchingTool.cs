/*
 * Drives a form that matches two delimited input files on chosen key columns and writes the
 * matched, difference or union result to an output file, with conditions that can be saved to and
 * loaded from setting files. A caller runs Init and then Exec. Exec checks the files, builds a
 * MatchingToolCondition from the controls, checks the keys against each file's header and hands
 * the condition to Run. Run creates a MatchingToolSQLite and subscribes to its progress, cancel,
 * complete and error events; it decides the outcome from the _completed, _canceled and _userCancel
 * flags that those handlers and the cancel button set. _running, toggled by SetRunning, blocks a
 * second start and stops the form from closing during a run, and auto mode skips the confirmation
 * and success dialogs.
 */
using Renraro.Common;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Renraro.ListTool
{
	/// <summary>
	/// マッチングツール画面
	/// </summary>
	/// <remarks>
	/// 2つのファイルをキー列で突き合わせ、一致・差・和のいずれかを出力する。
	/// 条件は .listm ファイルに保存・読込ができ、.listm と /AUTO の指定で画面を出さずに実行する。
	/// </remarks>
	public partial class FormMatchingTool : FormBase
	{
		/// <summary>
		/// 画面タイトル
		/// </summary>
		private const string TITLE = "ListooL - マッチングツール";

		/// <summary>
		/// 設定ファイルのフィルタ
		/// </summary>
		private const string FILTER_CONDITION = "マッチングツール設定ファイル (*.listm)|*.listm|すべてのファイル (*.*)|*.*";

		/// <summary>
		/// 入出力ファイルのフィルタ
		/// </summary>
		private const string FILTER_LIST = "CSV・TSVファイル (*.csv;*.tsv;*.txt)|*.csv;*.tsv;*.txt|すべてのファイル (*.*)|*.*";

		/// <summary>
		/// 自動実行かどうか
		/// </summary>
		private bool _autoExec = false;

		/// <summary>
		/// 起動時の設定ファイル読込に失敗したかどうか
		/// </summary>
		private bool _initError = false;

		/// <summary>
		/// 現在の設定ファイルのパス
		/// </summary>
		private string _configPath = "";

		/// <summary>
		/// 実行中のマッチング処理
		/// </summary>
		private MatchingToolSQLite _tool = null;

		/// <summary>
		/// 実行中かどうか
		/// </summary>
		private bool _running = false;

		/// <summary>
		/// 処理が完了したかどうか
		/// </summary>
		private bool _completed = false;

		/// <summary>
		/// 処理が中止されたかどうか
		/// </summary>
		private bool _canceled = false;

		/// <summary>
		/// 利用者が中止ボタンを押したかどうか
		/// </summary>
		private bool _userCancel = false;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public FormMatchingTool()
		{
			InitializeComponent();

			//コンボボックスの初期化
			AppCommon.InitMojiCodeCombo(comboBoxMojiCode1, true);
			AppCommon.InitMojiCodeCombo(comboBoxMojiCode2, true);
			AppCommon.InitMojiCodeCombo(comboBoxMojiCodeTo, false);
			AppCommon.InitFileTypeCombo(comboBoxFileType1);
			AppCommon.InitFileTypeCombo(comboBoxFileType2);
			AppCommon.InitFileTypeCombo(comboBoxFileTypeTo);
		}

		#region 初期化・実行（メニュー画面から呼ばれる）
		/// <summary>
		/// 初期化
		/// </summary>
		/// <param name="file">設定ファイル(.listm)のパス。なければ null</param>
		/// <param name="autoExec">自動実行かどうか</param>
		public void Init(string file, bool autoExec)
		{
			// Both flags are reset first, so a form reused for another Init does not keep an
			// earlier load failure.
			_autoExec = autoExec;
			_initError = false;

			// The screen is cleared before loading, so a failed load below leaves an empty
			// condition rather than the previous one.
			NewCondition();

			if (StringUtil.IsKara(file))
			{
				return;
			}

			if (!LoadCondition(file))
			{
				// This is only recorded here; Exec reads it and, in auto mode, refuses to run, so
				// a setting file that failed to load is not executed with the cleared screen.
				_initError = true;
			}
		}

		/// <summary>
		/// マッチングを実行する
		/// </summary>
		/// <returns>出力ファイルを作成できたら true</returns>
		public bool Exec()
		{
			// Prevents starting a second run while SetRunning(true) is in effect.
			if (_running)
			{
				return false;
			}

			//自動実行で設定ファイルが読めなかった場合は実行しない
			if (_autoExec && _initError)
			{
				return false;
			}

			//ファイルの指定をチェック
			if (!CheckFiles())
			{
				return false;
			}

			//画面の値から条件を作成（文字コードはここで確定する）
			MatchingToolCondition cond;
			// Resolving the encodings runs only after CheckFiles has confirmed the inputs exist.
			// Any exception is reported as an undetectable encoding and stops the run. CheckKeys
			// comes after this because it reads each header through the files this condition
			// built.
			try
			{
				cond = GetCondition(true);
			}
			catch (Exception ex)
			{
				MessageUtil.Error(this, "読み込みファイルの文字コードを判別できません。\n" + ex.Message, this.Text);
				return false;
			}

			//キー列をチェック
			if (!CheckKeys(cond))
			{
				return false;
			}

			//出力ファイルの上書き確認
			if (File.Exists(cond.ToFile.FullName) && !_autoExec)
			{
				// The prompt is skipped in auto mode, where an existing output file is replaced
				// without asking; a No answer ends Exec with false and nothing written.
				if (MessageUtil.Question(this, cond.ToFile.FullName + "\nは既に存在します。上書きしてよろしいですか？", this.Text) == DialogResult.No)
				{
					return false;
				}
			}

			return Run(cond);
		}
		#endregion

		#region 実行処理
		/// <summary>
		/// マッチング処理を実行する
		/// </summary>
		/// <param name="cond">マッチング条件</param>
		/// <returns>出力ファイルを作成できたら true</returns>
		private bool Run(MatchingToolCondition cond)
		{
			// The outcome flags are reset for each run because the event handlers only ever set
			// them to true.
			_completed = false;
			_canceled = false;
			_userCancel = false;

			// A new tool with fresh subscriptions is made for every run; _tool is also how
			// buttonCancel_Click reaches the running job.
			_tool = new MatchingToolSQLite();
			_tool.AutoExec = _autoExec;
			_tool.OnProgress += new MatchingToolBase.ProgressEventHandler(Tool_OnProgress);
			_tool.OnCancel += new MatchingToolBase.CancelEventHandler(Tool_OnCancel);
			_tool.OnComplete += new MatchingToolBase.CompleteEventHandler(Tool_OnComplete);
			_tool.OnError += new MatchingToolBase.ErrorEventHandler(Tool_OnError);

			SetRunning(true);
			ShowProgress("処理を開始します...", 0);

			bool trialEnd = false;
			try
			{
				// The code below treats the run as finished once Execute returns: TrialEnd is read
				// while _tool is still set, and the flags are evaluated after the finally block.
				_tool.Execute(cond, LicenceUtil.GetLicenceInfo());
				trialEnd = _tool.TrialEnd;
			}
			catch (ListToolException ex)
			{
				// Library errors carry their own ErrorMessage, while other exceptions get a
				// generic prefix; both paths return false without reaching the flag checks.
				ShowProgress("エラーにより処理を終了しました。", 0);
				MessageUtil.Error(this, ex.ErrorMessage, this.Text);
				return false;
			}
			catch (Exception ex)
			{
				ShowProgress("エラーにより処理を終了しました。", 0);
				MessageUtil.Error(this, "マッチング処理中にエラーが発生しました。\n" + ex.Message, this.Text);
				return false;
			}
			finally
			{
				// This runs on success and failure alike, so the controls are re-enabled and a
				// later cancel click finds no tool.
				_tool = null;
				SetRunning(false);
			}

			// A run that returns without the complete event counts as failed, even when no cancel
			// event was raised.
			if (_canceled || !_completed)
			{
				// _userCancel separates a stop requested from the button from every other
				// unfinished run; only the former is reported as a user stop, and only outside
				// auto mode.
				if (_userCancel)
				{
					ShowProgress("中止しました。", 0);
					if (!_autoExec)
					{
						MessageUtil.Infomation(this, "マッチング処理を中止しました。", this.Text);
					}
				}
				else
				{
					//出力ファイルを削除できなかった場合など
					ShowProgress("処理を終了しました。", 0);
					// Unlike the cancel message, this error dialog is also shown in auto mode.
					MessageUtil.Error(this, cond.ToFile.FullName + "\nを作成できませんでした。ファイルが使用中でないか確認してください。", this.Text);
				}
				return false;
			}

			//完了メッセージ
			StringBuilder buf = new StringBuilder();
			buf.Append(cond.ToFile.FullName);
			buf.Append("\nを作成しました。");
			// The trial note states AppConst.TRIAL_MAX_COUNT as the record count, and the output
			// is still reported as created.
			if (trialEnd)
			{
				buf.Append("\n（試用版制限により");
				buf.Append(AppConst.TRIAL_MAX_COUNT);
				buf.Append("件で処理を終了しました)");
			}

			// Progress events set the bar only to a phase index, so it is filled explicitly here
			// on success.
			progressBarMain.Value = progressBarMain.Maximum;
			ShowProgress("完了しました。", 0);

			if (!_autoExec)
			{
				MessageUtil.Infomation(this, buf.ToString(), this.Text);
			}

			return true;
		}

		/// <summary>
		/// 実行中・停止中の画面状態を切り替える
		/// </summary>
		/// <param name="running">実行中かどうか</param>
		private void SetRunning(bool running)
		{
			// Exec and FormClosing test _running, so it is updated together with the controls.
			_running = running;

			menuStripMain.Enabled = !running;
			groupBoxFile1.Enabled = !running;
			groupBoxFile2.Enabled = !running;
			groupBoxType.Enabled = !running;
			groupBoxFileTo.Enabled = !running;
			buttonExec.Enabled = !running;
			buttonQuit.Enabled = !running;
			// The cancel button is the reverse of everything else: it is enabled only while
			// running.
			buttonCancel.Enabled = running;

			if (running)
			{
				progressBarMain.Value = 0;
				Cursor = Cursors.WaitCursor;
			}
			else
			{
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// 処理状況を表示する
		/// </summary>
		/// <param name="message">メッセージ</param>
		/// <param name="progress">処理件数</param>
		private void ShowProgress(string message, int progress)
		{
			// A count of zero or less shows the message alone. For example, ("読込中", 120) becomes
			// 読込中（120件）, while ("完了しました。", 0) shows just the text.
			if (progress > 0)
			{
				labelProgress.Text = message + "（" + progress.ToString() + "件）";
			}
			else
			{
				labelProgress.Text = message;
			}
			// Refresh repaints the label immediately instead of waiting for the message loop to
			// handle the invalidation.
			labelProgress.Refresh();
		}

		/// <summary>
		/// プログレスイベント
		/// </summary>
		private void Tool_OnProgress(string message, int progress, int phase)
		{
			//フェーズ 0：ファイル1の読込、1：ファイル2の読込、2：マッチング・出力
			if (phase >= 0 && phase <= progressBarMain.Maximum)
			{
				// The range test keeps the assignment inside 0..Maximum, since ProgressBar.Value
				// rejects values outside its range; phases past that only update the text.
				progressBarMain.Value = phase;
			}
			// Phase is zero-based, so phase 1 with message m and 500 records shows フェーズ2/3 :
			// m（500件）.
			ShowProgress("フェーズ" + (phase + 1).ToString() + "/3 : " + message, progress);
		}

		/// <summary>
		/// キャンセルイベント
		/// </summary>
		private void Tool_OnCancel(int phase)
		{
			// The handler only sets the flag; Run reads it after Execute returns.
			_canceled = true;
		}

		/// <summary>
		/// 完了イベント
		/// </summary>
		private void Tool_OnComplete(int phase)
		{
			// Run requires this flag for success; without it the run is reported as not created.
			_completed = true;
		}

		/// <summary>
		/// エラーイベント
		/// </summary>
		private void Tool_OnError(string message)
		{
			// Tool errors appear at once in a dialog, even in auto mode; the result of the run is
			// still decided from the flags.
			MessageUtil.Error(this, message, this.Text);
		}

		/// <summary>
		/// 中止ボタン
		/// </summary>
		private void buttonCancel_Click(object sender, EventArgs e)
		{
			// _tool is null outside Run, so a click, or the call from FormClosing, after the run
			// has ended does nothing.
			if (_tool == null)
			{
				return;
			}
			// This is set before Cancel so that Run reports the stop as a user cancel rather than
			// a failure.
			_userCancel = true;
			_tool.Cancel();
			// The button is disabled to stop repeated requests and stays disabled until the next
			// SetRunning(true).
			buttonCancel.Enabled = false;
			ShowProgress("中止しています...", 0);
		}

		/// <summary>
		/// 実行ボタン
		/// </summary>
		private void buttonExec_Click(object sender, EventArgs e)
		{
			Exec();
		}
		#endregion

		#region 入力チェック
		/// <summary>
		/// 入出力ファイルの指定をチェックする
		/// </summary>
		/// <returns>問題なければ true</returns>
		private bool CheckFiles()
		{
			// GetCondition trims the same text boxes, so the checks and the run see the same
			// paths.
			string path1 = textBoxFile1.Text.Trim();
			string path2 = textBoxFile2.Text.Trim();
			string pathTo = textBoxFileTo.Text.Trim();

			// Each failing check shows one alert and returns, so at most one alert appears per
			// call, starting with file 1.
			if (!CheckInputFile(path1, "ファイル1") || !CheckInputFile(path2, "ファイル2"))
			{
				return false;
			}

			//出力ファイル
			if (StringUtil.IsKara(pathTo))
			{
				MessageUtil.Alert(this, "出力ファイルを指定してください。", this.Text);
				return false;
			}

			string fullTo;
			try
			{
				// GetFullPath throws for malformed paths, such as ones with illegal characters,
				// and that becomes an alert here; a relative path is resolved against the current
				// directory.
				fullTo = Path.GetFullPath(pathTo);
			}
			catch (Exception)
			{
				MessageUtil.Alert(this, "出力ファイルのパスが正しくありません。\n" + pathTo, this.Text);
				return false;
			}

			// A path that names an existing folder is rejected before the parent folder is
			// checked.
			if (Directory.Exists(fullTo))
			{
				MessageUtil.Alert(this, "出力ファイルにフォルダが指定されています。\n" + pathTo, this.Text);
				return false;
			}

			string dir = Path.GetDirectoryName(fullTo);
			// The parent folder must already exist; it is not created here.
			if (StringUtil.IsKara(dir) || !Directory.Exists(dir))
			{
				MessageUtil.Alert(this, "出力先のフォルダが存在しません。\n" + dir, this.Text);
				return false;
			}

			// Paths are compared after full-path normalisation and without regard to case, so
			// a.csv and C:\work\A.CSV count as the same file when the current directory is
			// C:\work.
			if (IsSamePath(fullTo, path1) || IsSamePath(fullTo, path2))
			{
				MessageUtil.Alert(this, "出力ファイルに読み込みファイルと同じファイルは指定できません。", this.Text);
				return false;
			}

			// Writability is tested only for an existing file; a new file in an existing folder
			// passes.
			if (File.Exists(fullTo) && !FileUtil.CheckWritable(fullTo))
			{
				MessageUtil.Alert(this, "出力ファイルに書き込めません。\n" + fullTo, this.Text);
				return false;
			}

			return true;
		}

		/// <summary>
		/// 読み込みファイルの指定をチェックする
		/// </summary>
		/// <param name="path">ファイルのパス</param>
		/// <param name="name">メッセージに出すファイルの呼び名</param>
		/// <returns>問題なければ true</returns>
		private bool CheckInputFile(string path, string name)
		{
			if (StringUtil.IsKara(path))
			{
				MessageUtil.Alert(this, name + "を指定してください。", this.Text);
				return false;
			}
			if (!File.Exists(path))
			{
				MessageUtil.Alert(this, name + "が存在しません。\n" + path, this.Text);
				return false;
			}
			if (!FileUtil.CheckReadable(path))
			{
				MessageUtil.Alert(this, name + "を読み込めません。\n" + path, this.Text);
				return false;
			}
			return true;
		}

		/// <summary>
		/// 2つのパスが同じファイルを指すかどうか
		/// </summary>
		private bool IsSamePath(string fullPath, string path)
		{
			try
			{
				// The comparison is ordinal and ignores case; a path that cannot be normalised
				// counts as different instead of failing the check.
				return string.Equals(fullPath, Path.GetFullPath(path), StringComparison.OrdinalIgnoreCase);
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// キー列をチェックする
		/// </summary>
		/// <param name="cond">マッチング条件</param>
		/// <returns>問題なければ true</returns>
		private bool CheckKeys(MatchingToolCondition cond)
		{
			// Each side needs at least one checked key; the two key counts are not compared with
			// each other here.
			if (cond.Keys1.Count == 0)
			{
				MessageUtil.Alert(this, "ファイル1のキー列を選択してください。", this.Text);
				return false;
			}
			if (cond.Keys2.Count == 0)
			{
				MessageUtil.Alert(this, "ファイル2のキー列を選択してください。", this.Text);
				return false;
			}

			// File 2's header is read only if file 1 passes.
			return CheckKeysInHeader(cond.FromFile1, cond.Keys1, "ファイル1")
				&& CheckKeysInHeader(cond.FromFile2, cond.Keys2, "ファイル2");
		}

		/// <summary>
		/// キー列がファイルのヘッダ行にあるかチェックする
		/// </summary>
		/// <param name="file">読み込みファイル</param>
		/// <param name="keys">キー列</param>
		/// <param name="name">メッセージに出すファイルの呼び名</param>
		/// <returns>問題なければ true</returns>
		private bool CheckKeysInHeader(ListoolFile file, List<string> keys, string name)
		{
			string error;
			string[] header = ReadHeader(file, out error);
			if (header == null)
			{
				MessageUtil.Alert(this, name + "：" + error, this.Text);
				return false;
			}

			List<string> headerList = new List<string>(header);
			foreach (string key in keys)
			{
				// List.Contains is an exact, case-sensitive match, so a key id fails against a
				// header ID.
				if (!headerList.Contains(key))
				{
					MessageUtil.Alert(this, name + "のキー列「" + key + "」がヘッダ行にありません。\n" + file.FullName, this.Text);
					return false;
				}
			}
			return true;
		}
		#endregion

		#region 画面と条件の受け渡し
		/// <summary>
		/// 画面の値からマッチング条件を作成する
		/// </summary>
		/// <param name="parseEncoding">文字コードを確定するかどうか（実行時 true、保存時 false）</param>
		/// <returns>マッチング条件</returns>
		private MatchingToolCondition GetCondition(bool parseEncoding)
		{
			MatchingToolCondition cond = new MatchingToolCondition();

			cond.ConfigPath = _configPath;

			//読み込みファイル・出力ファイル
			cond.FromFile1 = AppCommon.GetListoolFile(textBoxFile1.Text.Trim(), GetComboValue(comboBoxMojiCode1), GetComboValue(comboBoxFileType1), true, parseEncoding);
			cond.FromFile2 = AppCommon.GetListoolFile(textBoxFile2.Text.Trim(), GetComboValue(comboBoxMojiCode2), GetComboValue(comboBoxFileType2), true, parseEncoding);
			cond.ToFile = AppCommon.GetListoolFile(textBoxFileTo.Text.Trim(), GetComboValue(comboBoxMojiCodeTo), GetComboValue(comboBoxFileTypeTo), false, parseEncoding);

			//キー列
			cond.Keys1 = GetCheckedKeys(checkedListBoxKeys1);
			cond.Keys2 = GetCheckedKeys(checkedListBoxKeys2);

			//マッチングの種類
			if (radioSa.Checked)
			{
				cond.Type = MatchingType.Sa;
			}
			else if (radioWa.Checked)
			{
				cond.Type = MatchingType.Wa;
			}
			else
			{
				// When neither 差 nor 和 is checked, the type falls back to Match, so the condition
				// always gets a type.
				cond.Type = MatchingType.Match;
			}

			return cond;
		}

		/// <summary>
		/// マッチング条件を画面に表示する
		/// </summary>
		/// <param name="cond">マッチング条件</param>
		private void SetCondition(MatchingToolCondition cond)
		{
			SetFile(cond.FromFile1, textBoxFile1, comboBoxMojiCode1, comboBoxFileType1);
			SetFile(cond.FromFile2, textBoxFile2, comboBoxMojiCode2, comboBoxFileType2);
			SetFile(cond.ToFile, textBoxFileTo, comboBoxMojiCodeTo, comboBoxFileTypeTo);

			//キー列はヘッダ行から選択肢を作り、保存されていたキーにチェックを付ける
			string error;
			// The file settings are written to the controls first because this ReadHeader overload
			// reads the path and encoding back from them. The error text is ignored, so an
			// unreadable file gives a list that holds only the saved keys, checked.
			SetKeys(checkedListBoxKeys1, ReadHeader(textBoxFile1, comboBoxMojiCode1, comboBoxFileType1, out error), cond.Keys1, true);
			SetKeys(checkedListBoxKeys2, ReadHeader(textBoxFile2, comboBoxMojiCode2, comboBoxFileType2, out error), cond.Keys2, true);

			switch (cond.Type)
			{
				case MatchingType.Sa:
					radioSa.Checked = true;
					break;
				case MatchingType.Wa:
					radioWa.Checked = true;
					break;
				default:
					// Unknown types select Match, the same fallback GetCondition uses.
					radioMatch.Checked = true;
					break;
			}
		}

		/// <summary>
		/// ファイル情報を画面に表示する
		/// </summary>
		private void SetFile(ListoolFile file, TextBox text, ComboBox comboMojiCode, ComboBox comboFileType)
		{
			if (file == null)
			{
				// A missing file entry is replaced by an empty one, so the text box is cleared and
				// the combos are set by SetComboValue's fallback.
				file = new ListoolFile();
			}
			text.Text = StringUtil.NullToKara(file.FullName);
			SetComboValue(comboMojiCode, file.EncodingName);
			SetComboValue(comboFileType, file.FileType);
		}

		/// <summary>
		/// コンボボックスの選択値（キー）を取得する
		/// </summary>
		private string GetComboValue(ComboBox combo)
		{
			// An item built as KeyValue gives its key; otherwise SelectedValue is used, and either
			// result goes through StringUtil.NullToKara.
			KeyValue item = combo.SelectedItem as KeyValue;
			if (item != null)
			{
				return StringUtil.NullToKara(item.Key);
			}
			return StringUtil.NullToKara(combo.SelectedValue);
		}

		/// <summary>
		/// コンボボックスをキーで選択する（該当なしの場合は先頭）
		/// </summary>
		private void SetComboValue(ComboBox combo, string key)
		{
			key = StringUtil.NullToKara(key);
			// The match on KeyValue.Key ignores case, and items that are not KeyValue are skipped.
			for (int i = 0; i < combo.Items.Count; i++)
			{
				KeyValue item = combo.Items[i] as KeyValue;
				if (item != null && string.Equals(item.Key, key, StringComparison.OrdinalIgnoreCase))
				{
					combo.SelectedIndex = i;
					return;
				}
			}
			// With no match the first item is selected, so an unknown saved value quietly becomes
			// the first choice; an empty combo is left alone.
			if (combo.Items.Count > 0)
			{
				combo.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// チェックされたキー列を取得する
		/// </summary>
		private List<string> GetCheckedKeys(CheckedListBox list)
		{
			List<string> keys = new List<string>();
			foreach (object item in list.CheckedItems)
			{
				// Items are taken by their ToString text, in the order CheckedItems lists them.
				keys.Add(item.ToString());
			}
			return keys;
		}

		/// <summary>
		/// キー列の選択肢を設定する
		/// </summary>
		/// <param name="list">キー列のリスト</param>
		/// <param name="header">ヘッダ行（読めなかった場合は null）</param>
		/// <param name="keys">チェックを付けるキー列</param>
		/// <param name="keepMissing">ヘッダ行にないキー列も選択肢に残すかどうか</param>
		private void SetKeys(CheckedListBox list, string[] header, List<string> keys, bool keepMissing)
		{
			// BeginUpdate and EndUpdate suspend repainting while the list is rebuilt; the finally
			// block keeps the list from staying suspended if an add throws.
			list.BeginUpdate();
			try
			{
				list.Items.Clear();

				if (header != null)
				{
					foreach (string name in header)
					{
						// Null and duplicate header names are skipped, so a header ID,名前,ID gives
						// two entries; a name is checked when it appears in keys.
						if (name != null && !list.Items.Contains(name))
						{
							list.Items.Add(name, keys.Contains(name));
						}
					}
				}

				if (keepMissing)
				{
					//ヘッダ行にないキー列（実行時のチェックで知らせる）
					foreach (string key in keys)
					{
						// Saved keys that are absent from the header are appended, checked, after
						// the header names, so CheckKeysInHeader can report them at run time
						// instead of them being lost.
						if (!list.Items.Contains(key))
						{
							list.Items.Add(key, true);
						}
					}
				}
			}
			finally
			{
				list.EndUpdate();
			}
		}
		#endregion

		#region ヘッダ読込
		/// <summary>
		/// 画面で指定されたファイルのヘッダ行を読み込む
		/// </summary>
		/// <param name="text">ファイル名のテキストボックス</param>
		/// <param name="comboMojiCode">文字コードのコンボボックス</param>
		/// <param name="comboFileType">形式のコンボボックス</param>
		/// <param name="error">読めなかった場合のメッセージ</param>
		/// <returns>ヘッダ行。読めなかった場合は null</returns>
		private string[] ReadHeader(TextBox text, ComboBox comboMojiCode, ComboBox comboFileType, out string error)
		{
			string path = text.Text.Trim();

			if (StringUtil.IsKara(path))
			{
				error = "ファイルを指定してください。";
				return null;
			}
			if (!File.Exists(path))
			{
				error = "ファイルが存在しません。\n" + path;
				return null;
			}

			ListoolFile file;
			try
			{
				// Any exception while building the file, such as an encoding that cannot be
				// resolved, becomes the error text instead of propagating.
				file = AppCommon.GetListoolFile(path, GetComboValue(comboMojiCode), GetComboValue(comboFileType), true);
			}
			catch (Exception ex)
			{
				error = "ファイルを読み込めません。\n" + path + "\n" + ex.Message;
				return null;
			}

			return ReadHeader(file, out error);
		}

		/// <summary>
		/// ファイルのヘッダ行を読み込む
		/// </summary>
		/// <param name="file">読み込みファイル（文字コード確定済み）</param>
		/// <param name="error">読めなかった場合のメッセージ</param>
		/// <returns>ヘッダ行。読めなかった場合は null</returns>
		private string[] ReadHeader(ListoolFile file, out string error)
		{
			error = "";
			string[] header;
			try
			{
				// The using block disposes the stream even when reading throws, so the file is not
				// held open afterwards.
				using (Stream stream = File.OpenRead(file.FullName))
				{
					//マッチング処理と同じく、空行の次の行をヘッダ行とする
					CSVReader reader = new CSVReader(stream, file.FileEncoding, file.FileType);
					// Zero-length rows are skipped until the first non-empty row or the end of
					// input; if a blank line reads as an empty array, a blank line followed by
					// ID,名前 gives the header {ID, 名前}.
					do
					{
						header = reader.ReadLine();
					}
					while (header != null && header.Length == 0);
				}
			}
			catch (Exception ex)
			{
				error = "ファイルを読み込めません。\n" + file.FullName + "\n" + ex.Message;
				return null;
			}

			// An empty file, or one holding only empty rows, ends the loop with header null.
			if (header == null)
			{
				error = "ヘッダ行がありません。\n" + file.FullName;
				return null;
			}
			return header;
		}

		/// <summary>
		/// ヘッダを読み込み、キー列の選択肢にする
		/// </summary>
		/// <param name="showMessage">読めなかった場合にメッセージを出すかどうか</param>
		private void ImportHeader(TextBox text, ComboBox comboMojiCode, ComboBox comboFileType, CheckedListBox list, string name, bool showMessage)
		{
			string error;
			string[] header = ReadHeader(text, comboMojiCode, comboFileType, out error);
			if (header == null)
			{
				// Either way a failed read leaves the current key list untouched; the message is
				// optional only.
				if (showMessage)
				{
					MessageUtil.Alert(this, name + "：" + error, this.Text);
				}
				return;
			}

			//チェック済みのキー列のうち、新しいヘッダ行にあるものはチェックを残す
			SetKeys(list, header, GetCheckedKeys(list), false);
		}

		/// <summary>
		/// ファイル1 ヘッダ読込ボタン
		/// </summary>
		private void buttonHeader1_Click(object sender, EventArgs e)
		{
			ImportHeader(textBoxFile1, comboBoxMojiCode1, comboBoxFileType1, checkedListBoxKeys1, "ファイル1", true);
		}

		/// <summary>
		/// ファイル2 ヘッダ読込ボタン
		/// </summary>
		private void buttonHeader2_Click(object sender, EventArgs e)
		{
			ImportHeader(textBoxFile2, comboBoxMojiCode2, comboBoxFileType2, checkedListBoxKeys2, "ファイル2", true);
		}
		#endregion

		#region ファイル参照
		/// <summary>
		/// 読み込みファイルを選択し、ヘッダを読み込む
		/// </summary>
		private void SelectInputFile(TextBox text, ComboBox comboMojiCode, ComboBox comboFileType, CheckedListBox list, string name)
		{
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				dialog.Title = name + "の選択";
				dialog.Filter = FILTER_LIST;
				dialog.CheckFileExists = true;

				// A cancelled dialog returns before the text box changes, so the path and key list
				// stay as they were.
				if (dialog.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}

				text.Text = dialog.FileName;
			}

			// The header is read with the encoding and format currently selected, so changing
			// those combos later needs the header button to refresh the keys.
			ImportHeader(text, comboMojiCode, comboFileType, list, name, true);
		}

		/// <summary>
		/// ファイル1 参照ボタン
		/// </summary>
		private void buttonFile1_Click(object sender, EventArgs e)
		{
			SelectInputFile(textBoxFile1, comboBoxMojiCode1, comboBoxFileType1, checkedListBoxKeys1, "ファイル1");
		}

		/// <summary>
		/// ファイル2 参照ボタン
		/// </summary>
		private void buttonFile2_Click(object sender, EventArgs e)
		{
			SelectInputFile(textBoxFile2, comboBoxMojiCode2, comboBoxFileType2, checkedListBoxKeys2, "ファイル2");
		}

		/// <summary>
		/// 出力ファイル 参照ボタン
		/// </summary>
		private void buttonFileTo_Click(object sender, EventArgs e)
		{
			using (SaveFileDialog dialog = new SaveFileDialog())
			{
				dialog.Title = "出力ファイルの選択";
				dialog.Filter = FILTER_LIST;
				//上書きの確認は実行時に行う
				dialog.OverwritePrompt = false;
				dialog.FileName = "マッチング結果.csv";

				if (dialog.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}

				textBoxFileTo.Text = dialog.FileName;
			}
		}
		#endregion

		#region 設定ファイル（.listm）
		/// <summary>
		/// 画面を初期状態にする
		/// </summary>
		private void NewCondition()
		{
			// The path is cleared first, so the title and the save menu treat the screen as
			// unsaved.
			_configPath = "";
			SetCondition(new MatchingToolCondition());
			// The key lists are cleared after SetCondition, so nothing from the previous condition
			// survives in them.
			checkedListBoxKeys1.Items.Clear();
			checkedListBoxKeys2.Items.Clear();
			progressBarMain.Value = 0;
			labelProgress.Text = "";
			UpdateTitle();
		}

		/// <summary>
		/// 設定ファイルを読み込み、画面に表示する
		/// </summary>
		/// <param name="path">設定ファイルのパス</param>
		/// <returns>読み込めたら true</returns>
		private bool LoadCondition(string path)
		{
			// The condition is loaded into a separate object and shown only on success, so a
			// failed load leaves the screen and _configPath as they were.
			MatchingToolCondition cond = new MatchingToolCondition();
			try
			{
				// There are two failure paths, a false return with the condition's ErrorMessage or
				// an exception; both show an alert and return false.
				if (!cond.LoadCondition(path))
				{
					MessageUtil.Alert(this, path + "\n" + cond.ErrorMessage, this.Text);
					return false;
				}
			}
			catch (Exception ex)
			{
				MessageUtil.Alert(this, path + "\nを読み込めません。\n" + ex.Message, this.Text);
				return false;
			}

			SetCondition(cond);
			_configPath = path;
			progressBarMain.Value = 0;
			labelProgress.Text = "";
			UpdateTitle();
			return true;
		}

		/// <summary>
		/// 設定ファイルに保存する
		/// </summary>
		/// <param name="saveAs">名前を付けて保存かどうか</param>
		private void SaveCondition(bool saveAs)
		{
			string path = _configPath;

			// Overwrite save falls back to the dialog when no setting file is current.
			if (saveAs || StringUtil.IsKara(path))
			{
				using (SaveFileDialog dialog = new SaveFileDialog())
				{
					dialog.Title = "マッチングツール設定の保存";
					dialog.Filter = FILTER_CONDITION;
					dialog.DefaultExt = "listm";
					dialog.AddExtension = true;
					dialog.FileName = "マッチング設定.listm";

					if (dialog.ShowDialog(this) != DialogResult.OK)
					{
						return;
					}
					path = dialog.FileName;
				}
			}

			//保存する文字コードは画面の選択のまま（自動判別は空）
			MatchingToolCondition cond = GetCondition(false);
			try
			{
				// Saving does not call CheckFiles or CheckKeys, so an incomplete condition can
				// still be saved.
				cond.SaveCondition(path);
			}
			catch (Exception ex)
			{
				MessageUtil.Error(this, path + "\nに保存できませんでした。\n" + ex.Message, this.Text);
				return;
			}

			// _configPath changes only after a successful write, so a failed save-as keeps the old
			// file current.
			_configPath = path;
			UpdateTitle();
			MessageUtil.Infomation(this, path + "\nに保存しました。", this.Text);
		}

		/// <summary>
		/// タイトルに設定ファイル名を表示する
		/// </summary>
		private void UpdateTitle()
		{
			if (StringUtil.IsKara(_configPath))
			{
				this.Text = TITLE;
			}
			else
			{
				// For example, C:\work\a.listm gives ListooL - マッチングツール [a.listm].
				this.Text = TITLE + " [" + Path.GetFileName(_configPath) + "]";
			}
		}
		#endregion

		#region ファイルメニュー
		/// <summary>
		/// ファイルメニューを開く
		/// </summary>
		private void menuItemFile_DropDownOpening(object sender, EventArgs e)
		{
			// This is evaluated each time the menu opens; SaveCondition also handles an empty path
			// by asking for a name.
			menuItemSave.Enabled = !StringUtil.IsKara(_configPath);
		}

		/// <summary>
		/// 新規をクリック
		/// </summary>
		private void menuItemNew_Click(object sender, EventArgs e)
		{
			NewCondition();
		}

		/// <summary>
		/// 開くをクリック
		/// </summary>
		private void menuItemOpen_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				dialog.Title = "マッチングツール設定を開く";
				dialog.Filter = FILTER_CONDITION;
				dialog.CheckFileExists = true;

				if (dialog.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}

				LoadCondition(dialog.FileName);
			}
		}

		/// <summary>
		/// 上書き保存をクリック
		/// </summary>
		private void menuItemSave_Click(object sender, EventArgs e)
		{
			SaveCondition(false);
		}

		/// <summary>
		/// 名前を付けて保存をクリック
		/// </summary>
		private void menuItemSaveName_Click(object sender, EventArgs e)
		{
			SaveCondition(true);
		}

		/// <summary>
		/// 終了をクリック
		/// </summary>
		private void menuItemQuit_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// 終了ボタン
		/// </summary>
		private void buttonQuit_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		#endregion

		#region 画面の終了
		/// <summary>
		/// 実行中は閉じずに中止を確認する
		/// </summary>
		private void FormMatchingTool_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (!_running)
			{
				return;
			}

			// Closing is always refused while running. Answering Yes only requests cancellation,
			// so the user has to close the form again after the run stops.
			e.Cancel = true;
			if (MessageUtil.Question(this, "マッチング処理中です。中止しますか？", this.Text) == DialogResult.Yes)
			{
				buttonCancel_Click(sender, e);
			}
		}

		/// <summary>
		/// 画面が閉じられた場合は、メインメニューを表示
		/// </summary>
		private void FormMatchingTool_FormClosed(object sender, FormClosedEventArgs e)
		{
			// In auto mode no main menu is restored; otherwise the registered menu, if any, is
			// made visible again.
			if (_autoExec) return;
			if (AppCommon.MainMenu != null)
			{
				AppCommon.MainMenu.Visible = true;
			}
		}
		#endregion
	}
}
