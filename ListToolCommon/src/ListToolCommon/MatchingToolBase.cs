/*
 * Shared engine for comparing two delimited files through a database table. Execute in a subclass
 * stores the settings in _cond and _licence, imports each file and writes the result. MakeTitles
 * must run for the first file before the second, because it builds _titleNamesAll: the ordered
 * column list that GetColNum maps both files' columns onto, and that OutputMain writes as the
 * header and reads back as COL1, COL2 and so on. GetKey joins a row's key-column values into one
 * tab-separated match key. Cancel only sets a flag that the loops poll, and outcomes reach callers
 * through four events, each raised only when a handler is attached.
 */
using System;
using System.IO;
using System.Data.Common;
using System.Text;
using System.Collections.Generic;

using Renraro.Common;

namespace Renraro.ListTool
{
	/// <summary>
	/// マッチングツール実行クラスのベースクラス
	/// </summary>
	public class MatchingToolBase
	{
		/// <summary>
		/// Set to true by an import when an unlicensed run passes the trial row limit, at which
		/// point that import stops reading its file.
		/// </summary>
		public bool TrialEnd = false;

		/// <summary>
		/// Polled by the import loops, by OutputMain and between phases; set by Cancel, and also by
		/// OutputMain when the output path cannot be prepared.
		/// </summary>
		protected bool _cancel = false;
		/// <summary>
		/// Settings of the current run; MakeTitles, GetKey and OutputMain all read it, so it must
		/// be assigned before any of them runs.
		/// </summary>
		protected MatchingToolCondition _cond;
		protected LicenceInfo _licence;

		public bool AutoExec = false;

		/// <summary>
		/// 1つ目のファイルの列名
		/// </summary>
		protected string[] _titleNames1;

        /// <summary>
        /// 2つ目のファイルの列名
        /// </summary>
        protected string[] _titleNames2;

        /// <summary>
        /// 1つ目と2つ目のファイルの列名の和集合
        /// </summary>
        protected List<string> _titleNamesAll = new List<string>();

        //------------------------------------------------------------------------
        //　コンストラクタ
        //------------------------------------------------------------------------
        public MatchingToolBase()
		{
		}


        //===============================================================================
        //　DELEGATE
        //===============================================================================
        /// <summary>
        /// 主処理中のエラーの際に飛ばされる情報
        /// </summary>
        /// <param name="message">エラーメッセージ</param>
        public delegate void ErrorEventHandler(string message);

		/// <summary>
		/// 主処理の進行時に送信される情報
		/// </summary>
		/// <param name="message">メッセージ</param>
		/// <param name="progress">処理の件数</param>
		/// <param name="phase">マッチングの状態</param>
		public delegate void ProgressEventHandler(string message, int progress, int phase);

		/// <summary>
		/// 主処理のキャンセル時に送信される情報
		/// </summary>
		/// <param name="phase">マッチングの状態</param>
		public delegate void CancelEventHandler(int phase);

		/// <summary>
		/// 主処理の完了時に送信される情報
		/// </summary>
		/// <param name="phase">マッチングの状態</param>
		public delegate void CompleteEventHandler(int phase);


		//===============================================================================
		//　EVENT
		//===============================================================================
		
		/// <summary>
		/// 主処理中にエラーが発生した時のイベント
		/// </summary>
		public event ErrorEventHandler OnError = null;
		/// <summary>
		/// プログレスイベント
		/// </summary>
		public event ProgressEventHandler OnProgress = null;
		/// <summary>
		/// キャンセルイベント
		/// </summary>
        public event CancelEventHandler OnCancel = null;
		/// <summary>
		/// 完了イベント
		/// </summary>
		public event CompleteEventHandler OnComplete = null;


		//===============================================================================
		//	■ ■ ■ SURBODINATE ■ ■ ■
		//===============================================================================
		//===============================================================================
		//　SURBODINATE:処理
		//===============================================================================
		//-------------------------------------------------------------------------------
		// Execute
		//-------------------------------------------------------------------------------
		/// <summary>
		/// 処理を実行
		/// </summary>
		/// <param name="cond">処理設定用オブジェクト</param>
		/// <param name="licence">ライセンス情報オブジェクト</param>
		public virtual void Execute(MatchingToolCondition cond, LicenceInfo licence)
		{
		}


		//===============================================================================
		//　SURBODINATE:処理中止
		//===============================================================================
		//-------------------------------------------------------------------------------
		// Cancel
		//-------------------------------------------------------------------------------
		/// <summary>
		/// 処理を中止する
		/// </summary>
		public void Cancel()
		{
			// Only raises the flag: work stops at the next point where a loop or the phase
			// sequence checks it, so the row being handled at that moment still finishes.
			_cancel = true;
		}


		//===============================================================================
		//　SURBODINATE:プログレスイベントを発生させる
		//===============================================================================
		//-------------------------------------------------------------------------------
		// RaiseProgressEvent
		//-------------------------------------------------------------------------------
		/// <summary>
		/// プログレスイベントを発生させる
		/// </summary>
		protected void RaiseProgressEvent(string message, int progress, int phase)
		{
			// An event is null until a handler subscribes, so invoking it without this check would
			// throw NullReferenceException; the other three Raise methods use the same guard.
			if(OnProgress == null) return;
			OnProgress(message, progress, phase);

		}//protected void RaiseProgressEvent

		//-------------------------------------------------------------------------------
		// RaiseCancelEvent
		//-------------------------------------------------------------------------------
		/// <summary>
		/// キャンセルイベントを発生させる
		/// </summary>
		protected void RaiseCancelEvent(int phase)
		{
			if(OnCancel == null) return;
			OnCancel(phase);

		}//protected void RaiseCancelEvent

		//-------------------------------------------------------------------------------
		// RaiseCompleteEvent
		//-------------------------------------------------------------------------------
		/// <summary>
		/// 完了イベントを発生させる
		/// </summary>
		protected void RaiseCompleteEvent(int phase)
		{
			if(OnComplete == null) return;
			OnComplete(phase);

		}//protected void RaiseCompleteEvent

		//-------------------------------------------------------------------------------
		// RaiseErrorEvent
		//-------------------------------------------------------------------------------
		/// <summary>
		/// エラーイベントを発生させる
		/// </summary>
		protected void RaiseErrorEvent(string message)
		{
			if(OnError == null) return;
			OnError(message);

		}//protected void RaiseErrorEvent


		//===============================================================================
		//　SURBODINATE:列名の作成
		//===============================================================================
		//-------------------------------------------------------------------------------
		// MakeTitles
		//-------------------------------------------------------------------------------
		/// <summary>
		/// ファイルから取得した列名のリストを作成する
		/// </summary>
		/// <param name="titleNames">ファイルから取得した列名の配列</param>
		/// <param name="isFirstFile">最初読み込みのファイルかどうか</param>
        protected void MakeTitles(string[] titleNames, bool isFirstFile)
		{
			// The first file's names go into the union in their own order with no duplicate check,
			// so the union starts as an exact copy of file 1's header, repeated names included.
			if(isFirstFile)
			{
				//　最初読み込みのファイルの場合
				_titleNames1 = titleNames;
				// AddRange appends to whatever the union already holds, and nothing here clears
				// it, so one instance builds the union for a single pair of files.
				_titleNamesAll.AddRange(titleNames);
			}
			else
			{
				//　最後に読み込むファイルの場合
                _titleNames2 = titleNames;

                //　マッチの場合は重複を持たないリストに
                if (_cond.Type != MatchingType.Sa)
                {
                    // For any type other than Sa, second-file names not already present are
                    // appended after file 1's; for example, file 1 [ID, Name] and file 2 [ID, Tel]
                    // give [ID, Name, Tel]. Under Sa the union stays file 1's header, so
                    // second-file columns that file 1 lacks have no output position.
                    foreach (var titleName in titleNames)
                    {
                        // Contains is a linear search, so a name that appears twice within file 2
                        // is added only once.
                        if (!_titleNamesAll.Contains(titleName))
                        {
                            _titleNamesAll.Add(titleName);
                        }
                    }
                }
			}

		}//protected void MakeTitles


		//===============================================================================
		//　SURBODINATE:列位置の算出
		//===============================================================================
		//-------------------------------------------------------------------------------
		// GetColNum
		//-------------------------------------------------------------------------------
		/// <summary>
		/// 列位置を取得する
		/// </summary>
		/// <param name="col">
		/// 列配列における列のインデックス
		/// </param>
		/// <param name="isFirstFile">最初読み込みのファイルかどうか</param>
		protected int GetColNum(int col, bool isFirstFile)
		{
			string[] titleNames;

			// Maps a column index in one file's header to its position in the union. With union
			// [ID, Name, Tel] and file 2 header [ID, Tel], col 1 is Tel, giving 2. IndexOf returns
			// the first occurrence, so a repeated name always maps to its first union position,
			// and a name absent from the union (possible for file 2 under Sa) gives -1.
			if(isFirstFile) titleNames = _titleNames1;
			else            titleNames = _titleNames2;
				

			// Data rows with more fields than the header reach here with an index past it and get
			// -1, which every caller treats as a field to skip.
			if(titleNames.Length <= col)
			{
				//　ヘッダ件数をオーバーしてる場合は該当なし
				return -1;
			}

			//　最後読み込みファイルの場合は全体の和集合から位置を探す
			return _titleNamesAll.IndexOf(titleNames[col]);

		}//protected int GetColNum


		//===============================================================================
		//　SURBODINATE:キーの作成
		//===============================================================================
		//-------------------------------------------------------------------------------
		// GetKey
		//-------------------------------------------------------------------------------
		/// <summary>
		/// キーを作成する
		/// </summary>
		/// <param name="cols">1行分のカラムを格納した配列</param>
		/// <param name="titleNames">ファイルから取得した列名の配列</param>
		/// <param name="isFirstFile">最初読み込みのファイルかどうか</param>
		protected string GetKey(string[] cols, string[] titleNames, bool isFirstFile)
		{
			// Appends, in the file's own header order, each value whose column name is in that
			// file's key list, each followed by a tab. Header [ID, Name, Tel], Keys1 [Tel, ID] and
			// row [7, x, 123] give "7\t123\t", with ID first despite the key list order.
			StringBuilder sbKey = new StringBuilder();
			List<string>keyList;
			string titleName;

			// Keys1 applies to the first file and Keys2 to the second, and each holds header names
			// of its own file.
			if(isFirstFile) keyList = _cond.Keys1;
			else            keyList = _cond.Keys2;


			// Bounded by both lengths, so a row shorter than the header contributes only the key
			// values it has.
			for(int i=0; i<titleNames.Length && i<cols.Length; i++)
			{
				titleName = titleNames[i];

				// Names are compared exactly; a key name missing from the header adds nothing, and
				// a key name that occurs twice in the header adds both of its columns.
				if(keyList.Contains(titleName))
				{	//　キーリストにある場合はキーに加える（列の境目はタブで区切る）
					sbKey.Append(cols[i]);
					sbKey.Append('\t');
				}
			}

			//　キーがすべて空なら空のキーとする
			if(sbKey.ToString().Trim('\t') == "") return "";

			// Keys from the two files match only as whole strings, so their key columns must come
			// in the same relative header order in both files; headers [A, B] and [B, A] with keys
			// A and B give "a\tb\t" against "b\ta\t".
			return sbKey.ToString();

		}//protected string GetKey


		//===============================================================================
		//　SURBODINATE:インデックスの作成
		//===============================================================================
		//-------------------------------------------------------------------------------
		// MakeAllIndex
		//-------------------------------------------------------------------------------
		/// <summary>
		/// 必要なインデックスをすべて作成する
		/// </summary>
		protected void MakeAllIndex(DbUtil db)
		{
			// Creates a single ascending index on tt_list.MATCH_KEY, the column that the match-key
			// lookups and joins use.
			HashSet<ListToolColumnSort> colNames = new HashSet<ListToolColumnSort>();
			int index = 0;
			

			//　マッチキー用のインデックス作成
			colNames.Add(new ListToolColumnSort("MATCH_KEY", SortType.Asc));
			// Incremented before use, so this index is numbered 1 and becomes tt_list_index1.
			index++;
			MakeIndex(colNames, index, db);

		}//protected void MakeAllIndex


		//-------------------------------------------------------------------------------
		// MakeIndex
		//-------------------------------------------------------------------------------
		/// <summary>
		/// インデックスを作成する
		/// </summary>
		/// <param name="colNames">カラム名リストを含むオブジェクト</param>
		/// <param name="index">インデックスの番号（TT_LIST1に対して指定される）</param>
		protected void MakeIndex(
					HashSet<ListToolColumnSort> colNames, int index, DbUtil db)
		{
			StringBuilder sb = new StringBuilder();
			int i = 0;


			// For one ascending MATCH_KEY entry and index 1 this builds CREATE INDEX
			// tt_list_index1 ON tt_list(MATCH_KEY). Columns are comma-joined in the order the
			// HashSet enumerates them, and entries of type Dsc get DESC.
			sb.Append("CREATE INDEX tt_list_index" + index.ToString() + " ON tt_list(");
			foreach(ListToolColumnSort sortCol in colNames)
			{
				if(i>0)  sb.Append(",");

				sb.Append(sortCol.OutColumnName);
				if(sortCol.Type == SortType.Dsc)  sb.Append(" DESC");

				i++;
			}

			sb.Append(")");

			db.ExecuteNonQuery(sb.ToString());

		}//protected void MakeIndex 


		//===============================================================================
		//　SURBODINATE:データ出力
		//===============================================================================
		//-------------------------------------------------------------------------------
		// OutputMain
		//-------------------------------------------------------------------------------
		/// <summary>
		/// マッチング結果のデータを出力する
		/// </summary>
		/// <param name="db">接続オブジェクト</param>
		/// <param name="sql">データを取得するSQL文</param>
        protected void OutputMain(DbUtil db, string sql)
		{
			// When this call returns false, the run is marked cancelled and nothing is written, so
			// ExecuteSub reports a cancel after the output phase instead of completion.
			if(! FileUtil.WaitDelete(_cond.ToFile.FullName))
			{
				_cancel = true;
				return;
			}

            // OpenWriter opens in append mode, so anything already in the file stays in front of
            // the header and rows written here.
            using (var sw = OpenWriter(_cond.ToFile))
			{
				//　ヘッダ出力
				CSVWriter writer = new CSVWriter(_cond.ToFile.FileType);
				// The header is the union of column names, the same list whose positions GetColNum
				// assigned during import, so header and values line up.
				foreach(string title in _titleNamesAll)  writer.AddColumn(title);
				sw.WriteLine(writer.GetLine());

				int i = 0;

				using (DbDataReader reader = db.ExecuteReader(sql))
				{
					while(reader.Read())
					{
						writer.Clear();
				
						// Union position k-1 is read from column COLk, so the query must expose
						// COL1 up to the union's size by those exact names.
						i = 1;
						foreach(string title in _titleNamesAll)
						{
							// A NULL column reads as DBNull, whose ToString is an empty string, so
							// missing values become empty fields.
							writer.AddColumn(reader["COL" + i.ToString()].ToString());
							i++;
						}

						sw.WriteLine(writer.GetLine());

						// Checked after each written row; returning leaves both using blocks,
						// which close the reader and flush and close the file with the rows
						// written so far.
						if(_cancel)
						{
							return;
						}
					}
				}
			}

		}//protected void OutputMain


		//-------------------------------------------------------------------------------
		// OpenWriter
		//-------------------------------------------------------------------------------
		/// <summary>
		/// 出力のためファイルを開く
		/// </summary>
		/// <param name="file">対象ファイル</param>
		/// <returns>ストリームライター</returns>
		protected StreamWriter OpenWriter(ListoolFile file)
		{
			// FileMode.Append creates the file if needed, and FileShare.Read lets other readers
			// open it while writing. Disposing the StreamWriter also disposes the BufferedStream
			// and FileStream beneath it, and the file's own encoding is applied to every line.
			return new StreamWriter(new BufferedStream(new FileStream(file.FullName, 
							FileMode.Append, FileAccess.Write, FileShare.Read)), 
															file.FileEncoding);    

		}//protected StreamWriter OpenWriter

	}//public class MatchingToolBase
}
