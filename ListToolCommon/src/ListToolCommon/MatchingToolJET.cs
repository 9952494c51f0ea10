/*
 * Runs a match through the JET database settings using the single table tt_list and three stored
 * queries. After tt_list is cleared, Phase1 inserts the first file's data rows with their match
 * keys. Phase2 reads the second file: each row with a non-empty key runs two stored update queries
 * with its values and key, and when neither reports an affected row it is inserted instead, except
 * under Sa. Phase3 deletes rows by IS_MATCH and PHASE according to the type and writes tt_list
 * ordered by id; _phase tags the progress and cancel events.
 */
using System;
using System.IO;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;

using Renraro.Common;

namespace Renraro.ListTool
{
	/// <summary>
    ///　マッチングツールの制御クラス(JET版)
	/// </summary>
	public class MatchingToolJET : MatchingToolBase
	{
        /// <summary>
        /// 0, 1 or 2 while Phase1, Phase2 or Phase3 runs, sent with progress, cancel and complete
        /// events.
        /// </summary>
        private int _phase = 0;


		//===============================================================================
		//　EVENT HANDLERS
		//===============================================================================

		//-------------------------------------------------------------------------------
		// Execute
		//-------------------------------------------------------------------------------
		/// <summary>
		/// 処理を実行
		/// </summary>
		/// <param name="cond">処理設定用オブジェクト</param>
		/// <param name="licence">ライセンス情報オブジェクト</param>
		public override void Execute(MatchingToolCondition cond, LicenceInfo licence)
		{   
			_cond = cond;
			_licence = licence;

            //　JET版
            string dbPath = Path.Combine(AppConst.FOLDER_APPLICATION_DATA, AppConst.DB_LIST_TOOL_FILE_NAME_JET);

            // The connection is disposed when ExecuteSub returns or throws.
            using (DbUtil db = new DbUtil(AppConst.DB_CONNECT_JET + dbPath, AppConst.DB_PROVIDER_JET, false))
            {
                this.ExecuteSub(db);
            }
		}


		//===============================================================================
		//　SUBROUTINES
		//===============================================================================
		//-------------------------------------------------------------------------------
		// ExecuteSub
		//-------------------------------------------------------------------------------
		/// <summary>
		/// 主処理のサブルーチン
		/// </summary>
		/// <param name="db">接続オブジェクト</param>
		private void ExecuteSub(DbUtil db)
		{
			// The table is cleared first so rows from an earlier run never mix with this one; an
			// exception in any phase propagates out of Execute with no event raised.
			this.PreMainPhase(db);

			_phase = 0;
			this.Phase1(db);
			// A cancel is reported with the phase that was running, and the later phases are
			// skipped.
			if(_cancel)
			{
				this.RaiseCancelEvent(_phase);
				return;
			}

			_phase = 1;
			this.Phase2(db);
			if(_cancel)
			{
				this.RaiseCancelEvent(_phase);
				return;
			}

			_phase = 2;
			this.Phase3(db);
			if(_cancel)
			{
				this.RaiseCancelEvent(_phase);
				return;
			}

			this.RaiseCompleteEvent(_phase);

		}//private void ExecuteSub


		//-------------------------------------------------------------------------------
		// PreMainPhase
		//-------------------------------------------------------------------------------
		/// <summary>
		/// 主処理の前処理
		/// </summary>
		/// <param name="db">接続オブジェクト</param>
		private void PreMainPhase(DbUtil db)
		{
			//　テンポラリのデータを全削除
			db.ExecuteNonQuery("DELETE * FROM tt_list");
			db.Commit();
		}


		//-------------------------------------------------------------------------------
		// Phase1
		//-------------------------------------------------------------------------------
		/// <summary>
		/// 主処理の第1段階：済み照合先ファイル読み込み
		/// </summary>
		/// <param name="db">接続オブジェクト</param>
		private void Phase1(DbUtil db)
		{
			// File.OpenRead throws if the input is missing; the stream is closed when Import
			// returns.
			using(FileStream stream = File.OpenRead(_cond.FromFile1.FullName))
			{
				this.Import(_cond.FromFile1, stream, db, true);
			}

		}//private void Phase1


		//-------------------------------------------------------------------------------
		// Phase2
		//-------------------------------------------------------------------------------
		/// <summary>
		/// 主処理の第2段階：未照合先ファイル読み込み
		/// </summary>
		/// <param name="db">接続オブジェクト</param>
		private void Phase2(DbUtil db)
		{
			using(FileStream stream = File.OpenRead(_cond.FromFile2.FullName))
			{
				this.Import(_cond.FromFile2, stream, db, false);
			}

		}//private void Phase2


		//-------------------------------------------------------------------------------
		// Phase3
		//-------------------------------------------------------------------------------
		/// <summary>
		/// 主処理の第3段階：マッチング処理
		/// </summary>
		/// <param name="db">接続オブジェクト</param>
		private void Phase3(DbUtil db)
		{
			string sql = null;

			this.RaiseProgressEvent("マッチング処理中...", 0, _phase);
			// DoEvents processes pending window messages, so the form can repaint and handle input
			// such as a cancel request between steps.
			Application.DoEvents();

			switch(_cond.Type)
			{
				case MatchingType.Match:
					// Match keeps only rows with IS_MATCH true, dropping both first-file rows
					// still marked false and every row inserted from the second file (PHASE 2).
					sql = "DELETE * FROM TT_LIST WHERE IS_MATCH = false OR PHASE = 2";
					break;

				case MatchingType.Sa:
					// Sa keeps the rows not flagged as matched; for any other type sql stays null
					// and every row in tt_list is written.
					sql = "DELETE * FROM TT_LIST WHERE IS_MATCH = true";
					break;
			}

			if(sql != null)
			{
				db.ExecuteNonQuery(sql);
				db.Commit();
			}

			this.RaiseProgressEvent("データ出力...", 0, _phase);
			Application.DoEvents();

            this.OutputMain(db, "SELECT * FROM tt_list order by id");

		}//private void Phase3


		//-------------------------------------------------------------------------------
		// Import
		//-------------------------------------------------------------------------------
		/// <summary>
		/// インポート処理本体
		/// </summary>
		/// <param name="file">読み込むファイルを格納したオブジェクト</param>
		/// <param name="stream">ストリーム</param>
		/// <param name="db">接続オブジェクト</param>
		/// <param name="isFirstFile">最初読み込みのファイルかどうか</param>
		private void Import(ListoolFile file, Stream stream, DbUtil db, bool isFirstFile)
		{
			string[] cols = null;
			string[] titleNames = null;
			int lineNum = -1;
			int colPos = -1;
            // Stored per inserted row in the PHASE column: 1 for the first file and 2 for the
            // second, which the Match delete in Phase3 relies on.
            int phase = 1;
			bool isFindMatch = false;
			string matchKey = null;
            
			// Three command objects share the connection: two updates that split the columns at
			// TT_LIST_MAX_COL_COUNT1, and one insert that covers all TT_LIST_MAX_COL_COUNT2
			// columns.
			DbUtil upDb1 = new DbUtil(db);
			DbUtil upDb2 = new DbUtil(db);
			DbUtil insertDb = new DbUtil(db);
			DbParameterCollection upColPars1 = null;
			DbParameterCollection upColPars2 = null;
			DbParameterCollection insertColPars = null;

            SqlUtil sql = new SqlUtil();


			CSVReader reader = new CSVReader(stream, file.FileEncoding, file.FileType);

            if (!isFirstFile) phase = 2;

			//　UPDATE文の準備
            upDb1.InitCommand("Q_更新Import1", System.Data.CommandType.StoredProcedure);
            upDb2.InitCommand("Q_更新Import2", System.Data.CommandType.StoredProcedure);
            insertDb.InitCommand("Q_追加", System.Data.CommandType.StoredProcedure);


			while(true)
			{
				// Counts every line read, including the header and blank lines, so with the check
				// below a trial run stops on its 1002nd line, after the header and at most 1000
				// data rows.
				lineNum++;

				//　前回判定フラグを初期化
				isFindMatch = false;


				//　１行読み込み
				cols = reader.ReadLine();
				// Null ends the file; an empty array, a blank line, is skipped after being
				// counted.
				if(cols == null) break;

                //　空行読み後は飛ばす
                if (cols.Length == 0) continue;
				
				//　ライセンスチェック
				if(!_licence.IsProduct && lineNum > 1000)	
				{
					TrialEnd = true;
					// Rows already inserted stay in place, and since TrialEnd does not set
					// _cancel, ExecuteSub goes on to the next phase.
					return;
				}

				// The first non-blank line is the header: it sets up the title union and the three
				// parameter lists and is not stored as data.
				if(titleNames == null)
				{
					//　1行目（タイトル行）読み込み
					titleNames = cols;

					//　タイトル取得・列名の和集合作成
					this.MakeTitles(cols, isFirstFile);

					//　パラメータ定義
					upDb1.RemoveCommandParams();
					// Parameters are added as @COL1..@COLn and then @MATCH_KEY, and the code below
					// addresses them by position, so upColPars1[k] is @COL(k+1) and upColPars2[k]
					// is @COL(TT_LIST_MAX_COL_COUNT1+k+1).
					for(int i = 0; i < AppConst.TT_LIST_MAX_COL_COUNT1; i++)
					{
						upDb1.AddCommandParam("@COL" + (i + 1).ToString(),
								null, DbType.String, ParameterDirection.Input);
					}
					upDb1.AddCommandParam("@MATCH_KEY", 
								null, DbType.String, ParameterDirection.Input);
					upColPars1 = upDb1.GetCommandParams();


					upDb2.RemoveCommandParams();
					for(int i = AppConst.TT_LIST_MAX_COL_COUNT1; i < AppConst.TT_LIST_MAX_COL_COUNT2; i++)
					{
						upDb2.AddCommandParam("@COL" + (i + 1).ToString(), 
								null, DbType.String, ParameterDirection.Input);
					}
					upDb2.AddCommandParam("@MATCH_KEY", 
								null, DbType.String, ParameterDirection.Input);
					upColPars2 = upDb2.GetCommandParams();


					insertDb.RemoveCommandParams();
					for(int i = 0; i < AppConst.TT_LIST_MAX_COL_COUNT2; i++)
					{
						insertDb.AddCommandParam("@COL" + (i + 1).ToString(), 
								null, DbType.String, ParameterDirection.Input);
					}

					insertDb.AddCommandParam("@MATCH_KEY", 
								null, DbType.String, ParameterDirection.Input);
					insertDb.AddCommandParam("@IS_MATCH", 
								false, DbType.Boolean, ParameterDirection.Input);
					insertDb.AddCommandParam("@PHASE", 
								false, DbType.Int32, ParameterDirection.Input);
					insertColPars = insertDb.GetCommandParams();

					continue;
				}

				//　マッチキーの作成
				matchKey = this.GetKey(cols, titleNames, isFirstFile);

				//　全件nullで初期化
				for(int i = 0; i < AppConst.TT_LIST_MAX_COL_COUNT1; i++)
				{
					// Every parameter is reset before each row, so a column the row lacks is sent
					// as NULL instead of keeping the previous row's value.
					upColPars1[i].Value = DBNull.Value;
				}
				upColPars1["@MATCH_KEY"].Value = "";

				//　全件nullで初期化
				for(int i = AppConst.TT_LIST_MAX_COL_COUNT1; i < AppConst.TT_LIST_MAX_COL_COUNT2; i++)
				{
					upColPars2[i - AppConst.TT_LIST_MAX_COL_COUNT1].Value = DBNull.Value;
				}
				upColPars2["@MATCH_KEY"].Value = "";

				//　初期化
				for(int i=0; i<AppConst.TT_LIST_MAX_COL_COUNT2; i++)
				{
					insertColPars[i].Value = DBNull.Value;
				}
				insertColPars["@MATCH_KEY"].Value = "";
				insertColPars["@IS_MATCH"].Value = false;
                insertColPars["@PHASE"].Value = phase;

				if(! isFirstFile)
				{
					//　項目を設定してUPDATEクエリ実行
					if(StringUtil.IsKara(matchKey))
					{
						// A second-file row with an empty key counts as handled: it runs no update
						// and, with isFindMatch set, is never inserted.
						isFindMatch = true;
					}
					else
					{
						// Only fields up to TT_LIST_MAX_COL_COUNT1 go to the first update, each
						// placed at its union position.
						for(int i = 0; i < AppConst.TT_LIST_MAX_COL_COUNT1 && i < cols.Length; i++)
						{
							colPos = GetColNum(i, isFirstFile);

							if(colPos >= 0)
							{	//　UPDATEの設定項目
								// colPos is a union position and selects the parameter directly,
								// so a field whose name sits at union index 4 fills @COL5.
								upColPars1[colPos].Value = StringUtil.FormatDb(cols[i]);
							}
						}
						upColPars1["@MATCH_KEY"].Value = matchKey;
						
						// A positive affected-row count from either update marks the row as found;
						// both updates run for every keyed row.
						if(upDb1.ExecuteNonQuery() > 0)
						{
							isFindMatch = true;
							upDb1.Commit();
						}

						for(int i = AppConst.TT_LIST_MAX_COL_COUNT1; 
							i < AppConst.TT_LIST_MAX_COL_COUNT2 && i < cols.Length; i++)
						{
							colPos = GetColNum(i, isFirstFile);

							if(colPos >= 0)
							{	//　UPDATEの設定項目
								upColPars2[colPos - AppConst.TT_LIST_MAX_COL_COUNT1].Value 
										= StringUtil.FormatDb(cols[i]);
							}
						}
						upColPars2["@MATCH_KEY"].Value = matchKey;

						if(upDb2.ExecuteNonQuery() > 0)
						{
							isFindMatch = true;
							upDb2.Commit();
						}
					}
				}

				// An unfound row is always inserted for the first file, and for the second file
				// unless the type is Sa; under Sa a second-file row reaches tt_list only through
				// the updates.
				if(!isFindMatch)
				{	//　マッチしていない場合、最初読み込みファイル、
					//　またはＩＮＳＥＲＴ型マッチングの場合
					if(_cond.Type != MatchingType.Sa || isFirstFile)
					{
						//　項目を設定してINSERTクエリ実行
						for(int i = 0; i < AppConst.TT_LIST_MAX_COL_COUNT2 && i < cols.Length; i++)
						{
							colPos = GetColNum(i, isFirstFile);

							if(colPos >= 0)
							{	//　INSERTの設定項目
								insertColPars[colPos].Value 
										= StringUtil.FormatDb(cols[i]);
							}
						}
						insertColPars["@MATCH_KEY"].Value = matchKey;
                        // Always false here, since this branch runs only when no match was found.
                        insertColPars["@IS_MATCH"].Value = isFindMatch;
						
						insertDb.ExecuteNonQuery();
						insertDb.Commit();

					}
				}
				
				// Reported when the line count reaches a multiple of 1000, header included; a
				// header or blank line at that count skips the report through continue.
				if((lineNum + 1) % 1000 == 0)
				{
					//　プログレスイベント発生
					this.RaiseProgressEvent(file.FileName + "をインポート中...", 
							(lineNum + 1), _phase);
					Application.DoEvents();
				}

				// Checked once per row after its database work; breaking ends Import, and
				// ExecuteSub then raises the cancel event.
				if(_cancel)
				{
					break;
				}

			}//while(true)

		}//private void Import


    }//public class MatchingToolJET
}
