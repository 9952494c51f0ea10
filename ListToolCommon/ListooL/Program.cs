/*
 * Copies the database files into place before any form exists, then runs the menu form, built from
 * the command-line arguments, as the main window.
 */
using System;
using System.Windows.Forms;

namespace Renraro.ListTool
{
	static class Program
	{
		/// <summary>
		/// メインエントリポイント
		/// </summary>
		/// <param name="args">設定ファイル [/AUTO]</param>
		[STAThread]
		static void Main(string[] args)
		{
			//DBのパッチ適用
			DBPatch.DBPatcher.Execute();

			Application.EnableVisualStyles();
			AppCommon.MainMenu = new FormMenu(args);
			Application.Run(AppCommon.MainMenu);
		}
	}
}
