/*
 * Implements the settings form of the list-processing tool. The user names input files, an output
 * file, column definitions and optional transformations in grids and controls. GetCondition reads
 * all of them into a new ListToolCondition, and SetCondition writes a condition back, so the two
 * must stay matched field by field. RefreshInput commits pending grid edits and rebuilds every
 * output-column choice list from the column-info grid; it runs before saving and running, and when
 * the option tabs are opened. Exec validates the condition, runs the JET or SQLite tool while the
 * tool's events drive the progress display, then reports the outcome; several grid handlers map
 * between stored combo keys and shown labels for Mono.
 */
using Renraro.Common;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Renraro.ListTool
{
	/// <summary>
	/// リスト加工ツール設定メインフォーム
	/// </summary>
	/// <remarks></remarks>
	public partial class FormListTool : FormBase
	{
		#region フィールド
		/// <summary>
		/// 読込・保存した条件（ConfigPathを保持）
		/// </summary>
		private ListToolCondition _cond = new ListToolCondition();
		/// <summary>
		/// 自動実行（/AUTO）かどうか
		/// </summary>
		private bool _autoExec;
		/// <summary>
		/// 実行中の処理（実行中以外はnull）
		/// </summary>
		private ListToolBase _tool;
		/// <summary>
		/// 処理が完了したか
		/// </summary>
		private bool _completed;
		/// <summary>
		/// 処理がキャンセルされたか
		/// </summary>
		private bool _canceled;
		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <remarks>コマンド版からも入力チェック用に生成されるため、表示やライセンスに依存しない</remarks>
		public FormListTool()
		{
			// Only creates the designer controls; Init later fills the fixed combo lists, adds the
			// single bulk-grid row and shows the first condition.
			InitializeComponent();
		}

		#region 画面処理
		/// <summary>
		/// Builds a new condition from the current state of every grid and control and leaves _cond
		/// untouched. Each grid row becomes one list entry, in grid order, including rows whose
		/// cells were never filled, whose text casts give null. Callers that need a half-typed cell
		/// included run RefreshInput first, as Exec and both save menu items do; validation is left
		/// to the condition's own check methods.
		/// </summary>
		private ListToolCondition GetCondition(LicenceInfo licence)
		{
			// A new object is built on every call, so repeated calls never share lists with _cond
			// or with each other.
			ListToolCondition cond = new ListToolCondition();

			//入力画面の値の取り込み
			int index = 0;

			//1：取り込みファイル
			foreach (DataGridViewRow row in dgvTab1FileFrom.Rows)
			{
				cond.FromFiles.Add(AppCommon.GetListoolFile((string)row.Cells[dgvFileFromTxtFileName.Index].Value, (string)row.Cells[dgvFileFromCmbMojiCode.Index].Value, (string)row.Cells[dgvFileFromCmbFileType.Index].Value, true));
			}

			//2：出力ファイル
			cond.ToFile = AppCommon.GetListoolFile(textBoxTab1FileTo.Text, StringUtil.NullToKara(comboBoxTab1MojiCodeToFile.SelectedValue), StringUtil.NullToKara(comboBoxTab1FileTypeToFile.SelectedValue));

			//3：列の情報
			foreach (DataGridViewRow row in dgvTab2ColInfo.Rows)
			{
 				ListToolColumnInfo info = new ListToolColumnInfo();
				info.OutColumnName = (string)row.Cells[dgvColInfoTextOutPutColName.Index].Value;
                // The input-name cell holds one text value that SetInColumnNames parses;
                // SetCondition writes it back through GetInColumnNamesString, so those two methods
                // must agree on the text format.
                info.SetInColumnNames((string)row.Cells[dgvColInfoTextInputColName.Index].Value);

				// Check cells go through StringUtil.ParseBool instead of a (bool) cast, because a
				// check cell that was never touched has a null Value and a direct cast of null to
				// bool would throw.
				info.IsTelNoSitei = StringUtil.ParseBool(row.Cells[dgvColInfoCheckTellSitei.Index].Value);
				info.IsPostCodeSitei = StringUtil.ParseBool(row.Cells[dgvColInfoCheckPostCodeSitei.Index].Value);
				info.IsAddressSitei = StringUtil.ParseBool(row.Cells[dgvColInfoCheckAddressSitei.Index].Value);
				info.IsCompanyNameSitei = StringUtil.ParseBool(row.Cells[dgvColInfoCheckCompanyNameSitei.Index].Value);
				info.IsCount = StringUtil.ParseBool(row.Cells[dgvColInfoCheckCount.Index].Value);
				info.IsPrefCode = StringUtil.ParseBool(row.Cells[dgvColInfoCheckPrefCode.Index].Value);
				info.IsPrefNameOnly = StringUtil.ParseBool(row.Cells[dgvColInfoCheckPrefNameOnly.Index].Value);
				info.IsPrefNameAll = StringUtil.ParseBool(row.Cells[dgvColInfoCheckPrefNameAll.Index].Value);
				info.IsPostCode = StringUtil.ParseBool(row.Cells[dgvColInfoCheckPostCode.Index].Value);
				info.IsAddrSplit1 = StringUtil.ParseBool(row.Cells[dgvColInfoCheckAddrSplit1.Index].Value);
				info.IsAddrSplit2 = StringUtil.ParseBool(row.Cells[dgvColInfoCheckAddrSplit2.Index].Value);
				info.IsAddrSplit3 = StringUtil.ParseBool(row.Cells[dgvColInfoCheckAddrSplit3.Index].Value);
				info.IsAddress = StringUtil.ParseBool(row.Cells[dgvColInfoCheckAddress.Index].Value);
				info.IsFileName = StringUtil.ParseBool(row.Cells[dgvColInfoCheckFileName.Index].Value);

				info.IsGaiji = StringUtil.ParseBool(row.Cells[dgvColInfoCheckGaiji.Index].Value);
				info.IsBarcode = StringUtil.ParseBool(row.Cells[dgvColInfoCheckBarcode.Index].Value);
				// One ListToolColumnInfo per grid row, so Columns keeps the grid's row order, and
				// the output column order follows it.
				cond.Columns.Add(info);

				index += 1;
			}

			//17：データ再生成
			cond.OptionPre = checkTab3Pre.Checked;
			// Option rows are collected even while checkTab3Pre is unchecked; the OptionPre flag
			// alone says whether they apply, so a condition built with the option off still
			// carries the rows. The same holds for the replace, fixed-text, duplicate, count,
			// filter and sort grids below.
			foreach (DataGridViewRow row in dgvTab3Pre.Rows)
			{
				ListToolColumnPre pre = new ListToolColumnPre();
				// The output-column combo stores the key of the chosen item, which
				// SetOutputColCombo makes equal to the column name itself.
				pre.OutColumnName = (string)row.Cells[dgvPreComboOutputColName.Index].Value;

				//'17-2：トリミング
				pre.RemoveSpace = StringUtil.ParseBool(row.Cells[dgvPreCheckSpaceDelete.Index].Value);
				pre.RemoveTab = StringUtil.ParseBool(row.Cells[dgvPreCheckTabDelete.Index].Value);

				//'17-1：半角全角
				pre.SetZenkaku(row.Cells[dgvPreComboHankakuZenkaku.Index].Value);

				//'17-4：URLエンコーダ
				pre.URLEncode = StringUtil.ParseBool(row.Cells[dgvPreCheckUrlEncode.Index].Value);

				// Trimming, width conversion and URL encoding for one output column travel
				// together in a single ListToolColumnPre entry.
				cond.OptionPreColumns.Add(pre);
			}
			//18：不要な空白行を削除
			cond.OptionDelKuhakuGyo = checkTab3DelKuhakuGyo.Checked;

			//19：電話番号統一
			//19-1：電話番号統一
			cond.OptionTelNoSplit = checkTab3SplitTel.Checked;
			//19-2：分割タイプ
			if (radioTab3SplitTelHaihun.Checked == true)
			{
				cond.OptionTelNoSplitType = TelNoSplitType.Hyphen;
			}
			else
			{
				// Any radio state other than the hyphen one, including neither radio checked,
				// becomes Kaokko; SetCondition mirrors this by checking the bracket radio for
				// every non-Hyphen type.
				cond.OptionTelNoSplitType = TelNoSplitType.Kaokko;
			}

			//20：文字列置換
			cond.OptionReplace = checkTab3Replace.Checked;
			foreach (DataGridViewRow row in dgvTab3Replace.Rows)
			{
				ListToolColumnReplace replace = new ListToolColumnReplace();
				replace.OutColumnName = (string)row.Cells[dgvReplaceComboOutputColName.Index].Value;
				replace.From = (string)row.Cells[dgvReplaceTextFrom.Index].Value;
				replace.To = (string)row.Cells[dgvReplaceTextTo.Index].Value;
				// Reg comes from a check cell, so an untouched row has its regular-expression flag
				// decided by ParseBool on a null value.
				replace.Reg = StringUtil.ParseBool(row.Cells[dgvReplaceCheckReg.Index].Value);
				cond.OptionReplaceColumns.Add(replace);
			}

			//20-2: 文字列固定
			cond.OptionKotei = checkTab3Kotei.Checked;
			foreach (DataGridViewRow row in dgvTab3Kotei.Rows)
			{
				ListToolColumnKotei kotei = new ListToolColumnKotei();
				kotei.OutColumnName = (string)row.Cells[dgvKoteiComboOutputColName.Index].Value;
				kotei.Kotei = (string)row.Cells[dgvKoteiText.Index].Value;
				// SetBasyo receives the combo key, "0" or "1" as Init defines them, not the shown
				// label; dgv_CellValueChanged turns a label that Mono stored back into its key.
				kotei.SetBasyo(row.Cells[dgvKoteiComboBasyo.Index].Value);
				cond.OptionKoteiColumns.Add(kotei);
			}

			//21：企業名統一
			//21-1：企業名統一
			cond.OptionCompanyNameUnify = checkTab3Company.Checked;
			//21-2：統一タイプ
			if (radioTab3CompanyFull.Checked == true)
			{
				cond.OptionCompanyNameUnifyType = CompanyNameUnifyType.Full;
			}
			else if (radioTab3CompanyKakko.Checked == true)
			{
				cond.OptionCompanyNameUnifyType = CompanyNameUnifyType.Kakko;
			}
			else
			{
				// Ryaku is the fallback whenever neither the Full nor the Kakko radio is checked.
				cond.OptionCompanyNameUnifyType = CompanyNameUnifyType.Ryaku;
			}

			//22：住所建番統一
			//22-1：住所建番統一
			cond.OptionAddressUnify = checkTab3Address.Checked;
			//22-2：建番タイプ
			if (radioTab3AddressFull.Checked == true)
			{
				cond.OptionAddressUnifyType = AddressUnifyType.Full;
			}
			else
			{
				// Hyphen is the fallback whenever the Full radio is not checked.
				cond.OptionAddressUnifyType = AddressUnifyType.Hyphen;
			}

			//23：データ重複削除
			//23-1：有効化
			cond.OptionRemoveDupl = checkTab3Dupl.Checked;
			//23-2：削除列設定
			foreach (DataGridViewRow row in dgvTab3Dupl.Rows)
			{
				// Only the chosen column name is stored; a row with no selection adds null to the
				// list as it stands.
				cond.OptionRemoveDuplColumns.Add((string)row.Cells[dgvDuplComboOutputColName.Index].Value);
			}

			//24：統合出力
			//24-1：有効化
			cond.OptionCount = checkTab3Count.Checked;
			//24-2：統合出力列設定
			foreach (DataGridViewRow row in dgvTab3Count.Rows)
			{
				// Count columns are plain names like the duplicate list; the count file just below
				// reuses the main output file's encoding and type combos, as does the cross-tab
				// file.
				cond.OptionCountColumns.Add((string)row.Cells[dgvCountComboOutputColName.Index].Value);
			}
			//24-3：統合出力ファイル
			cond.OptionCountToFile = AppCommon.GetListoolFile(textBoxTab3CountFileTo.Text, StringUtil.NullToKara(comboBoxTab1MojiCodeToFile.SelectedValue), StringUtil.NullToKara(comboBoxTab1FileTypeToFile.SelectedValue));

			//25：フィルタ
			//25-1：有効化
			cond.OptionFilter = checkTab3Filter.Checked;
			//25-2：条件結合タイプ
			if (radioTab3FilterCobineAnd.Checked == true)
			{
				cond.OptionFilterConbine = FilterConbine.And;
			}
			else
			{
				// Or is used whenever the And radio is not checked.
				cond.OptionFilterConbine = FilterConbine.Or;
			}
			//25-3：フィルタ設定
			foreach (DataGridViewRow row in dgvTab3Filter.Rows)
			{
				ListToolColumnFilter condFilter = new ListToolColumnFilter();
				condFilter.OutColumnName = (string)row.Cells[dgvFilterComboOutputColName.Index].Value;
				condFilter.Filter = (string)row.Cells[dgvFilterText.Index].Value;
				// SetTypeValue receives the raw key, "0" to keep matching rows or "1" to delete
				// them, as listed in Init.
				condFilter.SetTypeValue(row.Cells[dgvFilterComboType.Index].Value);
				cond.OptionFilterColumns.Add(condFilter);
			}

			//26：並び替え
			//26-1：有効化
			cond.OptionSort = checkTab3Sort.Checked;
			//26-2：ソート列設定
			foreach (DataGridViewRow row in dgvTab3Sort.Rows)
			{
				ListToolColumnSort sort = new ListToolColumnSort();
				sort.OutColumnName = (string)row.Cells[dgvSortComboOutputColName.Index].Value;
				// Sort type keys are "0" for ascending and "1" for descending; IsDate is read
				// separately from its check cell.
				sort.SetTypeValue(row.Cells[dgvSortComboType.Index].Value);
				sort.IsDate = StringUtil.ParseBool(row.Cells[dgvSortCheckIsDate.Index].Value);
				cond.OptionSortColumns.Add(sort);
			}

			//27：クロス集計
			//27-1：有効化
			cond.OptionCross = checkTab3Cross.Checked;
			//27-2：基準列、集計列、集計方法
			cond.OptionCrossRow = (string)comboTab3CrossRow.SelectedValue;
			// SelectedValue is null when nothing is selected, and the string cast then yields null
			// instead of throwing.
			cond.OptionCrossColumn = (string)comboTab3CrossColumn.SelectedValue;
			cond.OptionCrossCalc = (string)comboTab3CrossCalc.SelectedValue;
			// Item 0 of the calculation combo is the count item that SetCrossCombo inserts when
			// addCount is true. Choosing it sets OptionCrossCalcCount, while OptionCrossCalc still
			// receives that item's key, so both fields describe the same choice.
			if (comboTab3CrossCalc.SelectedIndex == 0)
			{
				cond.OptionCrossCalcCount = true;
			}
			else
			{
				cond.OptionCrossCalcCount = false;
			}
			//27-5：クロス集計ファイル
			cond.OptionCrossToFile = AppCommon.GetListoolFile(textBoxTab3CrossFileTo.Text, StringUtil.NullToKara(comboBoxTab1MojiCodeToFile.SelectedValue), StringUtil.NullToKara(comboBoxTab1FileTypeToFile.SelectedValue));
			//'27-6：DBエンジン
			if (radioTab3DbSQLite.Checked == true)
			{
				cond.OptionDBEngine = DBEngine.SQLite;
			}
			else
			{
				// JET is chosen whenever the SQLite radio is not checked; Exec creates the tool
				// class from this value.
				cond.OptionDBEngine = DBEngine.JET;
			}

			//28：一括出力ライセンス対応
			cond.OptionBulk = checkTab4Bulk.Checked;
			// The bulk grid is used as a single-row editor, and Init adds that row when the
			// designer leaves the grid empty; reading cell [column, 0] depends on it.
			cond.OptionBulkColumn = (string)dgvTab4Bulk[dgvBulkComboOutputColName.Index, 0].Value;

			// The condition is returned without checks; CheckTab1 and CheckInput decide later
			// whether it is usable.
			return cond;
		}
		/// <summary>
		/// 汎用変換タブレイアウト
		/// </summary>
		/// <remarks></remarks>
		private void LayoutTab3()
		{
			//17：データ再生成
			//19：電話番号統一
			//20：文字列置換
			//21：企業名統一
			//22：住所建番統一
			//23：データ重複削除
			//24：統合出力
			//27：クロス集計
			int controlRight = 35;
			// Every separator line is stretched to the tab width minus a 35-pixel right margin,
			// for example 800 - 35 = 765. Grids and buttons are then aligned to labelTab3Line01,
			// so the lines must be sized before the Fit calls below.
			int lineWidth = tabMain.Width - controlRight;
			//線
			labelTab3Line01.Width = lineWidth;
			labelTab3Line02.Width = lineWidth;
			labelTab3Line03.Width = lineWidth;
			labelTab3Line04.Width = lineWidth;
			labelTab3Line05.Width = lineWidth;
			labelTab3Line06.Width = lineWidth;
			labelTab3Line07.Width = lineWidth;
			labelTab3Line08.Width = lineWidth;
			labelTab3Line09.Width = lineWidth;
			labelTab3Line10.Width = lineWidth;
			labelTab3Line11.Width = lineWidth;
			labelTab3Line12.Width = lineWidth;

			//テキストボックス等横幅調整
			FitRightWidth(labelTab3Line01, dgvTab3Pre);
			FitRightWidth(labelTab3Line01, dgvTab3Replace);
			FitRightWidth(labelTab3Line01, dgvTab3Kotei);
			FitRightWidth(labelTab3Line01, dgvTab3Dupl);
			FitRightWidth(labelTab3Line01, dgvTab3Count);
			FitRightWidth(labelTab3Line01, dgvTab3Filter);
			FitRightWidth(labelTab3Line01, dgvTab3Sort);

			//ボタン横幅調整
			FitRightLocation(labelTab3Line01, buttonTab3PreAdd);
			FitRightLocation(labelTab3Line01, buttonTab3ReplaceAdd);
			FitRightLocation(labelTab3Line01, buttonTab3KoteiAdd);
			FitRightLocation(labelTab3Line01, buttonTab3DuplAdd);
			FitRightLocation(labelTab3Line01, buttonTab3CountAdd);
			FitRightLocation(labelTab3Line01, buttonTab3CountFileTo);
			FitRightLocation(labelTab3Line01, buttonTab3FilterAdd);
			FitRightLocation(labelTab3Line01, buttonTab3CrossFileTo);
			FitRightLocation(labelTab3Line01, buttonTab3Sort);

			//ファイル横幅調整
			FitRightFileText(buttonTab3CountFileTo, textBoxTab3CountFileTo);
			FitRightFileText(buttonTab3CrossFileTo, textBoxTab3CrossFileTo);

			//グリッド縦幅調整
			SetGridHeight(dgvTab3Pre);
			SetGridHeight(dgvTab3Replace);
			SetGridHeight(dgvTab3Kotei);
			SetGridHeight(dgvTab3Dupl);
			SetGridHeight(dgvTab3Count);
			SetGridHeight(dgvTab3Filter);
			SetGridHeight(dgvTab3Sort);
		}
		/// <summary>
		/// グリッドの縦幅調整
		/// </summary>
		/// <param name="grd"></param>
		/// <remarks></remarks>
		private void SetGridHeight(Control grd)
		{
			// Example: a grid 120 pixels tall becomes 250, so every other control in panelTab3Dock
			// whose Top is below this grid's Top moves down 130. A grid taller than 250 gives a
			// negative difference and pulls those controls up.
			int old = grd.Height;
			grd.Height = 250;
			//高さの差分
			int dif = grd.Height - old;
			//grdより下のcontrolを下げる
			foreach (Control w in panelTab3Dock.Controls)
			{
				// Only direct children of panelTab3Dock are shifted, and only those starting below
				// this grid's top; controls inside a child panel move with their panel.
				if (w != grd && w.Top > grd.Top)
				{
					w.Top += dif;
				}
			}
		}
		/// <summary>
		/// 右ぞろえ横幅調整
		/// </summary>
		/// <param name="moto"></param>
		/// <param name="dest"></param>
		/// <remarks></remarks>
		private void FitRightWidth(Control moto, Control dest)
		{
			// Example: the line at X = 10 with width 765 and a grid at X = 30 give the grid a
			// width of 10 - 30 + 765 = 745, so both right edges sit at 775.
			dest.Width = moto.Location.X - dest.Location.X + moto.Width;
		}
		/// <summary>
		/// 右ぞろえ位置調整
		/// </summary>
		/// <param name="moto"></param>
		/// <param name="dest"></param>
		/// <remarks></remarks>
		private void FitRightLocation(Control moto, Control dest)
		{
			// Example: the line at X = 10 with width 765 and a 75-pixel button move the button to
			// X = 10 - 75 + 765 = 700, with its Y unchanged.
			dest.Location = new Point(moto.Location.X - dest.Width + moto.Width, dest.Location.Y);
		}
		/// <summary>
		/// ファイルのテキストボックスの横幅を調整
		/// </summary>
		/// <param name="button"></param>
		/// <param name="text"></param>
		/// <remarks></remarks>
		private void FitRightFileText(Control button, Control text)
		{
			const int MARGIN = 5;
			// Example: a button at X = 700 and a text box at X = 120 give the box a width of 700 -
			// 120 - 5 = 575, leaving a 5-pixel gap before the button.
			text.Width = button.Location.X - text.Location.X - MARGIN;
		}
		/// <summary>
		/// Resize
		/// </summary>
		/// <remarks></remarks>
		private void FormListTool_Resize(object sender, EventArgs e)
		{
			//※Shown時にVisible＝Falseのコントロールの
			//サイズ取得が上手くいかないので、Resize処理でも実行
			LayoutTab3();
		}
		/// <summary>
		/// ツール表示
		/// </summary>
		/// <remarks></remarks>
		private void FormListTool_Shown(object sender, EventArgs e)
		{
			//27：汎用変換タブレイアウト
			LayoutTab3();
		}
		/// <summary>
		/// 指定セルのチェックボックス値を取得。
		/// 値がNothingの場合、Falseを返す。
		/// </summary>
		/// <param name="checkCell"></param>
		/// <returns>指定セルのチェックボックス値（Nothingの場合False）</returns>
		/// <remarks></remarks>
		private bool GetDgvCheckBoxValue(DataGridViewCheckBoxCell checkCell)
		{
			if (checkCell.Value == null)
			{
				return false;
			}

			return (bool)checkCell.Value;
		}
		/// <summary>
		/// 参照
		/// </summary>
		/// <remarks></remarks>
		private void buttonTab3CrossFileTo_Click(object sender, EventArgs e)
		{
			//既定のファイル名
			ShowSaveFileDialog("クロス集計.csv", textBoxTab3CrossFileTo);
		}
		/// <summary>
		/// 電話番号列あるかチェック
		/// </summary>
		/// <remarks></remarks>
		private void CheckExistTelCol()
		{

			bool isExistTel = false;
			for (int i = 0; i < dgvTab2ColInfo.RowCount; i++)
			{
				if (StringUtil.IsKara(dgvTab2ColInfo[dgvColInfoCheckTellSitei.Index, i].Value) == false)
				{
					isExistTel = true;
				}
			}
			if (isExistTel == false)
			{
				MessageUtil.Alert(this, "電話番号列が入力されていません", this.Text);
				return;
			}
		}
		/// <summary>
		/// 会社名列あるかチェック
		/// </summary>
		/// <remarks></remarks>
		private void CheckExistCompanyNameCol()
		{

			bool isExistCompanyName = false;
			for (int i = 0; i < dgvTab2ColInfo.RowCount; i++)
			{
				if (StringUtil.IsKara(dgvTab2ColInfo[dgvColInfoCheckCompanyNameSitei.Index, i].Value) == false)
				{
					isExistCompanyName = true;
				}
			}
			if (isExistCompanyName == false)
			{
				MessageUtil.Alert(this, "企業名列が入力されていません", this.Text);
				return;
			}
		}
		#region ファイルメニュー
		/// <summary>
		/// 終了ボタン
		/// </summary>
		/// <remarks></remarks>
		private void buttonQuit_Click(object sender, EventArgs e)
		{
			// Closing goes through FormListTool_FormClosing, which refuses to close while a run is
			// active.
			this.Close();
		}
		/// <summary>
		/// 開くをクリック
		/// </summary>
		/// <remarks></remarks>
		private void menuItemOpen_Click(object sender, EventArgs e)
		{
			// A failed load leaves both the screen and _cond as they were, because
			// LoadConditionFile replaces them only on success.
			LoadCondition();
		}
		/// <summary>
		/// 新規をクリック
		/// </summary>
		/// <remarks></remarks>
		private void menuItemNew_Click(object sender, EventArgs e)
		{
			// Starting a new condition discards the on-screen settings without asking.
			NewCondition();
		}
		/// <summary>
		/// 名前を付けて保存をクリック
		/// </summary>
		/// <remarks></remarks>
		private void menuItemSaveName_Click(object sender, EventArgs e)
		{

			// RefreshInput commits the cell being edited, so the GetCondition call inside
			// SaveCondition sees the typed value.
			RefreshInput();
			// Passing true shows the save dialog even when _cond already has a ConfigPath.
			SaveCondition(true);
		}
		/// <summary>
		/// ファイルメニューを開く
		/// </summary>
		/// <remarks></remarks>
		private void menuItemFile_DropDownOpening(object sender, EventArgs e)
		{
			// The check runs each time the File menu opens, so the overwrite item follows whatever
			// _cond holds after New, Open or Save.
			if (!StringUtil.IsKara(_cond.ConfigPath))
			{
				this.menuItemSave.Enabled = true;
			}
			else
			{
				this.menuItemSave.Enabled = false;
			}
		}
		/// <summary>
		/// 上書き保存をクリック
		/// </summary>
		/// <remarks></remarks>
		private void menuItemSave_Click(object sender, EventArgs e)
		{
			RefreshInput();
			// Overwrite still shows a save dialog when _cond has no ConfigPath, because
			// SaveCondition then falls back to save-as.
			SaveCondition(false);
		}
		/// <summary>
		/// 終了をクリック
		/// </summary>
		/// <remarks></remarks>
		private void menuItemQuit_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		#endregion
		#region 26：並び替え
		/// <summary>
		/// 並び替えチェックボックスをクリック
		/// </summary>
		/// <remarks></remarks>
		private void checkTab3Sort_CheckedChanged(object sender, EventArgs e)
		{
			// The sort button and grid follow the check box, so sort rows cannot be added or
			// edited while sorting is off.
			if (this.checkTab3Sort.Checked)
			{
				this.buttonTab3Sort.Enabled = true;
				this.dgvTab3Sort.Enabled = true;
			}
			else
			{
				this.buttonTab3Sort.Enabled = false;
				this.dgvTab3Sort.Enabled = false;
			}
		}
		/// <summary>
		/// 並び替えグリッドをクリック
		/// </summary>
		/// <remarks></remarks>
		private void dgvTab3Sort_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			// Clicks on this grid's delete-button column remove the clicked row.
			ExecuteGridClick(sender, e);
		}
		/// <summary>
		/// 並び替え追加ボタンをクリック
		/// </summary>
		/// <remarks></remarks>
		private void buttonTab3Sort_Click(object sender, EventArgs e)
		{
			// CheckInputedColName refuses the new row until at least one usable output column name
			// exists, and refreshes the combo choices so the new row lists the current names.
			if (CheckInputedColName())
			{
				FormUtil.AddGridRow(dgvTab3Sort);
			}
		}
		#endregion
		#region 2：ヘッダ読込
		/// <summary>
		/// ヘッダ読込ボタンをクリック
		/// </summary>
		/// <remarks></remarks>
		private void buttonTab2ReadHeader_Click(object sender, EventArgs e)
		{
			// A full condition is built only to validate the tab-1 input file settings before any
			// file is opened.
			ListToolCondition cond = GetCondition(LicenceUtil.GetLicenceInfo());

			if (!cond.CheckTab1(true, this, false, _autoExec))
				return;

			// Importing replaces every column-info row, including its check flags, so the user is
			// asked first if any rows exist.
			if (this.dgvTab2ColInfo.Rows.Count > 0)
			{
				//3列情報が設定されていたら、上書き確認
				if (MessageUtil.Question(this, "現在入力されている列情報はクリアされます。" + "\n" + "ヘッダ読込を続行してよろしいですか？", this.Text) == System.Windows.Forms.DialogResult.No)
				{
					return;
				}
			}
			// Reaching this point means the input files passed CheckTab1 and the user accepted any
			// loss of existing rows.
			ImportHeader();
		}
		/// <summary>
		/// ヘッダを取り込む
		/// </summary>
		/// <remarks></remarks>
		private void ImportHeader()
		{
			// Reads only the first line of each input file and merges the values into one set, so
			// a name found in several files gives one row. HashSet does not guarantee insertion
			// order, so the row order is not tied to the files' column order.
			List<ListoolFile> fromFiles = new List<ListoolFile>();

			//入力画面の値の取り込み
			//1：取り込みファイル
			foreach (DataGridViewRow row in dgvTab1FileFrom.Rows)
			{
				// Entries are built from the grid cells as they stand, without the fourth argument
				// GetCondition passes.
				fromFiles.Add(AppCommon.GetListoolFile((string)row.Cells[dgvFileFromTxtFileName.Index].Value, (string)row.Cells[dgvFileFromCmbMojiCode.Index].Value, (string)row.Cells[dgvFileFromCmbFileType.Index].Value));
			}
			//ヘッダ値
			HashSet<string> headValues = new HashSet<string>();
			foreach (ListoolFile fromFile in fromFiles)
			{
				// The stream is opened directly from the grid path; an exception from
				// File.OpenRead or from reading is not caught here and leaves the column grid
				// unchanged, since clearing only happens later.
				using (Stream stream = File.OpenRead(fromFile.FullName))
				{
					string[] headers;
					headers = new CSVReader(stream, fromFile.FileEncoding, fromFile.FileType).ReadLine();
					// A file with no first line gives null and is skipped; if every file is like
					// that, the set stays empty and the alert below is shown.
					if (headers == null)
						continue;

					foreach (string h in headers)
						headValues.Add(h);
				}
			}
			// With no header values the existing column rows are kept, because the clear below is
			// never reached.
			if (headValues.Count == 0)
			{
				MessageUtil.Alert(this, "ヘッダ行がありませんでした。", this.Text);
				return;
			}
			//重複はSetなので排除できている

			//列情報をクリア
			dgvTab2ColInfo.Rows.Clear();

			//出力データ列タブに、列名を設定する
			dgvTab2ColInfo.Rows.Add(headValues.Count);
			// Rows.Add(count) creates every row at once, and the loop fills them by position in
			// the set's enumeration order.
			int rowIndex = 0;
			foreach (string value in headValues)
			{
				// Output and input names both start as the header text, so each imported column
				// begins as a one-to-one copy of its input column.
				dgvTab2ColInfo[dgvColInfoTextOutPutColName.Index, rowIndex].Value = value;
				dgvTab2ColInfo[dgvColInfoTextInputColName.Index, rowIndex].Value = value;
				rowIndex++;
			}
			MessageUtil.Infomation(this, "ヘッダを取り込みました。", this.Text);
		}
		#endregion
		#region 28：一括出力ライセンス対応
		private void checkBoxTab4Bulk_CheckedChanged(object sender, EventArgs e)
		{
			// The bulk column grid can only be edited while the bulk option is checked.
			if (this.checkTab4Bulk.Checked)
			{
				this.dgvTab4Bulk.Enabled = true;
			}
			else
			{
				this.dgvTab4Bulk.Enabled = false;
			}
		}

		private void dgvTab4Bulk_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			// The bulk grid shares the row-deleting click handler; deleting its only row would
			// leave GetCondition's row-0 read without a row.
			ExecuteGridClick(sender, e);
		}
		#endregion
		/// <summary>
		/// 画面が閉じられた場合は、メインメニューを表示
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks></remarks>
		private void FormListTool_FormClosed(object sender, FormClosedEventArgs e)
		{
			// A form opened for automatic execution does not bring the main menu back when it
			// closes.
			if (_autoExec) return;
			AppCommon.MainMenu.Visible = true;
		}
		/// <summary>
		/// 汎用変換タブ「Check文字列固定」CheckedChangedイベント。
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e"></param>
		/// <remarks></remarks>
		private void checkTab3Kotei_CheckedChanged(object sender, EventArgs e)
		{
			// The fixed-text add button and grid are enabled only while the fixed-text option is
			// checked.
			if (checkTab3Kotei.Checked == true)
			{
				this.buttonTab3KoteiAdd.Enabled = true;
				this.dgvTab3Kotei.Enabled = true;
			}
			else
			{
				this.buttonTab3KoteiAdd.Enabled = false;
				this.dgvTab3Kotei.Enabled = false;
			}
		}

		/// <summary>
		/// 文字列固定グリッドのCellClickイベント。
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e"></param>
		/// <remarks></remarks>
		private void dgvTab3Kotei_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			ExecuteGridClick(sender, e);
		}

		/// <summary>
		/// 汎用変換タブ「btn文字列固定追加」Clickイベント。
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e"></param>
		/// <remarks></remarks>
		private void buttonTab3KoteiAdd_Click(object sender, EventArgs e)
		{
			//文字列固定
			if (CheckInputedColName())
			{
				int newRowIndex;
				// AddGridRow returns the index of the new row, which is used to reach its position
				// cell.
				newRowIndex = FormUtil.AddGridRow(this.dgvTab3Kotei);

				//デフォルトのセルを指定
				DataGridViewComboBoxCell cmbBasyo;
				cmbBasyo = ((DataGridViewComboBoxCell)this.dgvTab3Kotei[this.dgvKoteiComboBasyo.Index, newRowIndex]);
				// The new row's position starts at key "0", the first choice Init gives that
				// column, so a fresh row already has a position.
				cmbBasyo.Value = "0";
			}
		}
		#endregion
		#region 初期化
		/// <summary>
		/// 初期化
		/// </summary>
		/// <param name="file">条件ファイル（nullの場合は新規）</param>
		/// <param name="autoExec">自動実行するか</param>
		/// <remarks></remarks>
		public void Init(string file, bool autoExec)
		{
			// Has to run before the form is used: it stores the auto flag, fills the fixed combo
			// lists, adds the single bulk row, applies the licence-dependent parts, shows the
			// blank _cond and then loads a file over it if one is given.
			_autoExec = autoExec;
			// The licence is read once here only to decide what tab 4 and the barcode column
			// allow.
			LicenceInfo licence = LicenceUtil.GetLicenceInfo();

			//1：文字コード、ファイル形式
			AppCommon.InitMojiCodeCombo(dgvFileFromCmbMojiCode, true);
			AppCommon.InitFileTypeCombo(dgvFileFromCmbFileType);
			AppCommon.InitMojiCodeCombo(comboBoxTab1MojiCodeToFile, false);
			AppCommon.InitFileTypeCombo(comboBoxTab1FileTypeToFile);

			//17：全角／半角（空：変換なし、0：全角、1：半角）
			InitKeyValueCombo(dgvPreComboHankakuZenkaku, new KeyValue("", "変換なし"), new KeyValue("0", "全角"), new KeyValue("1", "半角"));
			//20-2：付与場所（0：前、1：後）
			InitKeyValueCombo(dgvKoteiComboBasyo, new KeyValue("0", "前"), new KeyValue("1", "後"));
			//25：区分（0：一致、1：削除）
			InitKeyValueCombo(dgvFilterComboType, new KeyValue("0", "一致を残す"), new KeyValue("1", "一致を削除"));
			//26：並び替え（0：昇順、1：降順）
			InitKeyValueCombo(dgvSortComboType, new KeyValue("0", "昇順"), new KeyValue("1", "降順"));

			//28：一括出力の列は1行固定（GetConditionが0行目を読む）
			if (dgvTab4Bulk.Rows.Count == 0)
			{
				dgvTab4Bulk.Rows.Add();
			}

			//HUJI限定
			tabPage4.Enabled = licence.IsHuji();
			dgvColInfoCheckBarcode.Visible = licence.IsHuji();

			//新規の条件を表示
			SetCondition(_cond);

			//条件ファイルの読込
			if (!StringUtil.IsKara(file))
			{
				// A failed load leaves the blank condition on screen, because LoadConditionFile
				// replaces _cond and the display only after a successful read.
				LoadConditionFile(file);
			}
		}
		/// <summary>
		/// 固定の選択肢のコンボ列を設定
		/// </summary>
		/// <param name="column"></param>
		/// <param name="items">Key：値、Value：表示</param>
		/// <remarks></remarks>
		private void InitKeyValueCombo(DataGridViewComboBoxColumn column, params KeyValue[] items)
		{
			// Key is the stored cell value and Value the shown label. FindComboItem only searches
			// a List<KeyValue> DataSource, so the Mono key/label handlers rely on this exact type.
			column.DataSource = new List<KeyValue>(items);
			column.DisplayMember = "Value";
			column.ValueMember = "Key";
		}
		/// <summary>
		/// 条件を画面に表示（GetConditionの逆）
		/// </summary>
		/// <param name="cond"></param>
		/// <remarks></remarks>
		private void SetCondition(ListToolCondition cond)
		{
			// Reverses GetCondition in the same section order, clearing each grid before filling
			// it so a load never appends to old rows.
			DataGridViewRow row;

			//進捗表示をクリア
			labelProgress.Text = "";
			// Clears any message and bar position left from an earlier run.
			progressBarExec.Value = 0;

			//1：取り込みファイル
			dgvTab1FileFrom.Rows.Clear();
			// Each input file becomes one row through AddFileFromRow, which applies the same
			// empty-type default as the file dialog.
			foreach (ListoolFile file in cond.FromFiles)
			{
				AddFileFromRow(file.FullName, file.EncodingName, file.FileType);
			}

			//2：出力ファイル
			textBoxTab1FileTo.Text = cond.ToFile.FullName;
			// An empty encoding or type falls back to Shift_JIS or CSV, and SetComboValue leaves
			// the combo unselected if that value is not among its items.
			SetComboValue(comboBoxTab1MojiCodeToFile, StringUtil.KaraTo(cond.ToFile.EncodingName, "Shift_JIS"));
			SetComboValue(comboBoxTab1FileTypeToFile, StringUtil.KaraTo(cond.ToFile.FileType, "CSV"));

			//3：列の情報
			dgvTab2ColInfo.Rows.Clear();
			foreach (ListToolColumnInfo info in cond.Columns)
			{
				// AddRow returns the new row object, so each condition entry fills exactly one new
				// grid row.
				row = AddRow(dgvTab2ColInfo);
				row.Cells[dgvColInfoTextOutPutColName.Index].Value = info.OutColumnName;
				row.Cells[dgvColInfoTextInputColName.Index].Value = info.GetInColumnNamesString();

				row.Cells[dgvColInfoCheckTellSitei.Index].Value = info.IsTelNoSitei;
				row.Cells[dgvColInfoCheckPostCodeSitei.Index].Value = info.IsPostCodeSitei;
				row.Cells[dgvColInfoCheckAddressSitei.Index].Value = info.IsAddressSitei;
				row.Cells[dgvColInfoCheckCompanyNameSitei.Index].Value = info.IsCompanyNameSitei;
				row.Cells[dgvColInfoCheckCount.Index].Value = info.IsCount;
				row.Cells[dgvColInfoCheckPrefCode.Index].Value = info.IsPrefCode;
				row.Cells[dgvColInfoCheckPrefNameOnly.Index].Value = info.IsPrefNameOnly;
				row.Cells[dgvColInfoCheckPrefNameAll.Index].Value = info.IsPrefNameAll;
				row.Cells[dgvColInfoCheckPostCode.Index].Value = info.IsPostCode;
				row.Cells[dgvColInfoCheckAddrSplit1.Index].Value = info.IsAddrSplit1;
				row.Cells[dgvColInfoCheckAddrSplit2.Index].Value = info.IsAddrSplit2;
				row.Cells[dgvColInfoCheckAddrSplit3.Index].Value = info.IsAddrSplit3;
				row.Cells[dgvColInfoCheckAddress.Index].Value = info.IsAddress;
				row.Cells[dgvColInfoCheckFileName.Index].Value = info.IsFileName;

				row.Cells[dgvColInfoCheckGaiji.Index].Value = info.IsGaiji;
				row.Cells[dgvColInfoCheckBarcode.Index].Value = info.IsBarcode;
			}

			//オプションの出力列名コンボを列の情報に合わせる
			RefreshInput();

			//17：データ再生成
			checkTab3Pre.Checked = cond.OptionPre;
			// RefreshInput runs after the column grid is filled and before any option grid, so the
			// option combos already list the loaded names when their cells receive values.
			dgvTab3Pre.Rows.Clear();
			foreach (ListToolColumnPre pre in cond.OptionPreColumns)
			{
				row = AddRow(dgvTab3Pre);
				// KaraToNull turns an empty saved name into null so the combo shows no selection;
				// a name missing from the list is still stored, and its display error is swallowed
				// by dgv_DataError.
				row.Cells[dgvPreComboOutputColName.Index].Value = KaraToNull(pre.OutColumnName);
				row.Cells[dgvPreCheckSpaceDelete.Index].Value = pre.RemoveSpace;
				row.Cells[dgvPreCheckTabDelete.Index].Value = pre.RemoveTab;
				// A null width setting becomes "", which is the key of the no-conversion choice
				// Init lists first.
				row.Cells[dgvPreComboHankakuZenkaku.Index].Value = StringUtil.NullToKara(pre.GetZenkakuValue());
				row.Cells[dgvPreCheckUrlEncode.Index].Value = pre.URLEncode;
			}
			//18：不要な空白行を削除
			checkTab3DelKuhakuGyo.Checked = cond.OptionDelKuhakuGyo;

			//19：電話番号統一
			checkTab3SplitTel.Checked = cond.OptionTelNoSplit;
			radioTab3SplitTelHaihun.Checked = (cond.OptionTelNoSplitType == TelNoSplitType.Hyphen);
			// Exactly one radio ends up checked for any saved type, matching GetCondition's
			// fallback to Kaokko.
			radioTab3SplitTelKakko.Checked = (cond.OptionTelNoSplitType != TelNoSplitType.Hyphen);

			//20：文字列置換
			checkTab3Replace.Checked = cond.OptionReplace;
			dgvTab3Replace.Rows.Clear();
			foreach (ListToolColumnReplace replace in cond.OptionReplaceColumns)
			{
				row = AddRow(dgvTab3Replace);
				row.Cells[dgvReplaceComboOutputColName.Index].Value = KaraToNull(replace.OutColumnName);
				row.Cells[dgvReplaceTextFrom.Index].Value = replace.From;
				row.Cells[dgvReplaceTextTo.Index].Value = replace.To;
				row.Cells[dgvReplaceCheckReg.Index].Value = replace.Reg;
			}

			//20-2: 文字列固定
			checkTab3Kotei.Checked = cond.OptionKotei;
			dgvTab3Kotei.Rows.Clear();
			foreach (ListToolColumnKotei kotei in cond.OptionKoteiColumns)
			{
				row = AddRow(dgvTab3Kotei);
				row.Cells[dgvKoteiComboOutputColName.Index].Value = KaraToNull(kotei.OutColumnName);
				row.Cells[dgvKoteiText.Index].Value = kotei.Kotei;
				// GetBasyoValue gives the key form, "0" or "1", so the cell holds the same key
				// that the add button and SetBasyo use.
				row.Cells[dgvKoteiComboBasyo.Index].Value = kotei.GetBasyoValue();
			}

			//21：企業名統一
			checkTab3Company.Checked = cond.OptionCompanyNameUnify;
			radioTab3CompanyFull.Checked = (cond.OptionCompanyNameUnifyType == CompanyNameUnifyType.Full);
			radioTab3CompanyKakko.Checked = (cond.OptionCompanyNameUnifyType == CompanyNameUnifyType.Kakko);
			radioTab3CompanyRyaku.Checked = (cond.OptionCompanyNameUnifyType == CompanyNameUnifyType.Ryaku);

			//22：住所建番統一
			checkTab3Address.Checked = cond.OptionAddressUnify;
			radioTab3AddressFull.Checked = (cond.OptionAddressUnifyType == AddressUnifyType.Full);
			// Every type other than Full checks the hyphen radio, matching GetCondition's
			// fallback.
			radioTab3AddressHyphen.Checked = (cond.OptionAddressUnifyType != AddressUnifyType.Full);

			//23：データ重複削除
			checkTab3Dupl.Checked = cond.OptionRemoveDupl;
			dgvTab3Dupl.Rows.Clear();
			foreach (string colName in cond.OptionRemoveDuplColumns)
			{
				row = AddRow(dgvTab3Dupl);
				row.Cells[dgvDuplComboOutputColName.Index].Value = KaraToNull(colName);
			}

			//24：統合出力
			checkTab3Count.Checked = cond.OptionCount;
			dgvTab3Count.Rows.Clear();
			foreach (string colName in cond.OptionCountColumns)
			{
				row = AddRow(dgvTab3Count);
				row.Cells[dgvCountComboOutputColName.Index].Value = KaraToNull(colName);
			}
			// FullName is read without a null check here and for ToFile and OptionCrossToFile, so
			// a condition passed in needs all three file objects present.
			textBoxTab3CountFileTo.Text = cond.OptionCountToFile.FullName;

			//25：フィルタ
			checkTab3Filter.Checked = cond.OptionFilter;
			radioTab3FilterCobineAnd.Checked = (cond.OptionFilterConbine == FilterConbine.And);
			// Every value other than And checks the Or radio, matching GetCondition.
			radioTab3FilterCobineOr.Checked = (cond.OptionFilterConbine != FilterConbine.And);
			dgvTab3Filter.Rows.Clear();
			foreach (ListToolColumnFilter filter in cond.OptionFilterColumns)
			{
				row = AddRow(dgvTab3Filter);
				row.Cells[dgvFilterComboOutputColName.Index].Value = KaraToNull(filter.OutColumnName);
				row.Cells[dgvFilterText.Index].Value = filter.Filter;
				// GetTypeValue gives the key form, "0" or "1", so the cell holds a key and not the
				// shown label.
				row.Cells[dgvFilterComboType.Index].Value = filter.GetTypeValue();
			}

			//26：並び替え
			checkTab3Sort.Checked = cond.OptionSort;
			dgvTab3Sort.Rows.Clear();
			foreach (ListToolColumnSort sort in cond.OptionSortColumns)
			{
				row = AddRow(dgvTab3Sort);
				row.Cells[dgvSortComboOutputColName.Index].Value = KaraToNull(sort.OutColumnName);
				row.Cells[dgvSortComboType.Index].Value = sort.GetTypeValue();
				row.Cells[dgvSortCheckIsDate.Index].Value = sort.IsDate;
			}

			//27：クロス集計
			checkTab3Cross.Checked = cond.OptionCross;
			// These combos were just rebuilt by RefreshInput, so a saved column selects only if it
			// is still among the output names; otherwise the combo is left unselected.
			SetComboValue(comboTab3CrossRow, cond.OptionCrossRow);
			SetComboValue(comboTab3CrossColumn, cond.OptionCrossColumn);
			// A count calculation selects item 0 directly, because that item's key is not a column
			// name.
			if (cond.OptionCrossCalcCount)
			{
				//0番目が件数
				comboTab3CrossCalc.SelectedIndex = 0;
			}
			else
			{
				SetComboValue(comboTab3CrossCalc, cond.OptionCrossCalc);
			}
			textBoxTab3CrossFileTo.Text = cond.OptionCrossToFile.FullName;
			//27-6：DBエンジン
			radioTab3DbSQLite.Checked = (cond.OptionDBEngine == DBEngine.SQLite);
			radioTab3DbJET.Checked = (cond.OptionDBEngine != DBEngine.SQLite);

			//28：一括出力ライセンス対応
			checkTab4Bulk.Checked = cond.OptionBulk;
			// The bulk column goes into row 0, the single row Init guarantees.
			dgvTab4Bulk[dgvBulkComboOutputColName.Index, 0].Value = KaraToNull(cond.OptionBulkColumn);
		}
		/// <summary>
		/// グリッドに行を追加
		/// </summary>
		/// <param name="dgv"></param>
		/// <returns>追加した行</returns>
		/// <remarks></remarks>
		private DataGridViewRow AddRow(DataGridView dgv)
		{
			// FormUtil.AddGridRow returns the index of the added row, which is turned into the row
			// object for cell assignment.
			return dgv.Rows[FormUtil.AddGridRow(dgv)];
		}
		/// <summary>
		/// 取り込みファイルの行を追加
		/// </summary>
		/// <param name="fileName"></param>
		/// <param name="encodingName">空は自動判別</param>
		/// <param name="fileType"></param>
		/// <remarks></remarks>
		private void AddFileFromRow(string fileName, string encodingName, string fileType)
		{
			DataGridViewRow row = AddRow(dgvTab1FileFrom);
			row.Cells[dgvFileFromTxtFileName.Index].Value = fileName;
			row.Cells[dgvFileFromCmbMojiCode.Index].Value = StringUtil.NullToKara(encodingName);
			// An empty type falls back to "CSV", while an empty encoding is stored as "" rather
			// than given a default.
			row.Cells[dgvFileFromCmbFileType.Index].Value = StringUtil.KaraTo(fileType, "CSV");
		}
		/// <summary>
		/// 空の列名はnull（コンボの未選択）にする
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		/// <remarks></remarks>
		private string KaraToNull(string value)
		{
			// Empty means null or "" as StringUtil.IsKara judges it; both become null.
			if (StringUtil.IsKara(value))
			{
				return null;
			}
			return value;
		}
		/// <summary>
		/// コンボの値を選択（無い値の場合は未選択）
		/// </summary>
		/// <param name="combo"></param>
		/// <param name="value"></param>
		/// <remarks></remarks>
		private void SetComboValue(ComboBox combo, string value)
		{
			// Example: "Address" in the list is selected and kept. "Old" not in the list leaves
			// SelectedValue different from "Old", so the index is cleared to -1. An empty value is
			// never assigned and the index is cleared straight away.
			if (!StringUtil.IsKara(value))
			{
				combo.SelectedValue = value;
			}
			if (StringUtil.IsKara(value) || value != StringUtil.NullToKara(combo.SelectedValue))
			{
				combo.SelectedIndex = -1;
			}
		}
		#endregion
		#region 実行
		/// <summary>
		/// 実行
		/// </summary>
		/// <returns>キャンセル・エラーなく完了した場合True</returns>
		/// <remarks></remarks>
		public bool Exec()
		{
			// Returns true only when no ListToolException occurred, the tool raised its complete
			// event and no cancel event came in; any other ending returns false.
			LicenceInfo licence = LicenceUtil.GetLicenceInfo();
			string errorMessage = null;

			// Grid edits are committed and the combos refreshed before reading, so GetCondition
			// sees the last typed value.
			RefreshInput();
			ListToolCondition cond = GetCondition(licence);

			//入力チェック（メッセージは条件クラスが表示）
			if (!cond.CheckInput(licence, this, false, _autoExec))
			{
				return false;
			}

			//27-6：DBエンジン
			if (cond.OptionDBEngine == DBEngine.JET)
			{
				// A new tool object is created on every run, so the handlers below are never
				// attached twice to the same tool.
				_tool = new ListToolJET();
			}
			else
			{
				_tool = new ListToolSQLite();
			}
			// The auto flag is passed on so the tool knows it runs without a user.
			_tool.AutoExec = _autoExec;
			_tool.OnProgress += new ListToolBase.ProgressEventHandler(Tool_OnProgress);
			_tool.OnCancel += new ListToolBase.CancelEventHandler(Tool_OnCancel);
			_tool.OnComplete += new ListToolBase.CompleteEventHandler(Tool_OnComplete);
			_tool.OnError += new ListToolBase.ErrorEventHandler(Tool_OnError);

			// Both flags are reset because only the tool's events set them; a flag left from the
			// previous run would change this run's result.
			_completed = false;
			_canceled = false;
			bool trialEnd = false;
			// Controls are locked before Execute so settings cannot change mid-run; the finally
			// block unlocks them.
			SetExecuting(true);
			try
			{
				_tool.Execute(cond, licence);
				// TrialEnd is read before the finally block clears _tool.
				trialEnd = _tool.TrialEnd;
			}
			catch (ListToolException ex)
			{
				_completed = false;
				// The error text is kept and shown only after the finally block has unlocked the
				// form.
				errorMessage = ex.ErrorMessage;
				labelProgress.Text = ex.ErrorMessage;
			}
			finally
			{
				// Clearing _tool tells the cancel button and FormClosing that no run is active;
				// exceptions other than ListToolException still propagate after this cleanup.
				_tool = null;
				SetExecuting(false);
			}

			if (errorMessage != null)
			{
				MessageUtil.Error(this, errorMessage, this.Text);
				return false;
			}
			// No completion event, or a cancel event, counts as failure without a dialog; the
			// progress label already shows what the events wrote.
			if (!_completed || _canceled)
			{
				return false;
			}

			//完了（コマンド版と同じ文言）
			string message = GetCompleteMessage(cond, trialEnd);
			// The label shows the message on one line by turning its newlines into spaces; in auto
			// mode no dialog is shown, so nothing waits for a click.
			labelProgress.Text = message.Replace("\n", " ");
			if (!_autoExec)
			{
				MessageUtil.Infomation(this, message, this.Text);
			}
			return true;
		}
		/// <summary>
		/// 実行中の画面状態
		/// </summary>
		/// <param name="executing"></param>
		/// <remarks></remarks>
		private void SetExecuting(bool executing)
		{
			// Everything that could change settings or start another run is disabled, and only
			// Cancel is enabled. Exec's finally block always makes the matching false call.
			menuStripMain.Enabled = !executing;
			tabMain.Enabled = !executing;
			buttonExec.Enabled = !executing;
			buttonQuit.Enabled = !executing;
			buttonCancel.Enabled = executing;
			if (executing)
			{
				progressBarExec.Value = 0;
				labelProgress.Text = "処理中...";
			}
		}
		/// <summary>
		/// 進捗通知
		/// </summary>
		/// <remarks></remarks>
		private void Tool_OnProgress(string message, int progress, int dataCount, int phase)
		{
			// phase is zero-based, so phase 2 is shown as "フェーズ3 : " followed by the message.
			ShowProgress(progress, dataCount, "フェーズ" + (phase + 1).ToString() + " : " + message);
		}
		/// <summary>
		/// キャンセル通知
		/// </summary>
		/// <remarks></remarks>
		private void Tool_OnCancel(int progress, int dataCount, int phase)
		{
			// Only the flag is set here; Exec reads it after Execute returns.
			_canceled = true;
			ShowProgress(progress, dataCount, "キャンセルしました。");
		}
		/// <summary>
		/// 完了通知
		/// </summary>
		/// <remarks></remarks>
		private void Tool_OnComplete(int progress, int dataCount, int phase)
		{
			_completed = true;
			ShowProgress(progress, dataCount, "完了しました。");
			// ShowProgress may leave the bar short of full, so completion fills it to the maximum.
			progressBarExec.Value = progressBarExec.Maximum;
		}
		/// <summary>
		/// エラー通知（再試行待ちなど、処理は続く）
		/// </summary>
		/// <remarks></remarks>
		private void Tool_OnError(string message)
		{
			// Passing -1 for both counts keeps the bar and count prefix unchanged and shows only
			// the message.
			ShowProgress(-1, -1, message);
		}
		/// <summary>
		/// 処理状況表示
		/// </summary>
		/// <remarks></remarks>
		private void ShowProgress(int progress, int dataCount, string message)
		{
			string text = message;
			// Example: progress 120 and dataCount 500 show "120 / 500 : msg" and set the bar to
			// 120 of 500. Progress 0 gives " / 500 : msg", and progress 600 is clamped to 500 on
			// the bar.
			if (progress > 0 || dataCount > 0)
			{
				text = (progress > 0 ? progress.ToString() : "") + " / " + (dataCount > 0 ? dataCount.ToString() : "") + " : " + message;
			}
			labelProgress.Text = text;

			if (dataCount > 0)
			{
				progressBarExec.Maximum = dataCount;
				progressBarExec.Value = Math.Min(Math.Max(progress, 0), dataCount);
			}
			// Refresh repaints the label now rather than waiting for the next paint message.
			labelProgress.Refresh();
		}
		/// <summary>
		/// 完了メッセージ
		/// </summary>
		/// <param name="cond"></param>
		/// <param name="trialEnd">試用版制限で終了したか</param>
		/// <returns></returns>
		/// <remarks></remarks>
		private string GetCompleteMessage(ListToolCondition cond, bool trialEnd)
		{
			// Builds output path, then the count file and cross-tab file paths each on a new line
			// when that option is on and has a path, then the closing line. Example:
			// "out.csv\ncount.csv\nを作成しました。".
			System.Text.StringBuilder buf = new System.Text.StringBuilder();

			//出力ファイル
			buf.Append(cond.ToFile.FullName);

			//件数表
			if (cond.OptionCount && !StringUtil.IsKara(cond.OptionCountToFile.FullName))
			{
				buf.Append("\n");
				buf.Append(cond.OptionCountToFile.FullName);
			}

			//クロス集計
			if (cond.OptionCross && !StringUtil.IsKara(cond.OptionCrossToFile.FullName))
			{
				buf.Append("\n");
				buf.Append(cond.OptionCrossToFile.FullName);
			}

			buf.Append("\nを作成しました。");

			if (trialEnd)
			{
				buf.Append("\n（試用版制限により");
				// The trial note always states 1000 as the record count; it is not read from the
				// tool.
				buf.Append(1000);
				buf.Append("件で処理を終了しました)");
			}
			return buf.ToString();
		}
		/// <summary>
		/// 実行ボタン
		/// </summary>
		/// <remarks></remarks>
		private void buttonExec_Click(object sender, EventArgs e)
		{
			Exec();
		}
		/// <summary>
		/// 中止ボタン
		/// </summary>
		/// <remarks></remarks>
		private void buttonCancel_Click(object sender, EventArgs e)
		{
			// Only a cancel request is sent; the result comes back through Tool_OnCancel. The
			// button stays disabled afterwards, because SetExecuting(false) also disables it.
			if (_tool != null)
			{
				_tool.Cancel();
				buttonCancel.Enabled = false;
				labelProgress.Text = "キャンセルしています...";
			}
		}
		/// <summary>
		/// 実行中は閉じずにキャンセルする
		/// </summary>
		/// <remarks></remarks>
		private void FormListTool_FormClosing(object sender, FormClosingEventArgs e)
		{
			// While a run is active the close is refused and a cancel is requested instead; the
			// form can close once Exec's finally block has cleared _tool.
			if (_tool != null)
			{
				_tool.Cancel();
				e.Cancel = true;
			}
		}
		#endregion
		#region 条件の読込・保存
		/// <summary>
		/// 条件ファイルを選択して開く
		/// </summary>
		/// <remarks></remarks>
		private void LoadCondition()
		{
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				// Only .listt condition files are offered.
				dialog.Filter = "リストツール設定ファイル (*.listt)|*.listt";
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					LoadConditionFile(dialog.FileName);
				}
			}
		}
		/// <summary>
		/// 条件ファイルを読み込んで表示
		/// </summary>
		/// <param name="path"></param>
		/// <remarks></remarks>
		private void LoadConditionFile(string path)
		{
			// Loads into a separate new condition so that a failed read leaves _cond and the
			// screen untouched.
			LicenceInfo licence = LicenceUtil.GetLicenceInfo();
			ListToolCondition cond = new ListToolCondition();
			bool loaded;

			//LoadCondition(path)はファイルが無い場合のほかはファイルを開く時の例外を拾わない
			try
			{
				loaded = cond.LoadCondition(path, licence);
			}
			catch (IOException)
			{
				// The error text is stored on the condition so that one Alert call below covers
				// both the method's own failures and the caught exceptions.
				cond.ErrorMessage = "指定されたファイルが読み込めません。";
				loaded = false;
			}
			catch (UnauthorizedAccessException)
			{
				cond.ErrorMessage = "指定されたファイルの読み取り権限がありません。";
				loaded = false;
			}

			if (!loaded)
			{
				MessageUtil.Alert(this, cond.ErrorMessage, this.Text);
				return;
			}

			// _cond is replaced before display, so its ConfigPath now drives overwrite and the
			// File menu.
			_cond = cond;
			SetCondition(cond);
		}
		/// <summary>
		/// 新規
		/// </summary>
		/// <remarks></remarks>
		private void NewCondition()
		{
			// A new condition carries no ConfigPath, so the next save asks for a file name.
			_cond = new ListToolCondition();
			SetCondition(_cond);
		}
		/// <summary>
		/// 条件を保存
		/// </summary>
		/// <param name="saveAs">名前を付けて保存か</param>
		/// <remarks></remarks>
		private void SaveCondition(bool saveAs)
		{
			// Example: with a ConfigPath and saveAs false the file is overwritten silently; with
			// saveAs true or an empty path the dialog opens, starting from that path or the
			// default name.
			string path = _cond.ConfigPath;

			if (saveAs || StringUtil.IsKara(path))
			{
				using (SaveFileDialog dialog = new SaveFileDialog())
				{
					dialog.Filter = "リストツール設定ファイル (*.listt)|*.listt";
					// An existing path becomes the dialog's starting name; otherwise
					// "リストツール.listt" is proposed.
					dialog.FileName = StringUtil.KaraTo(path, "リストツール.listt");
					if (dialog.ShowDialog(this) != DialogResult.OK)
					{
						// Cancelling the dialog saves nothing and keeps _cond as it was.
						return;
					}
					path = dialog.FileName;
				}
			}

			LicenceInfo licence = LicenceUtil.GetLicenceInfo();
			// The saved condition is rebuilt from the controls, not taken from _cond; GetCondition
			// does not commit edits, which the menu handlers do just before.
			ListToolCondition cond = GetCondition(licence);
			try
			{
				cond.SaveCondition(path, licence);
			}
			catch (IOException)
			{
				// Both failures show an error and return before _cond is replaced, so the earlier
				// ConfigPath stays in effect.
				MessageUtil.Error(this, "保存できませんでした。", this.Text);
				return;
			}
			catch (UnauthorizedAccessException)
			{
				MessageUtil.Error(this, "保存先に書き込めません。", this.Text);
				return;
			}
			// _cond now holds the saved condition, whose ConfigPath the File menu and the next
			// overwrite consult.
			_cond = cond;
		}
		#endregion
		#region 入力の反映
		/// <summary>
		/// グリッドの編集を確定し、オプションの出力列名の選択肢を列の情報に合わせる
		/// </summary>
		/// <remarks>選択済みの値はそのまま残す（無くなった列名はDataErrorで無視）</remarks>
		private void RefreshInput()
		{
			// EndEdit on every grid commits a cell still being typed into, which otherwise would
			// not yet be in the cell's Value.
			DataGridView[] grids = new DataGridView[] { dgvTab1FileFrom, dgvTab2ColInfo, dgvTab3Pre, dgvTab3Replace, dgvTab3Kotei, dgvTab3Dupl, dgvTab3Count, dgvTab3Filter, dgvTab3Sort, dgvTab4Bulk };
			foreach (DataGridView dgv in grids)
			{
				dgv.EndEdit();
			}

			// The name list is built once and shared by every combo below.
			List<string> names = GetOutputColNames();

			SetOutputColCombo(dgvTab3Pre, dgvPreComboOutputColName, names);
			SetOutputColCombo(dgvTab3Replace, dgvReplaceComboOutputColName, names);
			SetOutputColCombo(dgvTab3Kotei, dgvKoteiComboOutputColName, names);
			SetOutputColCombo(dgvTab3Dupl, dgvDuplComboOutputColName, names);
			SetOutputColCombo(dgvTab3Count, dgvCountComboOutputColName, names);
			SetOutputColCombo(dgvTab3Filter, dgvFilterComboOutputColName, names);
			SetOutputColCombo(dgvTab3Sort, dgvSortComboOutputColName, names);
			SetOutputColCombo(dgvTab4Bulk, dgvBulkComboOutputColName, names);

			//27：クロス集計（集計の0番目は件数）
			SetCrossCombo(comboTab3CrossRow, names, false);
			SetCrossCombo(comboTab3CrossColumn, names, false);
			SetCrossCombo(comboTab3CrossCalc, names, true);
		}
		/// <summary>
		/// 「2.列情報の入力」の出力列名（空・重複・件数列を除く）
		/// </summary>
		/// <returns></returns>
		/// <remarks>件数列はListToolConditionのチェックでもオプションの対象外</remarks>
		private List<string> GetOutputColNames()
		{
			List<string> names = new List<string>();
			string name;

			// Example: output names "A", "" , "B" with its count box checked, "A" again and "C"
			// give ["A", "C"]; blanks, count columns and repeats are dropped, and first-seen order
			// is kept.
			dgvTab2ColInfo.EndEdit();
			foreach (DataGridViewRow row in dgvTab2ColInfo.Rows)
			{
				name = StringUtil.NullToKara(row.Cells[dgvColInfoTextOutPutColName.Index].Value);
				if (StringUtil.IsKara(name) || StringUtil.ParseBool(row.Cells[dgvColInfoCheckCount.Index].Value) || names.Contains(name))
				{
					continue;
				}
				names.Add(name);
			}
			return names;
		}
		/// <summary>
		/// 出力列名のコンボ列の選択肢を設定
		/// </summary>
		/// <param name="dgv"></param>
		/// <param name="column"></param>
		/// <param name="names"></param>
		/// <remarks></remarks>
		private void SetOutputColCombo(DataGridView dgv, DataGridViewComboBoxColumn column, List<string> names)
		{
			// Key and Value are both the name, so a cell stores the plain column name that
			// GetCondition reads back.
			List<KeyValue> items = new List<KeyValue>();
			foreach (string name in names)
			{
				items.Add(new KeyValue(name, name));
			}

			// The column DataSource sets the choices for new rows; existing cells are given the
			// same list in the loop below.
			column.DataSource = items;
			column.DisplayMember = "Value";
			column.ValueMember = "Key";

			//既存の行にも反映（値はそのまま）
			foreach (DataGridViewRow row in dgv.Rows)
			{
				DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)row.Cells[column.Index];
				// Every cell gets the same list object, and its current value is left alone even
				// if the name is gone, with the display error swallowed by dgv_DataError.
				cell.DataSource = items;
				cell.DisplayMember = "Value";
				cell.ValueMember = "Key";
			}
		}
		/// <summary>
		/// クロス集計のコンボの選択肢を設定
		/// </summary>
		/// <param name="combo"></param>
		/// <param name="names"></param>
		/// <param name="addCount">0番目に件数を追加するか</param>
		/// <remarks></remarks>
		private void SetCrossCombo(ComboBox combo, List<string> names, bool addCount)
		{
			// The current choice is read before the DataSource is replaced, because rebinding
			// resets the selection.
			string selected = StringUtil.NullToKara(combo.SelectedValue);
			// The count item sits at index 0 only in the calculation combo, so index 0 means count
			// only when addCount is true.
			bool selectedCount = addCount && combo.SelectedIndex == 0;

			List<KeyValue> items = new List<KeyValue>();
			if (addCount)
			{
				// The count item uses the same text as key and label and is placed first so that
				// index 0 always means count.
				items.Add(new KeyValue("件数", "件数"));
			}
			foreach (string name in names)
			{
				items.Add(new KeyValue(name, name));
			}

			combo.DataSource = items;
			combo.DisplayMember = "Value";
			combo.ValueMember = "Key";

			if (selectedCount)
			{
				combo.SelectedIndex = 0;
			}
			else
			{
				// A column that is no longer listed leaves the combo unselected through
				// SetComboValue.
				SetComboValue(combo, selected);
			}
		}
		/// <summary>
		/// 列名が入力済みかチェック
		/// </summary>
		/// <returns>入力済みならTrue</returns>
		/// <remarks></remarks>
		private bool CheckInputedColName()
		{
			// Reads the names directly before refreshing, so blank, duplicate-only or count-only
			// rows in the column grid are treated as no names.
			if (GetOutputColNames().Count == 0)
			{
				MessageUtil.Alert(this, "「" + tabPage2.Text + "」で出力列名を入力してください。", this.Text);
				return false;
			}
			// Refreshing here makes the row about to be added show the current names.
			RefreshInput();
			return true;
		}
		/// <summary>
		/// グリッドのクリック（削除ボタンで行を削除）
		/// </summary>
		/// <remarks></remarks>
		private void ExecuteGridClick(object sender, DataGridViewCellEventArgs e)
		{
			DataGridView dgv = (DataGridView)sender;

			// Header clicks have a negative row or column index and are ignored.
			if (e.RowIndex < 0 || e.ColumnIndex < 0)
			{
				return;
			}
			// Any button column counts as the delete button, so a grid must have no other button
			// column.
			if (dgv.Columns[e.ColumnIndex] is DataGridViewButtonColumn)
			{
				dgv.Rows.RemoveAt(e.RowIndex);
			}
		}
		/// <summary>
		/// グリッドのDataError（選択肢に無くなった列名はそのまま残す）
		/// </summary>
		/// <remarks></remarks>
		private void dgv_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			// A cell value missing from its combo list would otherwise raise an exception;
			// ignoring it keeps names dropped from the column grid in place until the user changes
			// them.
			e.ThrowException = false;
		}
		/// <summary>
		/// 固定の選択肢のコンボ列：値（Key）を表示（Value）にする
		/// </summary>
		/// <remarks>MonoのDataGridViewComboBoxCellはDisplayMember・ValueMemberを使わないため</remarks>
		private void dgv_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			// Only fixed-choice columns with a List<KeyValue> DataSource match; for output-name
			// columns key and label are the same, so the text shown is unchanged.
			KeyValue item = FindComboItem((DataGridView)sender, e.ColumnIndex, e.Value, true);
			if (item != null)
			{
				e.Value = item.Value;
				e.FormattingApplied = true;
			}
		}
		/// <summary>
		/// コンボ列の編集開始：エディタの選択をセルの値に合わせる
		/// </summary>
		/// <remarks>Monoの編集用コンボは行をまたいで使い回され、セルの値で選択し直されないため</remarks>
		private void dgv_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			DataGridView dgv = (DataGridView)sender;
			ComboBox combo = e.Control as ComboBox;
			if (combo != null)
			{
				// IndexOf returns -1 when the editor's items do not contain this KeyValue object,
				// which also leaves the editor unselected.
				KeyValue item = FindComboItem(dgv, dgv.CurrentCell.ColumnIndex, dgv.CurrentCell.Value, true);
				combo.SelectedIndex = (item == null) ? -1 : combo.Items.IndexOf(item);
			}
		}
		/// <summary>
		/// 固定の選択肢のコンボ列：選んだ表示（Value）が入った場合は値（Key）に戻す
		/// </summary>
		/// <remarks>MonoのDataGridViewComboBoxCellは選んだ項目の表示をそのまま値にするため</remarks>
		private void dgv_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			DataGridView dgv = (DataGridView)sender;
			if (e.RowIndex < 0 || e.ColumnIndex < 0)
			{
				return;
			}
			object value = dgv[e.ColumnIndex, e.RowIndex].Value;
			// A value that is already a key is left alone; this also ends the second
			// CellValueChanged raised by the assignment below.
			if (FindComboItem(dgv, e.ColumnIndex, value, true) != null)
			{
				return;
			}
			KeyValue item = FindComboItem(dgv, e.ColumnIndex, value, false);
			if (item != null)
			{
				// Example: a sort cell holding the label for descending is found by label and
				// replaced with "1".
				dgv[e.ColumnIndex, e.RowIndex].Value = item.Key;
			}
		}
		/// <summary>
		/// コンボ列の選択肢を検索
		/// </summary>
		/// <param name="dgv"></param>
		/// <param name="columnIndex"></param>
		/// <param name="value"></param>
		/// <param name="byKey">Trueは値（Key）で、Falseは表示（Value）で検索</param>
		/// <returns>見つからない場合はnull</returns>
		/// <remarks></remarks>
		private KeyValue FindComboItem(DataGridView dgv, int columnIndex, object value, bool byKey)
		{
			// An empty cell or a negative column index has no matching item.
			if (columnIndex < 0 || value == null)
			{
				return null;
			}
			DataGridViewComboBoxColumn column = dgv.Columns[columnIndex] as DataGridViewComboBoxColumn;
			if (column == null || !(column.DataSource is List<KeyValue>))
			{
				return null;
			}
			foreach (KeyValue item in (List<KeyValue>)column.DataSource)
			{
				// The comparison is on value.ToString(), so a cell value is matched by its text
				// form.
				if ((byKey ? item.Key : item.Value) == value.ToString())
				{
					return item;
				}
			}
			return null;
		}
		/// <summary>
		/// タブの切り替え
		/// </summary>
		/// <remarks></remarks>
		private void tabMain_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Opening an option tab refreshes the column-name choices, so names typed on tab 2
			// appear without saving or running.
			if (tabMain.SelectedTab == tabPage3 || tabMain.SelectedTab == tabPage4)
			{
				RefreshInput();
			}
		}
		#endregion
		#region 1：ファイルの指定
		/// <summary>
		/// 取り込みファイルの追加
		/// </summary>
		/// <remarks></remarks>
		private void buttonTab1FileFromAdd_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				dialog.Filter = "CSV・TSVファイル (*.csv;*.tsv;*.txt)|*.csv;*.tsv;*.txt|すべてのファイル (*.*)|*.*";
				dialog.Multiselect = true;
				if (dialog.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}
				foreach (string fileName in dialog.FileNames)
				{
					// Example: "list.TSV" becomes TSV; ".csv", ".txt" and any other extension
					// become CSV. The encoding is left empty.
					AddFileFromRow(fileName, "", Path.GetExtension(fileName).ToLower() == ".tsv" ? "TSV" : "CSV");
				}
			}
		}
		/// <summary>
		/// 出力ファイルの参照
		/// </summary>
		/// <remarks></remarks>
		private void buttonTab1FileTo_Click(object sender, EventArgs e)
		{
			ShowSaveFileDialog("出力.csv", textBoxTab1FileTo);
		}
		/// <summary>
		/// 保存先の選択
		/// </summary>
		/// <param name="defaultName">既定のファイル名</param>
		/// <param name="textBox">選択したパスを入れるテキストボックス</param>
		/// <remarks></remarks>
		private void ShowSaveFileDialog(string defaultName, TextBox textBox)
		{
			using (SaveFileDialog dialog = new SaveFileDialog())
			{
				dialog.Filter = "CSVファイル (*.csv)|*.csv|TSVファイル (*.tsv)|*.tsv|すべてのファイル (*.*)|*.*";
				//上書きの確認は実行時に行う
				dialog.OverwritePrompt = false;
				// The current path, if any, is reused as the dialog's starting name; otherwise the
				// default name is proposed.
				dialog.FileName = StringUtil.KaraTo(textBox.Text, defaultName);
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					// Only the text box changes; the path is read from it again by GetCondition.
					textBox.Text = dialog.FileName;
				}
			}
		}
		#endregion
		#region 2：列情報の入力
		/// <summary>
		/// 列情報の行追加
		/// </summary>
		/// <remarks></remarks>
		private void buttonTab2Add_Click(object sender, EventArgs e)
		{
			// Column-info rows need no prior names, so the add skips CheckInputedColName.
			FormUtil.AddGridRow(dgvTab2ColInfo);
		}
		#endregion
		#region 3：オプション
		/// <summary>
		/// 17：データ再生成チェック
		/// </summary>
		/// <remarks></remarks>
		private void checkTab3Pre_CheckedChanged(object sender, EventArgs e)
		{
			// Button and grid follow the check box together, so pre-processing rows can be added
			// only while the option is on.
			this.buttonTab3PreAdd.Enabled = this.checkTab3Pre.Checked;
			this.dgvTab3Pre.Enabled = this.checkTab3Pre.Checked;
		}
		/// <summary>
		/// 17：データ再生成追加
		/// </summary>
		/// <remarks></remarks>
		private void buttonTab3PreAdd_Click(object sender, EventArgs e)
		{
			if (CheckInputedColName())
			{
				// The new row's width cell starts at "", the no-conversion key, instead of an
				// unselected null.
				int newRowIndex = FormUtil.AddGridRow(dgvTab3Pre);
				//変換なし
				dgvTab3Pre[dgvPreComboHankakuZenkaku.Index, newRowIndex].Value = "";
			}
		}
		/// <summary>
		/// 19：電話番号統一チェック
		/// </summary>
		/// <remarks></remarks>
		private void checkTab3SplitTel_CheckedChanged(object sender, EventArgs e)
		{
			// The whole radio panel follows the check box, so the split type can be chosen only
			// while the option is on.
			this.panelTab3SplitTel.Enabled = this.checkTab3SplitTel.Checked;
		}
		/// <summary>
		/// 20：文字列置換チェック
		/// </summary>
		/// <remarks></remarks>
		private void checkTab3Replace_CheckedChanged(object sender, EventArgs e)
		{
			this.buttonTab3ReplaceAdd.Enabled = this.checkTab3Replace.Checked;
			this.dgvTab3Replace.Enabled = this.checkTab3Replace.Checked;
		}
		/// <summary>
		/// 20：文字列置換追加
		/// </summary>
		/// <remarks></remarks>
		private void buttonTab3ReplaceAdd_Click(object sender, EventArgs e)
		{
			// Replace rows need at least one output column to pick, so the add is refused until
			// names exist.
			if (CheckInputedColName())
			{
				FormUtil.AddGridRow(dgvTab3Replace);
			}
		}
		/// <summary>
		/// 21：企業名統一チェック
		/// </summary>
		/// <remarks></remarks>
		private void checkTab3Company_CheckedChanged(object sender, EventArgs e)
		{
			// The company-name radio panel follows the check box.
			this.panelTab3Company.Enabled = this.checkTab3Company.Checked;
		}
		/// <summary>
		/// 22：住所建番統一チェック
		/// </summary>
		/// <remarks></remarks>
		private void checkTab3Address_CheckedChanged(object sender, EventArgs e)
		{
			// The address radio panel follows the check box.
			this.panelTab3Address.Enabled = this.checkTab3Address.Checked;
		}
		/// <summary>
		/// 23：データ重複削除チェック
		/// </summary>
		/// <remarks></remarks>
		private void checkTab3Dupl_CheckedChanged(object sender, EventArgs e)
		{
			this.buttonTab3DuplAdd.Enabled = this.checkTab3Dupl.Checked;
			this.dgvTab3Dupl.Enabled = this.checkTab3Dupl.Checked;
		}
		/// <summary>
		/// 23：データ重複削除追加
		/// </summary>
		/// <remarks></remarks>
		private void buttonTab3DuplAdd_Click(object sender, EventArgs e)
		{
			// Duplicate-removal rows likewise need existing output names before they can be added.
			if (CheckInputedColName())
			{
				FormUtil.AddGridRow(dgvTab3Dupl);
			}
		}
		/// <summary>
		/// 24：統合出力チェック
		/// </summary>
		/// <remarks></remarks>
		private void checkTab3Count_CheckedChanged(object sender, EventArgs e)
		{
			this.buttonTab3CountAdd.Enabled = this.checkTab3Count.Checked;
			this.dgvTab3Count.Enabled = this.checkTab3Count.Checked;
			// The count file path and its browse button are locked with the rest of the count
			// section.
			this.textBoxTab3CountFileTo.Enabled = this.checkTab3Count.Checked;
			this.buttonTab3CountFileTo.Enabled = this.checkTab3Count.Checked;
		}
		/// <summary>
		/// 24：統合出力追加
		/// </summary>
		/// <remarks></remarks>
		private void buttonTab3CountAdd_Click(object sender, EventArgs e)
		{
			// Count rows likewise need existing output names before they can be added.
			if (CheckInputedColName())
			{
				FormUtil.AddGridRow(dgvTab3Count);
			}
		}
		/// <summary>
		/// 24：統合出力ファイルの参照
		/// </summary>
		/// <remarks></remarks>
		private void buttonTab3CountFileTo_Click(object sender, EventArgs e)
		{
			// "件数表.csv" is proposed only when the count file box is empty.
			ShowSaveFileDialog("件数表.csv", textBoxTab3CountFileTo);
		}
		/// <summary>
		/// 25：フィルタチェック
		/// </summary>
		/// <remarks></remarks>
		private void checkTab3Filter_CheckedChanged(object sender, EventArgs e)
		{
			// The And/Or panel, the add button and the grid all follow the filter check box.
			this.panelTab3Filter.Enabled = this.checkTab3Filter.Checked;
			this.buttonTab3FilterAdd.Enabled = this.checkTab3Filter.Checked;
			this.dgvTab3Filter.Enabled = this.checkTab3Filter.Checked;
		}
		/// <summary>
		/// 25：フィルタ追加
		/// </summary>
		/// <remarks></remarks>
		private void buttonTab3FilterAdd_Click(object sender, EventArgs e)
		{
			if (CheckInputedColName())
			{
				// The new row's type starts at "0", keep matching rows, which is the first choice
				// Init gives that column.
				int newRowIndex = FormUtil.AddGridRow(dgvTab3Filter);
				//一致
				dgvTab3Filter[dgvFilterComboType.Index, newRowIndex].Value = "0";
			}
		}
		/// <summary>
		/// 27：クロス集計チェック
		/// </summary>
		/// <remarks></remarks>
		private void checkTab3Cross_CheckedChanged(object sender, EventArgs e)
		{
			// All five cross-tab inputs follow the check box, so a disabled section keeps its
			// values but cannot be edited.
			this.comboTab3CrossRow.Enabled = this.checkTab3Cross.Checked;
			this.comboTab3CrossColumn.Enabled = this.checkTab3Cross.Checked;
			this.comboTab3CrossCalc.Enabled = this.checkTab3Cross.Checked;
			this.textBoxTab3CrossFileTo.Enabled = this.checkTab3Cross.Checked;
			this.buttonTab3CrossFileTo.Enabled = this.checkTab3Cross.Checked;
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			// components is the designer's container and is disposed only on an explicit Dispose,
			// not from a finalizer.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
