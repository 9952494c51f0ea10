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
		#region 画面処理
		private ListToolCondition GetCondition(LicenceInfo licence)
		{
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
                info.SetInColumnNames((string)row.Cells[dgvColInfoTextInputColName.Index].Value);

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
				cond.Columns.Add(info);

				index += 1;
			}

			//17：データ再生成
			cond.OptionPre = checkTab3Pre.Checked;
			foreach (DataGridViewRow row in dgvTab3Pre.Rows)
			{
				ListToolColumnPre pre = new ListToolColumnPre();
				pre.OutColumnName = (string)row.Cells[dgvPreComboOutputColName.Index].Value;

				//'17-2：トリミング
				pre.RemoveSpace = StringUtil.ParseBool(row.Cells[dgvPreCheckSpaceDelete.Index].Value);
				pre.RemoveTab = StringUtil.ParseBool(row.Cells[dgvPreCheckTabDelete.Index].Value);

				//'17-1：半角全角
				pre.SetZenkaku(row.Cells[dgvPreComboHankakuZenkaku.Index].Value);

				//'17-4：URLエンコーダ
				pre.URLEncode = StringUtil.ParseBool(row.Cells[dgvPreCheckUrlEncode.Index].Value);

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
				cond.OptionAddressUnifyType = AddressUnifyType.Hyphen;
			}

			//23：データ重複削除
			//23-1：有効化
			cond.OptionRemoveDupl = checkTab3Dupl.Checked;
			//23-2：削除列設定
			foreach (DataGridViewRow row in dgvTab3Dupl.Rows)
			{
				cond.OptionRemoveDuplColumns.Add((string)row.Cells[dgvDuplComboOutputColName.Index].Value);
			}

			//24：統合出力
			//24-1：有効化
			cond.OptionCount = checkTab3Count.Checked;
			//24-2：統合出力列設定
			foreach (DataGridViewRow row in dgvTab3Count.Rows)
			{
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
				cond.OptionFilterConbine = FilterConbine.Or;
			}
			//25-3：フィルタ設定
			foreach (DataGridViewRow row in dgvTab3Filter.Rows)
			{
				ListToolColumnFilter condFilter = new ListToolColumnFilter();
				condFilter.OutColumnName = (string)row.Cells[dgvFilterComboOutputColName.Index].Value;
				condFilter.Filter = (string)row.Cells[dgvFilterText.Index].Value;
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
				sort.SetTypeValue(row.Cells[dgvSortComboType.Index].Value);
				sort.IsDate = StringUtil.ParseBool(row.Cells[dgvSortCheckIsDate.Index].Value);
				cond.OptionSortColumns.Add(sort);
			}

			//27：クロス集計
			//27-1：有効化
			cond.OptionCross = checkTab3Cross.Checked;
			//27-2：基準列、集計列、集計方法
			cond.OptionCrossRow = (string)comboTab3CrossRow.SelectedValue;
			cond.OptionCrossColumn = (string)comboTab3CrossColumn.SelectedValue;
			cond.OptionCrossCalc = (string)comboTab3CrossCalc.SelectedValue;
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
				cond.OptionDBEngine = DBEngine.JET;
			}

			//28：一括出力ライセンス対応
			cond.OptionBulk = checkTab4Bulk.Checked;
			cond.OptionBulkColumn = (string)dgvTab4Bulk[dgvBulkComboOutputColName.Index, 0].Value;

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
			int old = grd.Height;
			grd.Height = 250;
			//高さの差分
			int dif = grd.Height - old;
			//grdより下のcontrolを下げる
			foreach (Control w in panelTab3Dock.Controls)
			{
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
			this.Close();
		}
		/// <summary>
		/// 開くをクリック
		/// </summary>
		/// <remarks></remarks>
		private void menuItemOpen_Click(object sender, EventArgs e)
		{
			LoadCondition();
		}
		/// <summary>
		/// 新規をクリック
		/// </summary>
		/// <remarks></remarks>
		private void menuItemNew_Click(object sender, EventArgs e)
		{
			NewCondition();
		}
		/// <summary>
		/// 名前を付けて保存をクリック
		/// </summary>
		/// <remarks></remarks>
		private void menuItemSaveName_Click(object sender, EventArgs e)
		{

			RefreshInput();
			SaveCondition(true);
		}
		/// <summary>
		/// ファイルメニューを開く
		/// </summary>
		/// <remarks></remarks>
		private void menuItemFile_DropDownOpening(object sender, EventArgs e)
		{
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
			ExecuteGridClick(sender, e);
		}
		/// <summary>
		/// 並び替え追加ボタンをクリック
		/// </summary>
		/// <remarks></remarks>
		private void buttonTab3Sort_Click(object sender, EventArgs e)
		{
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
			ListToolCondition cond = GetCondition(LicenceUtil.GetLicenceInfo());

			if (!cond.CheckTab1(true, this, false, _autoExec))
				return;

			if (this.dgvTab2ColInfo.Rows.Count > 0)
			{
				//3列情報が設定されていたら、上書き確認
				if (MessageUtil.Question(this, "現在入力されている列情報はクリアされます。" + "\n" + "ヘッダ読込を続行してよろしいですか？", this.Text) == System.Windows.Forms.DialogResult.No)
				{
					return;
				}
			}
			ImportHeader();
		}
		/// <summary>
		/// ヘッダを取り込む
		/// </summary>
		/// <remarks></remarks>
		private void ImportHeader()
		{
			List<ListoolFile> fromFiles = new List<ListoolFile>();

			//入力画面の値の取り込み
			//1：取り込みファイル
			foreach (DataGridViewRow row in dgvTab1FileFrom.Rows)
			{
				fromFiles.Add(AppCommon.GetListoolFile((string)row.Cells[dgvFileFromTxtFileName.Index].Value, (string)row.Cells[dgvFileFromCmbMojiCode.Index].Value, (string)row.Cells[dgvFileFromCmbFileType.Index].Value));
			}
			//ヘッダ値
			HashSet<string> headValues = new HashSet<string>();
			foreach (ListoolFile fromFile in fromFiles)
			{
				using (Stream stream = File.OpenRead(fromFile.FullName))
				{
					string[] e;
					e = new CSVReader(stream, fromFile.FileEncoding, fromFile.FileType).ReadLine();
					if (e == null)
						continue;

					foreach (string h in e)
						headValues.Add(h);
				}
			}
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
			int rowIndex = 0;
			foreach (string value in headValues)
			{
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
				newRowIndex = FormUtil.AddGridRow(this.dgvTab3Kotei);

				//デフォルトのセルを指定
				DataGridViewComboBoxCell cmbBasyo;
				cmbBasyo = ((DataGridViewComboBoxCell)this.dgvTab3Kotei[this.dgvKoteiComboBasyo.Index, newRowIndex]);
				cmbBasyo.Value = "0";
			}
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
