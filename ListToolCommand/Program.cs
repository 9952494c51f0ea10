/*
 * Command-line entry point that exits if another process with the same name is already running,
 * applies a database patch, then runs an SQLite list tool from a settings file given as the only
 * argument or after a "/Y" overwrite option. ExecuteCommand stores the loaded condition and the
 * tool in static fields before execution, because the OnComplete handler reads both later. The
 * tool's progress, cancel, completion and error events all go to ShowProgress, which writes one
 * console line each. The exit code is 0 on success and -1 on any rejected input or
 * ListToolException.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Text;

namespace Renraro.ListTool
{
	class Program
	{
		//リストツールの条件が格納されたクラス
		private static ListToolCondition _cond;

		//リストツール処理を行うクラス
		private static ListToolBase _tool;

		/// <summary>
		/// メインエントリポイント
		/// </summary>
		/// <param name="args">設定ファイル</param>
		static int Main(string[] args)
		{
			//すでに起動しているプロセスがあれば終了
			if( Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName).Length > 1 )
			{
				Console.WriteLine("複数のリストツールを起動することはできません。");
				// Returning here means a second instance exits before the database patch runs.
				return -1;
			}

            //DBのパッチ適用
            DBPatch.DBPatcher.Execute();

			//リストツール起動
			return ExecuteCommand(args);
		}

		//リストツールの起動
		private static int ExecuteCommand(string[] args)
		{
			//引数の数が不正なら終了
			if( args.Length < 1 || 2 < args.Length )
			{
				Console.Write("引数の数が不正です。");
				return -1;
			}

			//オプション上書き
			string overrite = "";

			//設定ファイル
			string condFile = "";

			//１引数のとき（上書きしない指定）
			if( args.Length == 1 )
			{
				condFile = args[0];
			}
			else if( args.Length == 2 ) //２引数のとき（上書きする指定）
			{
				//オプションは大文字で
				overrite = args[0].ToUpper();

				condFile = args[1];
				
				// The option was upper-cased first, so "/y" is accepted as well; any other first
				// argument is rejected.
				if( overrite != "/Y" )
				{
					Console.Write("オプション「" + overrite + "」が不正です。");
					return -1;
				}
			}
			
			//ファイルが存在するか確認
			if( ! File.Exists(condFile) )
			{
				Console.Write("設定ファイル「" + condFile + "」が存在しません。");
				return -1;
			}

			//リストツールの条件クラスを作成
			_cond = new ListToolCondition();

            //ライセンスのチェック
            LicenceUtil.CheckLicence();

            //ライセンスクラスの取得
            LicenceInfo licenceInfo = LicenceUtil.GetLicenceInfo();

			//設定ファイルの読み込み
			if( ! _cond.LoadCondition(condFile, licenceInfo) )
			{
				Console.Write(_cond.ErrorMessage);
				return -1;
			}

			//オプションの設定
			if( overrite == "/Y" )
			{
				_cond.OverWrite = true;
			}

			//リストツールの実行クラスを作成
			_tool = new ListToolSQLite();

			// A failed check returns -1 without printing anything in this method.
			if( ! _cond.CheckInput(licenceInfo, new FormListTool(), true, false) )
			{
				return -1;
			}
			
			//プログレスイベントの設定
			_tool.OnProgress += new ListToolBase.ProgressEventHandler(OnProgress);

			_tool.OnCancel += new ListToolBase.CancelEventHandler(OnCancel);

			_tool.OnComplete += new ListToolBase.CompleteEventHandler(OnComplete);

			_tool.OnError += new ListToolBase.ErrorEventHandler(OnError);
			
			// Only ListToolException becomes a -1 exit here; other exception types are not caught
			// in this method.
			try
			{
				//リストツールの実行
				_tool.Execute(_cond, licenceInfo);
			}
			catch( ListToolException ex )
			{
				Console.Write(ex.ErrorMessage);
				return -1;
			}

			return 0;
		}

		//プログレス通知処理
		private static void OnProgress(string message, int progress, int dataCount, int phase)
		{
			// The phase is shown one-based, so phase 0 prints "フェーズ1 : message".
			ShowProgress(progress, dataCount, phase, "フェーズ" + (phase + 1).ToString() + " : " + message);
		}

		//キャンセル処理
		private static void OnCancel(int progress, int dataCount, int phase)
		{
			string message = "キャンセルしました。";

			ShowProgress(progress, dataCount, phase, message);
		}

		//処理完了時
		private static void OnComplete(int progress, int dataCount, int phase)
		{
			// The message lists the main output file, then adds the count file and the cross-tab
			// file on new lines only when each option is on and its file is set.
			StringBuilder buf = new StringBuilder();

			//出力ファイル０を足す
			buf.Append(_cond.ToFile.FullName);

            //件数出力ファイルを出力する設定で件数出力ファイルが存在する場合
            if (_cond.OptionCount && !Renraro.Common.StringUtil.IsKara(_cond.OptionCountToFile))
            {
                buf.Append("\n");
                buf.Append(_cond.OptionCountToFile.FullName);
            }

            //クロス集計ファイルを出力する設定でクロス集計ファイルが存在する場合
            if (_cond.OptionCross && !Renraro.Common.StringUtil.IsKara(_cond.OptionCrossToFile))
            {
                buf.Append("\n");
                buf.Append(_cond.OptionCrossToFile.FullName);
            }

			buf.Append("\nを作成しました。");

			// The limit figure appended below is the literal 1000, not a value read from the tool.
			if( _tool.TrialEnd )
			{
				buf.Append("\n（試用版制限により");
                buf.Append(1000);
				buf.Append("件で処理を終了しました)");
			}

			ShowProgress(progress, dataCount, phase, buf.ToString());
		}

		//実行時エラー
		private static void OnError(string message)
		{
			// Passing -1 everywhere blanks both numbers, so the line is " /  : message".
			ShowProgress(-1, -1, -1, message);
		}

		//処理状況表示
		private static void ShowProgress(int progress, int dataCount, int phase, string message)
		{
			StringBuilder buf = new StringBuilder();

			// Values of zero or less are left out, so progress 0 of 50 prints " / 50 : ..." and
			// progress 3 of 50 prints "3 / 50 : ...".
			if( progress > 0 )
			{
				buf.Append(progress.ToString());
			}

			buf.Append(" / ");
			
			if( dataCount > 0 )
			{
				buf.Append(dataCount.ToString());
			}

			buf.Append(" : ");
			buf.Append(message);

			Console.WriteLine(buf.ToString());
		}
	}
}
