namespace Renraro.ListTool
{
	partial class FormListTool
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			this.tabMain = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.labelTab1FileFrom = new System.Windows.Forms.Label();
			this.buttonTab1FileFromAdd = new System.Windows.Forms.Button();
			this.dgvTab1FileFrom = new System.Windows.Forms.DataGridView();
			this.dgvFileFromTxtFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvFileFromCmbMojiCode = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.dgvFileFromCmbFileType = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.dgvFileFromBtnDelete = new System.Windows.Forms.DataGridViewButtonColumn();
			this.labelTab1FileTo = new System.Windows.Forms.Label();
			this.textBoxTab1FileTo = new System.Windows.Forms.TextBox();
			this.buttonTab1FileTo = new System.Windows.Forms.Button();
			this.labelTab1MojiCodeToFile = new System.Windows.Forms.Label();
			this.comboBoxTab1MojiCodeToFile = new System.Windows.Forms.ComboBox();
			this.labelTab1FileTypeToFile = new System.Windows.Forms.Label();
			this.comboBoxTab1FileTypeToFile = new System.Windows.Forms.ComboBox();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.labelTab2ColInfo = new System.Windows.Forms.Label();
			this.buttonTab2ReadHeader = new System.Windows.Forms.Button();
			this.buttonTab2Add = new System.Windows.Forms.Button();
			this.dgvTab2ColInfo = new System.Windows.Forms.DataGridView();
			this.dgvColInfoTextOutPutColName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvColInfoTextInputColName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvColInfoCheckTellSitei = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.dgvColInfoCheckPostCodeSitei = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.dgvColInfoCheckAddressSitei = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.dgvColInfoCheckCompanyNameSitei = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.dgvColInfoCheckCount = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.dgvColInfoCheckPrefCode = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.dgvColInfoCheckPrefNameOnly = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.dgvColInfoCheckPrefNameAll = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.dgvColInfoCheckPostCode = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.dgvColInfoCheckAddrSplit1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.dgvColInfoCheckAddrSplit2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.dgvColInfoCheckAddrSplit3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.dgvColInfoCheckAddress = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.dgvColInfoCheckFileName = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.dgvColInfoCheckGaiji = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.dgvColInfoCheckBarcode = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.dgvColInfoButtonDelete = new System.Windows.Forms.DataGridViewButtonColumn();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.panelTab3Dock = new System.Windows.Forms.Panel();
			this.checkTab3Pre = new System.Windows.Forms.CheckBox();
			this.buttonTab3PreAdd = new System.Windows.Forms.Button();
			this.dgvTab3Pre = new System.Windows.Forms.DataGridView();
			this.dgvPreComboOutputColName = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.dgvPreCheckSpaceDelete = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.dgvPreCheckTabDelete = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.dgvPreComboHankakuZenkaku = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.dgvPreCheckUrlEncode = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.dgvPreButtonDelete = new System.Windows.Forms.DataGridViewButtonColumn();
			this.labelTab3Line01 = new System.Windows.Forms.Label();
			this.checkTab3DelKuhakuGyo = new System.Windows.Forms.CheckBox();
			this.labelTab3Line02 = new System.Windows.Forms.Label();
			this.checkTab3SplitTel = new System.Windows.Forms.CheckBox();
			this.panelTab3SplitTel = new System.Windows.Forms.Panel();
			this.radioTab3SplitTelHaihun = new System.Windows.Forms.RadioButton();
			this.radioTab3SplitTelKakko = new System.Windows.Forms.RadioButton();
			this.labelTab3Line03 = new System.Windows.Forms.Label();
			this.checkTab3Replace = new System.Windows.Forms.CheckBox();
			this.buttonTab3ReplaceAdd = new System.Windows.Forms.Button();
			this.dgvTab3Replace = new System.Windows.Forms.DataGridView();
			this.dgvReplaceComboOutputColName = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.dgvReplaceTextFrom = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvReplaceTextTo = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvReplaceCheckReg = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.dgvReplaceButtonDelete = new System.Windows.Forms.DataGridViewButtonColumn();
			this.labelTab3Line04 = new System.Windows.Forms.Label();
			this.checkTab3Kotei = new System.Windows.Forms.CheckBox();
			this.buttonTab3KoteiAdd = new System.Windows.Forms.Button();
			this.dgvTab3Kotei = new System.Windows.Forms.DataGridView();
			this.dgvKoteiComboOutputColName = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.dgvKoteiText = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvKoteiComboBasyo = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.dgvKoteiButtonDelete = new System.Windows.Forms.DataGridViewButtonColumn();
			this.labelTab3Line05 = new System.Windows.Forms.Label();
			this.checkTab3Company = new System.Windows.Forms.CheckBox();
			this.panelTab3Company = new System.Windows.Forms.Panel();
			this.radioTab3CompanyFull = new System.Windows.Forms.RadioButton();
			this.radioTab3CompanyKakko = new System.Windows.Forms.RadioButton();
			this.radioTab3CompanyRyaku = new System.Windows.Forms.RadioButton();
			this.labelTab3Line06 = new System.Windows.Forms.Label();
			this.checkTab3Address = new System.Windows.Forms.CheckBox();
			this.panelTab3Address = new System.Windows.Forms.Panel();
			this.radioTab3AddressFull = new System.Windows.Forms.RadioButton();
			this.radioTab3AddressHyphen = new System.Windows.Forms.RadioButton();
			this.labelTab3Line07 = new System.Windows.Forms.Label();
			this.checkTab3Dupl = new System.Windows.Forms.CheckBox();
			this.buttonTab3DuplAdd = new System.Windows.Forms.Button();
			this.dgvTab3Dupl = new System.Windows.Forms.DataGridView();
			this.dgvDuplComboOutputColName = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.dgvDuplButtonDelete = new System.Windows.Forms.DataGridViewButtonColumn();
			this.labelTab3Line08 = new System.Windows.Forms.Label();
			this.checkTab3Count = new System.Windows.Forms.CheckBox();
			this.buttonTab3CountAdd = new System.Windows.Forms.Button();
			this.labelTab3Count = new System.Windows.Forms.Label();
			this.dgvTab3Count = new System.Windows.Forms.DataGridView();
			this.dgvCountComboOutputColName = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.dgvCountButtonDelete = new System.Windows.Forms.DataGridViewButtonColumn();
			this.labelTab3CountFileTo = new System.Windows.Forms.Label();
			this.textBoxTab3CountFileTo = new System.Windows.Forms.TextBox();
			this.buttonTab3CountFileTo = new System.Windows.Forms.Button();
			this.labelTab3Line09 = new System.Windows.Forms.Label();
			this.checkTab3Filter = new System.Windows.Forms.CheckBox();
			this.buttonTab3FilterAdd = new System.Windows.Forms.Button();
			this.panelTab3Filter = new System.Windows.Forms.Panel();
			this.radioTab3FilterCobineAnd = new System.Windows.Forms.RadioButton();
			this.radioTab3FilterCobineOr = new System.Windows.Forms.RadioButton();
			this.dgvTab3Filter = new System.Windows.Forms.DataGridView();
			this.dgvFilterComboOutputColName = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.dgvFilterText = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvFilterComboType = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.dgvFilterButtonDelete = new System.Windows.Forms.DataGridViewButtonColumn();
			this.labelTab3Line10 = new System.Windows.Forms.Label();
			this.checkTab3Sort = new System.Windows.Forms.CheckBox();
			this.buttonTab3Sort = new System.Windows.Forms.Button();
			this.dgvTab3Sort = new System.Windows.Forms.DataGridView();
			this.dgvSortComboOutputColName = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.dgvSortComboType = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.dgvSortCheckIsDate = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.dgvSortButtonDelete = new System.Windows.Forms.DataGridViewButtonColumn();
			this.labelTab3Line11 = new System.Windows.Forms.Label();
			this.checkTab3Cross = new System.Windows.Forms.CheckBox();
			this.labelTab3CrossRow = new System.Windows.Forms.Label();
			this.comboTab3CrossRow = new System.Windows.Forms.ComboBox();
			this.labelTab3CrossColumn = new System.Windows.Forms.Label();
			this.comboTab3CrossColumn = new System.Windows.Forms.ComboBox();
			this.labelTab3CrossCalc = new System.Windows.Forms.Label();
			this.comboTab3CrossCalc = new System.Windows.Forms.ComboBox();
			this.labelTab3CrossFileTo = new System.Windows.Forms.Label();
			this.textBoxTab3CrossFileTo = new System.Windows.Forms.TextBox();
			this.buttonTab3CrossFileTo = new System.Windows.Forms.Button();
			this.labelTab3Line12 = new System.Windows.Forms.Label();
			this.labelTab3DbEngine = new System.Windows.Forms.Label();
			this.panelTab3DbEngine = new System.Windows.Forms.Panel();
			this.radioTab3DbSQLite = new System.Windows.Forms.RadioButton();
			this.radioTab3DbJET = new System.Windows.Forms.RadioButton();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.checkTab4Bulk = new System.Windows.Forms.CheckBox();
			this.dgvTab4Bulk = new System.Windows.Forms.DataGridView();
			this.dgvBulkComboOutputColName = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.panelBottom = new System.Windows.Forms.Panel();
			this.progressBarExec = new System.Windows.Forms.ProgressBar();
			this.labelProgress = new System.Windows.Forms.Label();
			this.buttonExec = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonQuit = new System.Windows.Forms.Button();
			this.menuStripMain = new System.Windows.Forms.MenuStrip();
			this.menuItemFile = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemNew = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.menuItemSave = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemSaveName = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.menuItemQuit = new System.Windows.Forms.ToolStripMenuItem();
			this.tabMain.SuspendLayout();
			this.tabPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvTab1FileFrom)).BeginInit();
			this.tabPage2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvTab2ColInfo)).BeginInit();
			this.tabPage3.SuspendLayout();
			this.panelTab3Dock.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvTab3Pre)).BeginInit();
			this.panelTab3SplitTel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvTab3Replace)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvTab3Kotei)).BeginInit();
			this.panelTab3Company.SuspendLayout();
			this.panelTab3Address.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvTab3Dupl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvTab3Count)).BeginInit();
			this.panelTab3Filter.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvTab3Filter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvTab3Sort)).BeginInit();
			this.panelTab3DbEngine.SuspendLayout();
			this.tabPage4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvTab4Bulk)).BeginInit();
			this.panelBottom.SuspendLayout();
			this.menuStripMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabMain
			// 
			this.tabMain.Controls.Add(this.tabPage1);
			this.tabMain.Controls.Add(this.tabPage2);
			this.tabMain.Controls.Add(this.tabPage3);
			this.tabMain.Controls.Add(this.tabPage4);
			this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabMain.Location = new System.Drawing.Point(0, 24);
			this.tabMain.Name = "tabMain";
			this.tabMain.SelectedIndex = 0;
			this.tabMain.Size = new System.Drawing.Size(820, 552);
			this.tabMain.TabIndex = 1;
			this.tabMain.SelectedIndexChanged += new System.EventHandler(this.tabMain_SelectedIndexChanged);
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.labelTab1FileFrom);
			this.tabPage1.Controls.Add(this.buttonTab1FileFromAdd);
			this.tabPage1.Controls.Add(this.dgvTab1FileFrom);
			this.tabPage1.Controls.Add(this.labelTab1FileTo);
			this.tabPage1.Controls.Add(this.textBoxTab1FileTo);
			this.tabPage1.Controls.Add(this.buttonTab1FileTo);
			this.tabPage1.Controls.Add(this.labelTab1MojiCodeToFile);
			this.tabPage1.Controls.Add(this.comboBoxTab1MojiCodeToFile);
			this.tabPage1.Controls.Add(this.labelTab1FileTypeToFile);
			this.tabPage1.Controls.Add(this.comboBoxTab1FileTypeToFile);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(812, 526);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "1.ファイルの指定";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// labelTab1FileFrom
			// 
			this.labelTab1FileFrom.AutoSize = true;
			this.labelTab1FileFrom.Location = new System.Drawing.Point(8, 12);
			this.labelTab1FileFrom.Name = "labelTab1FileFrom";
			this.labelTab1FileFrom.Size = new System.Drawing.Size(72, 12);
			this.labelTab1FileFrom.TabIndex = 0;
			this.labelTab1FileFrom.Text = "入力ファイル";
			// 
			// buttonTab1FileFromAdd
			// 
			this.buttonTab1FileFromAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonTab1FileFromAdd.Location = new System.Drawing.Point(724, 7);
			this.buttonTab1FileFromAdd.Name = "buttonTab1FileFromAdd";
			this.buttonTab1FileFromAdd.Size = new System.Drawing.Size(80, 23);
			this.buttonTab1FileFromAdd.TabIndex = 1;
			this.buttonTab1FileFromAdd.Text = "追加...";
			this.buttonTab1FileFromAdd.UseVisualStyleBackColor = true;
			this.buttonTab1FileFromAdd.Click += new System.EventHandler(this.buttonTab1FileFromAdd_Click);
			// 
			// dgvTab1FileFrom
			// 
			this.dgvTab1FileFrom.AllowUserToAddRows = false;
			this.dgvTab1FileFrom.AllowUserToDeleteRows = false;
			this.dgvTab1FileFrom.AllowUserToResizeRows = false;
			this.dgvTab1FileFrom.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.dgvTab1FileFrom.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvTab1FileFrom.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvFileFromTxtFileName,
            this.dgvFileFromCmbMojiCode,
            this.dgvFileFromCmbFileType,
            this.dgvFileFromBtnDelete});
			this.dgvTab1FileFrom.Location = new System.Drawing.Point(8, 36);
			this.dgvTab1FileFrom.Name = "dgvTab1FileFrom";
			this.dgvTab1FileFrom.RowHeadersVisible = false;
			this.dgvTab1FileFrom.RowTemplate.Height = 21;
			this.dgvTab1FileFrom.Size = new System.Drawing.Size(796, 360);
			this.dgvTab1FileFrom.TabIndex = 2;
			this.dgvTab1FileFrom.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ExecuteGridClick);
			this.dgvTab1FileFrom.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgv_CellFormatting);
			this.dgvTab1FileFrom.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellValueChanged);
			this.dgvTab1FileFrom.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgv_DataError);
			this.dgvTab1FileFrom.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgv_EditingControlShowing);
			// 
			// dgvFileFromTxtFileName
			// 
			this.dgvFileFromTxtFileName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.dgvFileFromTxtFileName.HeaderText = "ファイル名";
			this.dgvFileFromTxtFileName.Name = "dgvFileFromTxtFileName";
			this.dgvFileFromTxtFileName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// dgvFileFromCmbMojiCode
			// 
			this.dgvFileFromCmbMojiCode.HeaderText = "文字コード";
			this.dgvFileFromCmbMojiCode.Name = "dgvFileFromCmbMojiCode";
			this.dgvFileFromCmbMojiCode.Width = 100;
			// 
			// dgvFileFromCmbFileType
			// 
			this.dgvFileFromCmbFileType.HeaderText = "ファイル形式";
			this.dgvFileFromCmbFileType.Name = "dgvFileFromCmbFileType";
			this.dgvFileFromCmbFileType.Width = 90;
			// 
			// dgvFileFromBtnDelete
			// 
			this.dgvFileFromBtnDelete.HeaderText = "削除";
			this.dgvFileFromBtnDelete.Name = "dgvFileFromBtnDelete";
			this.dgvFileFromBtnDelete.Text = "削除";
			this.dgvFileFromBtnDelete.UseColumnTextForButtonValue = true;
			this.dgvFileFromBtnDelete.Width = 50;
			// 
			// labelTab1FileTo
			// 
			this.labelTab1FileTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelTab1FileTo.AutoSize = true;
			this.labelTab1FileTo.Location = new System.Drawing.Point(8, 410);
			this.labelTab1FileTo.Name = "labelTab1FileTo";
			this.labelTab1FileTo.Size = new System.Drawing.Size(72, 12);
			this.labelTab1FileTo.TabIndex = 3;
			this.labelTab1FileTo.Text = "出力ファイル";
			// 
			// textBoxTab1FileTo
			// 
			this.textBoxTab1FileTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxTab1FileTo.Location = new System.Drawing.Point(8, 428);
			this.textBoxTab1FileTo.Name = "textBoxTab1FileTo";
			this.textBoxTab1FileTo.Size = new System.Drawing.Size(710, 19);
			this.textBoxTab1FileTo.TabIndex = 4;
			// 
			// buttonTab1FileTo
			// 
			this.buttonTab1FileTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonTab1FileTo.Location = new System.Drawing.Point(724, 426);
			this.buttonTab1FileTo.Name = "buttonTab1FileTo";
			this.buttonTab1FileTo.Size = new System.Drawing.Size(80, 23);
			this.buttonTab1FileTo.TabIndex = 5;
			this.buttonTab1FileTo.Text = "参照...";
			this.buttonTab1FileTo.UseVisualStyleBackColor = true;
			this.buttonTab1FileTo.Click += new System.EventHandler(this.buttonTab1FileTo_Click);
			// 
			// labelTab1MojiCodeToFile
			// 
			this.labelTab1MojiCodeToFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelTab1MojiCodeToFile.AutoSize = true;
			this.labelTab1MojiCodeToFile.Location = new System.Drawing.Point(8, 464);
			this.labelTab1MojiCodeToFile.Name = "labelTab1MojiCodeToFile";
			this.labelTab1MojiCodeToFile.Size = new System.Drawing.Size(60, 12);
			this.labelTab1MojiCodeToFile.TabIndex = 6;
			this.labelTab1MojiCodeToFile.Text = "文字コード";
			// 
			// comboBoxTab1MojiCodeToFile
			// 
			this.comboBoxTab1MojiCodeToFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.comboBoxTab1MojiCodeToFile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxTab1MojiCodeToFile.FormattingEnabled = true;
			this.comboBoxTab1MojiCodeToFile.Location = new System.Drawing.Point(76, 460);
			this.comboBoxTab1MojiCodeToFile.Name = "comboBoxTab1MojiCodeToFile";
			this.comboBoxTab1MojiCodeToFile.Size = new System.Drawing.Size(110, 20);
			this.comboBoxTab1MojiCodeToFile.TabIndex = 7;
			// 
			// labelTab1FileTypeToFile
			// 
			this.labelTab1FileTypeToFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelTab1FileTypeToFile.AutoSize = true;
			this.labelTab1FileTypeToFile.Location = new System.Drawing.Point(204, 464);
			this.labelTab1FileTypeToFile.Name = "labelTab1FileTypeToFile";
			this.labelTab1FileTypeToFile.Size = new System.Drawing.Size(72, 12);
			this.labelTab1FileTypeToFile.TabIndex = 8;
			this.labelTab1FileTypeToFile.Text = "ファイル形式";
			// 
			// comboBoxTab1FileTypeToFile
			// 
			this.comboBoxTab1FileTypeToFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.comboBoxTab1FileTypeToFile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxTab1FileTypeToFile.FormattingEnabled = true;
			this.comboBoxTab1FileTypeToFile.Location = new System.Drawing.Point(282, 460);
			this.comboBoxTab1FileTypeToFile.Name = "comboBoxTab1FileTypeToFile";
			this.comboBoxTab1FileTypeToFile.Size = new System.Drawing.Size(80, 20);
			this.comboBoxTab1FileTypeToFile.TabIndex = 9;
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.labelTab2ColInfo);
			this.tabPage2.Controls.Add(this.buttonTab2ReadHeader);
			this.tabPage2.Controls.Add(this.buttonTab2Add);
			this.tabPage2.Controls.Add(this.dgvTab2ColInfo);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(812, 526);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "2.列情報の入力";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// labelTab2ColInfo
			// 
			this.labelTab2ColInfo.AutoSize = true;
			this.labelTab2ColInfo.Location = new System.Drawing.Point(8, 12);
			this.labelTab2ColInfo.Name = "labelTab2ColInfo";
			this.labelTab2ColInfo.Size = new System.Drawing.Size(240, 12);
			this.labelTab2ColInfo.TabIndex = 0;
			this.labelTab2ColInfo.Text = "入力列名は「,」「+」で複数指定できます。";
			// 
			// buttonTab2ReadHeader
			// 
			this.buttonTab2ReadHeader.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonTab2ReadHeader.Location = new System.Drawing.Point(638, 7);
			this.buttonTab2ReadHeader.Name = "buttonTab2ReadHeader";
			this.buttonTab2ReadHeader.Size = new System.Drawing.Size(80, 23);
			this.buttonTab2ReadHeader.TabIndex = 1;
			this.buttonTab2ReadHeader.Text = "ヘッダ読込";
			this.buttonTab2ReadHeader.UseVisualStyleBackColor = true;
			this.buttonTab2ReadHeader.Click += new System.EventHandler(this.buttonTab2ReadHeader_Click);
			// 
			// buttonTab2Add
			// 
			this.buttonTab2Add.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonTab2Add.Location = new System.Drawing.Point(724, 7);
			this.buttonTab2Add.Name = "buttonTab2Add";
			this.buttonTab2Add.Size = new System.Drawing.Size(80, 23);
			this.buttonTab2Add.TabIndex = 2;
			this.buttonTab2Add.Text = "行追加";
			this.buttonTab2Add.UseVisualStyleBackColor = true;
			this.buttonTab2Add.Click += new System.EventHandler(this.buttonTab2Add_Click);
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			// 
			// dgvTab2ColInfo
			// 
			this.dgvTab2ColInfo.AllowUserToAddRows = false;
			this.dgvTab2ColInfo.AllowUserToDeleteRows = false;
			this.dgvTab2ColInfo.AllowUserToResizeRows = false;
			this.dgvTab2ColInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.dgvTab2ColInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dgvTab2ColInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvTab2ColInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvColInfoTextOutPutColName,
            this.dgvColInfoTextInputColName,
            this.dgvColInfoCheckTellSitei,
            this.dgvColInfoCheckPostCodeSitei,
            this.dgvColInfoCheckAddressSitei,
            this.dgvColInfoCheckCompanyNameSitei,
            this.dgvColInfoCheckCount,
            this.dgvColInfoCheckPrefCode,
            this.dgvColInfoCheckPrefNameOnly,
            this.dgvColInfoCheckPrefNameAll,
            this.dgvColInfoCheckPostCode,
            this.dgvColInfoCheckAddrSplit1,
            this.dgvColInfoCheckAddrSplit2,
            this.dgvColInfoCheckAddrSplit3,
            this.dgvColInfoCheckAddress,
            this.dgvColInfoCheckFileName,
            this.dgvColInfoCheckGaiji,
            this.dgvColInfoCheckBarcode,
            this.dgvColInfoButtonDelete});
			this.dgvTab2ColInfo.Location = new System.Drawing.Point(8, 36);
			this.dgvTab2ColInfo.Name = "dgvTab2ColInfo";
			this.dgvTab2ColInfo.RowHeadersVisible = false;
			this.dgvTab2ColInfo.RowTemplate.Height = 21;
			this.dgvTab2ColInfo.Size = new System.Drawing.Size(796, 482);
			this.dgvTab2ColInfo.TabIndex = 3;
			this.dgvTab2ColInfo.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ExecuteGridClick);
			this.dgvTab2ColInfo.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgv_DataError);
			// 
			// dgvColInfoTextOutPutColName
			// 
			this.dgvColInfoTextOutPutColName.HeaderText = "出力列名";
			this.dgvColInfoTextOutPutColName.Name = "dgvColInfoTextOutPutColName";
			this.dgvColInfoTextOutPutColName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.dgvColInfoTextOutPutColName.Width = 120;
			// 
			// dgvColInfoTextInputColName
			// 
			this.dgvColInfoTextInputColName.HeaderText = "入力列名";
			this.dgvColInfoTextInputColName.Name = "dgvColInfoTextInputColName";
			this.dgvColInfoTextInputColName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.dgvColInfoTextInputColName.Width = 160;
			// 
			// dgvColInfoCheckTellSitei
			// 
			this.dgvColInfoCheckTellSitei.HeaderText = "電話番号列";
			this.dgvColInfoCheckTellSitei.Name = "dgvColInfoCheckTellSitei";
			this.dgvColInfoCheckTellSitei.Width = 60;
			// 
			// dgvColInfoCheckPostCodeSitei
			// 
			this.dgvColInfoCheckPostCodeSitei.HeaderText = "郵便番号列";
			this.dgvColInfoCheckPostCodeSitei.Name = "dgvColInfoCheckPostCodeSitei";
			this.dgvColInfoCheckPostCodeSitei.Width = 60;
			// 
			// dgvColInfoCheckAddressSitei
			// 
			this.dgvColInfoCheckAddressSitei.HeaderText = "住所列";
			this.dgvColInfoCheckAddressSitei.Name = "dgvColInfoCheckAddressSitei";
			this.dgvColInfoCheckAddressSitei.Width = 60;
			// 
			// dgvColInfoCheckCompanyNameSitei
			// 
			this.dgvColInfoCheckCompanyNameSitei.HeaderText = "企業名列";
			this.dgvColInfoCheckCompanyNameSitei.Name = "dgvColInfoCheckCompanyNameSitei";
			this.dgvColInfoCheckCompanyNameSitei.Width = 60;
			// 
			// dgvColInfoCheckCount
			// 
			this.dgvColInfoCheckCount.HeaderText = "件数";
			this.dgvColInfoCheckCount.Name = "dgvColInfoCheckCount";
			this.dgvColInfoCheckCount.Width = 60;
			// 
			// dgvColInfoCheckPrefCode
			// 
			this.dgvColInfoCheckPrefCode.HeaderText = "都道府県コード";
			this.dgvColInfoCheckPrefCode.Name = "dgvColInfoCheckPrefCode";
			this.dgvColInfoCheckPrefCode.Width = 60;
			// 
			// dgvColInfoCheckPrefNameOnly
			// 
			this.dgvColInfoCheckPrefNameOnly.HeaderText = "都道府県名";
			this.dgvColInfoCheckPrefNameOnly.Name = "dgvColInfoCheckPrefNameOnly";
			this.dgvColInfoCheckPrefNameOnly.Width = 60;
			// 
			// dgvColInfoCheckPrefNameAll
			// 
			this.dgvColInfoCheckPrefNameAll.HeaderText = "都道府県付き住所";
			this.dgvColInfoCheckPrefNameAll.Name = "dgvColInfoCheckPrefNameAll";
			this.dgvColInfoCheckPrefNameAll.Width = 60;
			// 
			// dgvColInfoCheckPostCode
			// 
			this.dgvColInfoCheckPostCode.HeaderText = "郵便番号付与";
			this.dgvColInfoCheckPostCode.Name = "dgvColInfoCheckPostCode";
			this.dgvColInfoCheckPostCode.Width = 60;
			// 
			// dgvColInfoCheckAddrSplit1
			// 
			this.dgvColInfoCheckAddrSplit1.HeaderText = "住所分割（市区町村まで）";
			this.dgvColInfoCheckAddrSplit1.Name = "dgvColInfoCheckAddrSplit1";
			this.dgvColInfoCheckAddrSplit1.Width = 70;
			// 
			// dgvColInfoCheckAddrSplit2
			// 
			this.dgvColInfoCheckAddrSplit2.HeaderText = "住所分割（町域）";
			this.dgvColInfoCheckAddrSplit2.Name = "dgvColInfoCheckAddrSplit2";
			this.dgvColInfoCheckAddrSplit2.Width = 60;
			// 
			// dgvColInfoCheckAddrSplit3
			// 
			this.dgvColInfoCheckAddrSplit3.HeaderText = "住所分割（番地）";
			this.dgvColInfoCheckAddrSplit3.Name = "dgvColInfoCheckAddrSplit3";
			this.dgvColInfoCheckAddrSplit3.Width = 60;
			// 
			// dgvColInfoCheckAddress
			// 
			this.dgvColInfoCheckAddress.HeaderText = "住所付与";
			this.dgvColInfoCheckAddress.Name = "dgvColInfoCheckAddress";
			this.dgvColInfoCheckAddress.Width = 60;
			// 
			// dgvColInfoCheckFileName
			// 
			this.dgvColInfoCheckFileName.HeaderText = "ファイル名";
			this.dgvColInfoCheckFileName.Name = "dgvColInfoCheckFileName";
			this.dgvColInfoCheckFileName.Width = 60;
			// 
			// dgvColInfoCheckGaiji
			// 
			this.dgvColInfoCheckGaiji.HeaderText = "外字";
			this.dgvColInfoCheckGaiji.Name = "dgvColInfoCheckGaiji";
			this.dgvColInfoCheckGaiji.Width = 60;
			// 
			// dgvColInfoCheckBarcode
			// 
			this.dgvColInfoCheckBarcode.HeaderText = "バーコード";
			this.dgvColInfoCheckBarcode.Name = "dgvColInfoCheckBarcode";
			this.dgvColInfoCheckBarcode.Width = 60;
			// 
			// dgvColInfoButtonDelete
			// 
			this.dgvColInfoButtonDelete.HeaderText = "削除";
			this.dgvColInfoButtonDelete.Name = "dgvColInfoButtonDelete";
			this.dgvColInfoButtonDelete.Text = "削除";
			this.dgvColInfoButtonDelete.UseColumnTextForButtonValue = true;
			this.dgvColInfoButtonDelete.Width = 50;
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.panelTab3Dock);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(812, 526);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "3.オプション";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// panelTab3Dock
			// 
			this.panelTab3Dock.AutoScroll = true;
			this.panelTab3Dock.AutoScrollMargin = new System.Drawing.Size(0, 8);
			this.panelTab3Dock.Controls.Add(this.checkTab3Pre);
			this.panelTab3Dock.Controls.Add(this.buttonTab3PreAdd);
			this.panelTab3Dock.Controls.Add(this.dgvTab3Pre);
			this.panelTab3Dock.Controls.Add(this.labelTab3Line01);
			this.panelTab3Dock.Controls.Add(this.checkTab3DelKuhakuGyo);
			this.panelTab3Dock.Controls.Add(this.labelTab3Line02);
			this.panelTab3Dock.Controls.Add(this.checkTab3SplitTel);
			this.panelTab3Dock.Controls.Add(this.panelTab3SplitTel);
			this.panelTab3Dock.Controls.Add(this.labelTab3Line03);
			this.panelTab3Dock.Controls.Add(this.checkTab3Replace);
			this.panelTab3Dock.Controls.Add(this.buttonTab3ReplaceAdd);
			this.panelTab3Dock.Controls.Add(this.dgvTab3Replace);
			this.panelTab3Dock.Controls.Add(this.labelTab3Line04);
			this.panelTab3Dock.Controls.Add(this.checkTab3Kotei);
			this.panelTab3Dock.Controls.Add(this.buttonTab3KoteiAdd);
			this.panelTab3Dock.Controls.Add(this.dgvTab3Kotei);
			this.panelTab3Dock.Controls.Add(this.labelTab3Line05);
			this.panelTab3Dock.Controls.Add(this.checkTab3Company);
			this.panelTab3Dock.Controls.Add(this.panelTab3Company);
			this.panelTab3Dock.Controls.Add(this.labelTab3Line06);
			this.panelTab3Dock.Controls.Add(this.checkTab3Address);
			this.panelTab3Dock.Controls.Add(this.panelTab3Address);
			this.panelTab3Dock.Controls.Add(this.labelTab3Line07);
			this.panelTab3Dock.Controls.Add(this.checkTab3Dupl);
			this.panelTab3Dock.Controls.Add(this.buttonTab3DuplAdd);
			this.panelTab3Dock.Controls.Add(this.dgvTab3Dupl);
			this.panelTab3Dock.Controls.Add(this.labelTab3Line08);
			this.panelTab3Dock.Controls.Add(this.checkTab3Count);
			this.panelTab3Dock.Controls.Add(this.buttonTab3CountAdd);
			this.panelTab3Dock.Controls.Add(this.labelTab3Count);
			this.panelTab3Dock.Controls.Add(this.dgvTab3Count);
			this.panelTab3Dock.Controls.Add(this.labelTab3CountFileTo);
			this.panelTab3Dock.Controls.Add(this.textBoxTab3CountFileTo);
			this.panelTab3Dock.Controls.Add(this.buttonTab3CountFileTo);
			this.panelTab3Dock.Controls.Add(this.labelTab3Line09);
			this.panelTab3Dock.Controls.Add(this.checkTab3Filter);
			this.panelTab3Dock.Controls.Add(this.buttonTab3FilterAdd);
			this.panelTab3Dock.Controls.Add(this.panelTab3Filter);
			this.panelTab3Dock.Controls.Add(this.dgvTab3Filter);
			this.panelTab3Dock.Controls.Add(this.labelTab3Line10);
			this.panelTab3Dock.Controls.Add(this.checkTab3Sort);
			this.panelTab3Dock.Controls.Add(this.buttonTab3Sort);
			this.panelTab3Dock.Controls.Add(this.dgvTab3Sort);
			this.panelTab3Dock.Controls.Add(this.labelTab3Line11);
			this.panelTab3Dock.Controls.Add(this.checkTab3Cross);
			this.panelTab3Dock.Controls.Add(this.labelTab3CrossRow);
			this.panelTab3Dock.Controls.Add(this.comboTab3CrossRow);
			this.panelTab3Dock.Controls.Add(this.labelTab3CrossColumn);
			this.panelTab3Dock.Controls.Add(this.comboTab3CrossColumn);
			this.panelTab3Dock.Controls.Add(this.labelTab3CrossCalc);
			this.panelTab3Dock.Controls.Add(this.comboTab3CrossCalc);
			this.panelTab3Dock.Controls.Add(this.labelTab3CrossFileTo);
			this.panelTab3Dock.Controls.Add(this.textBoxTab3CrossFileTo);
			this.panelTab3Dock.Controls.Add(this.buttonTab3CrossFileTo);
			this.panelTab3Dock.Controls.Add(this.labelTab3Line12);
			this.panelTab3Dock.Controls.Add(this.labelTab3DbEngine);
			this.panelTab3Dock.Controls.Add(this.panelTab3DbEngine);
			this.panelTab3Dock.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelTab3Dock.Location = new System.Drawing.Point(0, 0);
			this.panelTab3Dock.Name = "panelTab3Dock";
			this.panelTab3Dock.Size = new System.Drawing.Size(812, 526);
			this.panelTab3Dock.TabIndex = 0;
			// 
			// checkTab3Pre
			// 
			this.checkTab3Pre.AutoSize = true;
			this.checkTab3Pre.Location = new System.Drawing.Point(6, 8);
			this.checkTab3Pre.Name = "checkTab3Pre";
			this.checkTab3Pre.Size = new System.Drawing.Size(54, 16);
			this.checkTab3Pre.TabIndex = 0;
			this.checkTab3Pre.Text = "前処理";
			this.checkTab3Pre.UseVisualStyleBackColor = true;
			this.checkTab3Pre.CheckedChanged += new System.EventHandler(this.checkTab3Pre_CheckedChanged);
			// 
			// buttonTab3PreAdd
			// 
			this.buttonTab3PreAdd.Enabled = false;
			this.buttonTab3PreAdd.Location = new System.Drawing.Point(716, 4);
			this.buttonTab3PreAdd.Name = "buttonTab3PreAdd";
			this.buttonTab3PreAdd.Size = new System.Drawing.Size(75, 23);
			this.buttonTab3PreAdd.TabIndex = 1;
			this.buttonTab3PreAdd.Text = "追加";
			this.buttonTab3PreAdd.UseVisualStyleBackColor = true;
			this.buttonTab3PreAdd.Click += new System.EventHandler(this.buttonTab3PreAdd_Click);
			// 
			// dgvTab3Pre
			// 
			this.dgvTab3Pre.AllowUserToAddRows = false;
			this.dgvTab3Pre.AllowUserToDeleteRows = false;
			this.dgvTab3Pre.AllowUserToResizeRows = false;
			this.dgvTab3Pre.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvTab3Pre.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvPreComboOutputColName,
            this.dgvPreCheckSpaceDelete,
            this.dgvPreCheckTabDelete,
            this.dgvPreComboHankakuZenkaku,
            this.dgvPreCheckUrlEncode,
            this.dgvPreButtonDelete});
			this.dgvTab3Pre.Enabled = false;
			this.dgvTab3Pre.Location = new System.Drawing.Point(28, 34);
			this.dgvTab3Pre.Name = "dgvTab3Pre";
			this.dgvTab3Pre.RowHeadersVisible = false;
			this.dgvTab3Pre.RowTemplate.Height = 21;
			this.dgvTab3Pre.Size = new System.Drawing.Size(763, 250);
			this.dgvTab3Pre.TabIndex = 2;
			this.dgvTab3Pre.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ExecuteGridClick);
			this.dgvTab3Pre.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgv_CellFormatting);
			this.dgvTab3Pre.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellValueChanged);
			this.dgvTab3Pre.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgv_DataError);
			this.dgvTab3Pre.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgv_EditingControlShowing);
			// 
			// dgvPreComboOutputColName
			// 
			this.dgvPreComboOutputColName.HeaderText = "出力列名";
			this.dgvPreComboOutputColName.Name = "dgvPreComboOutputColName";
			this.dgvPreComboOutputColName.Width = 200;
			// 
			// dgvPreCheckSpaceDelete
			// 
			this.dgvPreCheckSpaceDelete.HeaderText = "スペース削除";
			this.dgvPreCheckSpaceDelete.Name = "dgvPreCheckSpaceDelete";
			this.dgvPreCheckSpaceDelete.Width = 90;
			// 
			// dgvPreCheckTabDelete
			// 
			this.dgvPreCheckTabDelete.HeaderText = "TAB削除";
			this.dgvPreCheckTabDelete.Name = "dgvPreCheckTabDelete";
			this.dgvPreCheckTabDelete.Width = 90;
			// 
			// dgvPreComboHankakuZenkaku
			// 
			this.dgvPreComboHankakuZenkaku.HeaderText = "全角／半角";
			this.dgvPreComboHankakuZenkaku.Name = "dgvPreComboHankakuZenkaku";
			this.dgvPreComboHankakuZenkaku.Width = 100;
			// 
			// dgvPreCheckUrlEncode
			// 
			this.dgvPreCheckUrlEncode.HeaderText = "URLエンコード";
			this.dgvPreCheckUrlEncode.Name = "dgvPreCheckUrlEncode";
			this.dgvPreCheckUrlEncode.Width = 100;
			// 
			// dgvPreButtonDelete
			// 
			this.dgvPreButtonDelete.HeaderText = "削除";
			this.dgvPreButtonDelete.Name = "dgvPreButtonDelete";
			this.dgvPreButtonDelete.Text = "削除";
			this.dgvPreButtonDelete.UseColumnTextForButtonValue = true;
			this.dgvPreButtonDelete.Width = 50;
			// 
			// labelTab3Line01
			// 
			this.labelTab3Line01.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelTab3Line01.Location = new System.Drawing.Point(6, 294);
			this.labelTab3Line01.Name = "labelTab3Line01";
			this.labelTab3Line01.Size = new System.Drawing.Size(785, 2);
			this.labelTab3Line01.TabIndex = 3;
			// 
			// checkTab3DelKuhakuGyo
			// 
			this.checkTab3DelKuhakuGyo.AutoSize = true;
			this.checkTab3DelKuhakuGyo.Location = new System.Drawing.Point(6, 304);
			this.checkTab3DelKuhakuGyo.Name = "checkTab3DelKuhakuGyo";
			this.checkTab3DelKuhakuGyo.Size = new System.Drawing.Size(126, 16);
			this.checkTab3DelKuhakuGyo.TabIndex = 4;
			this.checkTab3DelKuhakuGyo.Text = "不要な空白行を削除";
			this.checkTab3DelKuhakuGyo.UseVisualStyleBackColor = true;
			// 
			// labelTab3Line02
			// 
			this.labelTab3Line02.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelTab3Line02.Location = new System.Drawing.Point(6, 332);
			this.labelTab3Line02.Name = "labelTab3Line02";
			this.labelTab3Line02.Size = new System.Drawing.Size(785, 2);
			this.labelTab3Line02.TabIndex = 5;
			// 
			// checkTab3SplitTel
			// 
			this.checkTab3SplitTel.AutoSize = true;
			this.checkTab3SplitTel.Location = new System.Drawing.Point(6, 342);
			this.checkTab3SplitTel.Name = "checkTab3SplitTel";
			this.checkTab3SplitTel.Size = new System.Drawing.Size(90, 16);
			this.checkTab3SplitTel.TabIndex = 6;
			this.checkTab3SplitTel.Text = "電話番号分割";
			this.checkTab3SplitTel.UseVisualStyleBackColor = true;
			this.checkTab3SplitTel.CheckedChanged += new System.EventHandler(this.checkTab3SplitTel_CheckedChanged);
			// 
			// panelTab3SplitTel
			// 
			this.panelTab3SplitTel.Controls.Add(this.radioTab3SplitTelHaihun);
			this.panelTab3SplitTel.Controls.Add(this.radioTab3SplitTelKakko);
			this.panelTab3SplitTel.Enabled = false;
			this.panelTab3SplitTel.Location = new System.Drawing.Point(28, 366);
			this.panelTab3SplitTel.Name = "panelTab3SplitTel";
			this.panelTab3SplitTel.Size = new System.Drawing.Size(560, 22);
			this.panelTab3SplitTel.TabIndex = 9;
			// 
			// radioTab3SplitTelHaihun
			// 
			this.radioTab3SplitTelHaihun.AutoSize = true;
			this.radioTab3SplitTelHaihun.Checked = true;
			this.radioTab3SplitTelHaihun.Location = new System.Drawing.Point(0, 3);
			this.radioTab3SplitTelHaihun.Name = "radioTab3SplitTelHaihun";
			this.radioTab3SplitTelHaihun.Size = new System.Drawing.Size(198, 16);
			this.radioTab3SplitTelHaihun.TabIndex = 7;
			this.radioTab3SplitTelHaihun.TabStop = true;
			this.radioTab3SplitTelHaihun.Text = "ハイフン区切り（03-1234-5678）";
			this.radioTab3SplitTelHaihun.UseVisualStyleBackColor = true;
			// 
			// radioTab3SplitTelKakko
			// 
			this.radioTab3SplitTelKakko.AutoSize = true;
			this.radioTab3SplitTelKakko.Location = new System.Drawing.Point(240, 3);
			this.radioTab3SplitTelKakko.Name = "radioTab3SplitTelKakko";
			this.radioTab3SplitTelKakko.Size = new System.Drawing.Size(186, 16);
			this.radioTab3SplitTelKakko.TabIndex = 8;
			this.radioTab3SplitTelKakko.Text = "かっこ区切り（03(1234)5678）";
			this.radioTab3SplitTelKakko.UseVisualStyleBackColor = true;
			// 
			// labelTab3Line03
			// 
			this.labelTab3Line03.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelTab3Line03.Location = new System.Drawing.Point(6, 394);
			this.labelTab3Line03.Name = "labelTab3Line03";
			this.labelTab3Line03.Size = new System.Drawing.Size(785, 2);
			this.labelTab3Line03.TabIndex = 10;
			// 
			// checkTab3Replace
			// 
			this.checkTab3Replace.AutoSize = true;
			this.checkTab3Replace.Location = new System.Drawing.Point(6, 404);
			this.checkTab3Replace.Name = "checkTab3Replace";
			this.checkTab3Replace.Size = new System.Drawing.Size(78, 16);
			this.checkTab3Replace.TabIndex = 11;
			this.checkTab3Replace.Text = "文字列置換";
			this.checkTab3Replace.UseVisualStyleBackColor = true;
			this.checkTab3Replace.CheckedChanged += new System.EventHandler(this.checkTab3Replace_CheckedChanged);
			// 
			// buttonTab3ReplaceAdd
			// 
			this.buttonTab3ReplaceAdd.Enabled = false;
			this.buttonTab3ReplaceAdd.Location = new System.Drawing.Point(716, 400);
			this.buttonTab3ReplaceAdd.Name = "buttonTab3ReplaceAdd";
			this.buttonTab3ReplaceAdd.Size = new System.Drawing.Size(75, 23);
			this.buttonTab3ReplaceAdd.TabIndex = 12;
			this.buttonTab3ReplaceAdd.Text = "追加";
			this.buttonTab3ReplaceAdd.UseVisualStyleBackColor = true;
			this.buttonTab3ReplaceAdd.Click += new System.EventHandler(this.buttonTab3ReplaceAdd_Click);
			// 
			// dgvTab3Replace
			// 
			this.dgvTab3Replace.AllowUserToAddRows = false;
			this.dgvTab3Replace.AllowUserToDeleteRows = false;
			this.dgvTab3Replace.AllowUserToResizeRows = false;
			this.dgvTab3Replace.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvTab3Replace.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvReplaceComboOutputColName,
            this.dgvReplaceTextFrom,
            this.dgvReplaceTextTo,
            this.dgvReplaceCheckReg,
            this.dgvReplaceButtonDelete});
			this.dgvTab3Replace.Enabled = false;
			this.dgvTab3Replace.Location = new System.Drawing.Point(28, 430);
			this.dgvTab3Replace.Name = "dgvTab3Replace";
			this.dgvTab3Replace.RowHeadersVisible = false;
			this.dgvTab3Replace.RowTemplate.Height = 21;
			this.dgvTab3Replace.Size = new System.Drawing.Size(763, 250);
			this.dgvTab3Replace.TabIndex = 13;
			this.dgvTab3Replace.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ExecuteGridClick);
			this.dgvTab3Replace.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgv_DataError);
			this.dgvTab3Replace.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgv_EditingControlShowing);
			// 
			// dgvReplaceComboOutputColName
			// 
			this.dgvReplaceComboOutputColName.HeaderText = "出力列名";
			this.dgvReplaceComboOutputColName.Name = "dgvReplaceComboOutputColName";
			this.dgvReplaceComboOutputColName.Width = 200;
			// 
			// dgvReplaceTextFrom
			// 
			this.dgvReplaceTextFrom.HeaderText = "置換前";
			this.dgvReplaceTextFrom.Name = "dgvReplaceTextFrom";
			this.dgvReplaceTextFrom.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.dgvReplaceTextFrom.Width = 180;
			// 
			// dgvReplaceTextTo
			// 
			this.dgvReplaceTextTo.HeaderText = "置換後";
			this.dgvReplaceTextTo.Name = "dgvReplaceTextTo";
			this.dgvReplaceTextTo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.dgvReplaceTextTo.Width = 180;
			// 
			// dgvReplaceCheckReg
			// 
			this.dgvReplaceCheckReg.HeaderText = "正規表現";
			this.dgvReplaceCheckReg.Name = "dgvReplaceCheckReg";
			this.dgvReplaceCheckReg.Width = 70;
			// 
			// dgvReplaceButtonDelete
			// 
			this.dgvReplaceButtonDelete.HeaderText = "削除";
			this.dgvReplaceButtonDelete.Name = "dgvReplaceButtonDelete";
			this.dgvReplaceButtonDelete.Text = "削除";
			this.dgvReplaceButtonDelete.UseColumnTextForButtonValue = true;
			this.dgvReplaceButtonDelete.Width = 50;
			// 
			// labelTab3Line04
			// 
			this.labelTab3Line04.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelTab3Line04.Location = new System.Drawing.Point(6, 690);
			this.labelTab3Line04.Name = "labelTab3Line04";
			this.labelTab3Line04.Size = new System.Drawing.Size(785, 2);
			this.labelTab3Line04.TabIndex = 14;
			// 
			// checkTab3Kotei
			// 
			this.checkTab3Kotei.AutoSize = true;
			this.checkTab3Kotei.Location = new System.Drawing.Point(6, 700);
			this.checkTab3Kotei.Name = "checkTab3Kotei";
			this.checkTab3Kotei.Size = new System.Drawing.Size(78, 16);
			this.checkTab3Kotei.TabIndex = 15;
			this.checkTab3Kotei.Text = "文字列固定";
			this.checkTab3Kotei.UseVisualStyleBackColor = true;
			this.checkTab3Kotei.CheckedChanged += new System.EventHandler(this.checkTab3Kotei_CheckedChanged);
			// 
			// buttonTab3KoteiAdd
			// 
			this.buttonTab3KoteiAdd.Enabled = false;
			this.buttonTab3KoteiAdd.Location = new System.Drawing.Point(716, 696);
			this.buttonTab3KoteiAdd.Name = "buttonTab3KoteiAdd";
			this.buttonTab3KoteiAdd.Size = new System.Drawing.Size(75, 23);
			this.buttonTab3KoteiAdd.TabIndex = 16;
			this.buttonTab3KoteiAdd.Text = "追加";
			this.buttonTab3KoteiAdd.UseVisualStyleBackColor = true;
			this.buttonTab3KoteiAdd.Click += new System.EventHandler(this.buttonTab3KoteiAdd_Click);
			// 
			// dgvTab3Kotei
			// 
			this.dgvTab3Kotei.AllowUserToAddRows = false;
			this.dgvTab3Kotei.AllowUserToDeleteRows = false;
			this.dgvTab3Kotei.AllowUserToResizeRows = false;
			this.dgvTab3Kotei.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvTab3Kotei.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvKoteiComboOutputColName,
            this.dgvKoteiText,
            this.dgvKoteiComboBasyo,
            this.dgvKoteiButtonDelete});
			this.dgvTab3Kotei.Enabled = false;
			this.dgvTab3Kotei.Location = new System.Drawing.Point(28, 726);
			this.dgvTab3Kotei.Name = "dgvTab3Kotei";
			this.dgvTab3Kotei.RowHeadersVisible = false;
			this.dgvTab3Kotei.RowTemplate.Height = 21;
			this.dgvTab3Kotei.Size = new System.Drawing.Size(763, 250);
			this.dgvTab3Kotei.TabIndex = 17;
			this.dgvTab3Kotei.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTab3Kotei_CellClick);
			this.dgvTab3Kotei.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgv_CellFormatting);
			this.dgvTab3Kotei.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellValueChanged);
			this.dgvTab3Kotei.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgv_DataError);
			this.dgvTab3Kotei.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgv_EditingControlShowing);
			// 
			// dgvKoteiComboOutputColName
			// 
			this.dgvKoteiComboOutputColName.HeaderText = "出力列名";
			this.dgvKoteiComboOutputColName.Name = "dgvKoteiComboOutputColName";
			this.dgvKoteiComboOutputColName.Width = 200;
			// 
			// dgvKoteiText
			// 
			this.dgvKoteiText.HeaderText = "固定文字列";
			this.dgvKoteiText.Name = "dgvKoteiText";
			this.dgvKoteiText.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.dgvKoteiText.Width = 200;
			// 
			// dgvKoteiComboBasyo
			// 
			this.dgvKoteiComboBasyo.HeaderText = "付与場所";
			this.dgvKoteiComboBasyo.Name = "dgvKoteiComboBasyo";
			this.dgvKoteiComboBasyo.Width = 80;
			// 
			// dgvKoteiButtonDelete
			// 
			this.dgvKoteiButtonDelete.HeaderText = "削除";
			this.dgvKoteiButtonDelete.Name = "dgvKoteiButtonDelete";
			this.dgvKoteiButtonDelete.Text = "削除";
			this.dgvKoteiButtonDelete.UseColumnTextForButtonValue = true;
			this.dgvKoteiButtonDelete.Width = 50;
			// 
			// labelTab3Line05
			// 
			this.labelTab3Line05.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelTab3Line05.Location = new System.Drawing.Point(6, 986);
			this.labelTab3Line05.Name = "labelTab3Line05";
			this.labelTab3Line05.Size = new System.Drawing.Size(785, 2);
			this.labelTab3Line05.TabIndex = 18;
			// 
			// checkTab3Company
			// 
			this.checkTab3Company.AutoSize = true;
			this.checkTab3Company.Location = new System.Drawing.Point(6, 996);
			this.checkTab3Company.Name = "checkTab3Company";
			this.checkTab3Company.Size = new System.Drawing.Size(90, 16);
			this.checkTab3Company.TabIndex = 19;
			this.checkTab3Company.Text = "企業表記統一";
			this.checkTab3Company.UseVisualStyleBackColor = true;
			this.checkTab3Company.CheckedChanged += new System.EventHandler(this.checkTab3Company_CheckedChanged);
			// 
			// panelTab3Company
			// 
			this.panelTab3Company.Controls.Add(this.radioTab3CompanyFull);
			this.panelTab3Company.Controls.Add(this.radioTab3CompanyKakko);
			this.panelTab3Company.Controls.Add(this.radioTab3CompanyRyaku);
			this.panelTab3Company.Enabled = false;
			this.panelTab3Company.Location = new System.Drawing.Point(28, 1020);
			this.panelTab3Company.Name = "panelTab3Company";
			this.panelTab3Company.Size = new System.Drawing.Size(560, 22);
			this.panelTab3Company.TabIndex = 23;
			// 
			// radioTab3CompanyFull
			// 
			this.radioTab3CompanyFull.AutoSize = true;
			this.radioTab3CompanyFull.Checked = true;
			this.radioTab3CompanyFull.Location = new System.Drawing.Point(0, 3);
			this.radioTab3CompanyFull.Name = "radioTab3CompanyFull";
			this.radioTab3CompanyFull.Size = new System.Drawing.Size(66, 16);
			this.radioTab3CompanyFull.TabIndex = 20;
			this.radioTab3CompanyFull.TabStop = true;
			this.radioTab3CompanyFull.Text = "株式会社";
			this.radioTab3CompanyFull.UseVisualStyleBackColor = true;
			// 
			// radioTab3CompanyKakko
			// 
			this.radioTab3CompanyKakko.AutoSize = true;
			this.radioTab3CompanyKakko.Location = new System.Drawing.Point(120, 3);
			this.radioTab3CompanyKakko.Name = "radioTab3CompanyKakko";
			this.radioTab3CompanyKakko.Size = new System.Drawing.Size(42, 16);
			this.radioTab3CompanyKakko.TabIndex = 21;
			this.radioTab3CompanyKakko.Text = "(株)";
			this.radioTab3CompanyKakko.UseVisualStyleBackColor = true;
			// 
			// radioTab3CompanyRyaku
			// 
			this.radioTab3CompanyRyaku.AutoSize = true;
			this.radioTab3CompanyRyaku.Location = new System.Drawing.Point(240, 3);
			this.radioTab3CompanyRyaku.Name = "radioTab3CompanyRyaku";
			this.radioTab3CompanyRyaku.Size = new System.Drawing.Size(30, 16);
			this.radioTab3CompanyRyaku.TabIndex = 22;
			this.radioTab3CompanyRyaku.Text = "㈱";
			this.radioTab3CompanyRyaku.UseVisualStyleBackColor = true;
			// 
			// labelTab3Line06
			// 
			this.labelTab3Line06.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelTab3Line06.Location = new System.Drawing.Point(6, 1048);
			this.labelTab3Line06.Name = "labelTab3Line06";
			this.labelTab3Line06.Size = new System.Drawing.Size(785, 2);
			this.labelTab3Line06.TabIndex = 24;
			// 
			// checkTab3Address
			// 
			this.checkTab3Address.AutoSize = true;
			this.checkTab3Address.Location = new System.Drawing.Point(6, 1058);
			this.checkTab3Address.Name = "checkTab3Address";
			this.checkTab3Address.Size = new System.Drawing.Size(90, 16);
			this.checkTab3Address.TabIndex = 25;
			this.checkTab3Address.Text = "住所表記統一";
			this.checkTab3Address.UseVisualStyleBackColor = true;
			this.checkTab3Address.CheckedChanged += new System.EventHandler(this.checkTab3Address_CheckedChanged);
			// 
			// panelTab3Address
			// 
			this.panelTab3Address.Controls.Add(this.radioTab3AddressFull);
			this.panelTab3Address.Controls.Add(this.radioTab3AddressHyphen);
			this.panelTab3Address.Enabled = false;
			this.panelTab3Address.Location = new System.Drawing.Point(28, 1082);
			this.panelTab3Address.Name = "panelTab3Address";
			this.panelTab3Address.Size = new System.Drawing.Size(560, 22);
			this.panelTab3Address.TabIndex = 28;
			// 
			// radioTab3AddressFull
			// 
			this.radioTab3AddressFull.AutoSize = true;
			this.radioTab3AddressFull.Checked = true;
			this.radioTab3AddressFull.Location = new System.Drawing.Point(0, 3);
			this.radioTab3AddressFull.Name = "radioTab3AddressFull";
			this.radioTab3AddressFull.Size = new System.Drawing.Size(102, 16);
			this.radioTab3AddressFull.TabIndex = 26;
			this.radioTab3AddressFull.TabStop = true;
			this.radioTab3AddressFull.Text = "丁目・番地・号";
			this.radioTab3AddressFull.UseVisualStyleBackColor = true;
			// 
			// radioTab3AddressHyphen
			// 
			this.radioTab3AddressHyphen.AutoSize = true;
			this.radioTab3AddressHyphen.Location = new System.Drawing.Point(160, 3);
			this.radioTab3AddressHyphen.Name = "radioTab3AddressHyphen";
			this.radioTab3AddressHyphen.Size = new System.Drawing.Size(120, 16);
			this.radioTab3AddressHyphen.TabIndex = 27;
			this.radioTab3AddressHyphen.Text = "ハイフン（1-2-3）";
			this.radioTab3AddressHyphen.UseVisualStyleBackColor = true;
			// 
			// labelTab3Line07
			// 
			this.labelTab3Line07.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelTab3Line07.Location = new System.Drawing.Point(6, 1110);
			this.labelTab3Line07.Name = "labelTab3Line07";
			this.labelTab3Line07.Size = new System.Drawing.Size(785, 2);
			this.labelTab3Line07.TabIndex = 29;
			// 
			// checkTab3Dupl
			// 
			this.checkTab3Dupl.AutoSize = true;
			this.checkTab3Dupl.Location = new System.Drawing.Point(6, 1120);
			this.checkTab3Dupl.Name = "checkTab3Dupl";
			this.checkTab3Dupl.Size = new System.Drawing.Size(66, 16);
			this.checkTab3Dupl.TabIndex = 30;
			this.checkTab3Dupl.Text = "重複削除";
			this.checkTab3Dupl.UseVisualStyleBackColor = true;
			this.checkTab3Dupl.CheckedChanged += new System.EventHandler(this.checkTab3Dupl_CheckedChanged);
			// 
			// buttonTab3DuplAdd
			// 
			this.buttonTab3DuplAdd.Enabled = false;
			this.buttonTab3DuplAdd.Location = new System.Drawing.Point(716, 1116);
			this.buttonTab3DuplAdd.Name = "buttonTab3DuplAdd";
			this.buttonTab3DuplAdd.Size = new System.Drawing.Size(75, 23);
			this.buttonTab3DuplAdd.TabIndex = 31;
			this.buttonTab3DuplAdd.Text = "追加";
			this.buttonTab3DuplAdd.UseVisualStyleBackColor = true;
			this.buttonTab3DuplAdd.Click += new System.EventHandler(this.buttonTab3DuplAdd_Click);
			// 
			// dgvTab3Dupl
			// 
			this.dgvTab3Dupl.AllowUserToAddRows = false;
			this.dgvTab3Dupl.AllowUserToDeleteRows = false;
			this.dgvTab3Dupl.AllowUserToResizeRows = false;
			this.dgvTab3Dupl.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvTab3Dupl.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvDuplComboOutputColName,
            this.dgvDuplButtonDelete});
			this.dgvTab3Dupl.Enabled = false;
			this.dgvTab3Dupl.Location = new System.Drawing.Point(28, 1146);
			this.dgvTab3Dupl.Name = "dgvTab3Dupl";
			this.dgvTab3Dupl.RowHeadersVisible = false;
			this.dgvTab3Dupl.RowTemplate.Height = 21;
			this.dgvTab3Dupl.Size = new System.Drawing.Size(763, 250);
			this.dgvTab3Dupl.TabIndex = 32;
			this.dgvTab3Dupl.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ExecuteGridClick);
			this.dgvTab3Dupl.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgv_DataError);
			this.dgvTab3Dupl.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgv_EditingControlShowing);
			// 
			// dgvDuplComboOutputColName
			// 
			this.dgvDuplComboOutputColName.HeaderText = "出力列名";
			this.dgvDuplComboOutputColName.Name = "dgvDuplComboOutputColName";
			this.dgvDuplComboOutputColName.Width = 200;
			// 
			// dgvDuplButtonDelete
			// 
			this.dgvDuplButtonDelete.HeaderText = "削除";
			this.dgvDuplButtonDelete.Name = "dgvDuplButtonDelete";
			this.dgvDuplButtonDelete.Text = "削除";
			this.dgvDuplButtonDelete.UseColumnTextForButtonValue = true;
			this.dgvDuplButtonDelete.Width = 50;
			// 
			// labelTab3Line08
			// 
			this.labelTab3Line08.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelTab3Line08.Location = new System.Drawing.Point(6, 1406);
			this.labelTab3Line08.Name = "labelTab3Line08";
			this.labelTab3Line08.Size = new System.Drawing.Size(785, 2);
			this.labelTab3Line08.TabIndex = 33;
			// 
			// checkTab3Count
			// 
			this.checkTab3Count.AutoSize = true;
			this.checkTab3Count.Location = new System.Drawing.Point(6, 1416);
			this.checkTab3Count.Name = "checkTab3Count";
			this.checkTab3Count.Size = new System.Drawing.Size(42, 16);
			this.checkTab3Count.TabIndex = 34;
			this.checkTab3Count.Text = "件数";
			this.checkTab3Count.UseVisualStyleBackColor = true;
			this.checkTab3Count.CheckedChanged += new System.EventHandler(this.checkTab3Count_CheckedChanged);
			// 
			// buttonTab3CountAdd
			// 
			this.buttonTab3CountAdd.Enabled = false;
			this.buttonTab3CountAdd.Location = new System.Drawing.Point(716, 1412);
			this.buttonTab3CountAdd.Name = "buttonTab3CountAdd";
			this.buttonTab3CountAdd.Size = new System.Drawing.Size(75, 23);
			this.buttonTab3CountAdd.TabIndex = 35;
			this.buttonTab3CountAdd.Text = "追加";
			this.buttonTab3CountAdd.UseVisualStyleBackColor = true;
			this.buttonTab3CountAdd.Click += new System.EventHandler(this.buttonTab3CountAdd_Click);
			// 
			// labelTab3Count
			// 
			this.labelTab3Count.AutoSize = true;
			this.labelTab3Count.Location = new System.Drawing.Point(28, 1442);
			this.labelTab3Count.Name = "labelTab3Count";
			this.labelTab3Count.Size = new System.Drawing.Size(36, 12);
			this.labelTab3Count.TabIndex = 36;
			this.labelTab3Count.Text = "集計列";
			// 
			// dgvTab3Count
			// 
			this.dgvTab3Count.AllowUserToAddRows = false;
			this.dgvTab3Count.AllowUserToDeleteRows = false;
			this.dgvTab3Count.AllowUserToResizeRows = false;
			this.dgvTab3Count.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvTab3Count.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvCountComboOutputColName,
            this.dgvCountButtonDelete});
			this.dgvTab3Count.Enabled = false;
			this.dgvTab3Count.Location = new System.Drawing.Point(28, 1460);
			this.dgvTab3Count.Name = "dgvTab3Count";
			this.dgvTab3Count.RowHeadersVisible = false;
			this.dgvTab3Count.RowTemplate.Height = 21;
			this.dgvTab3Count.Size = new System.Drawing.Size(763, 250);
			this.dgvTab3Count.TabIndex = 37;
			this.dgvTab3Count.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ExecuteGridClick);
			this.dgvTab3Count.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgv_DataError);
			this.dgvTab3Count.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgv_EditingControlShowing);
			// 
			// dgvCountComboOutputColName
			// 
			this.dgvCountComboOutputColName.HeaderText = "出力列名";
			this.dgvCountComboOutputColName.Name = "dgvCountComboOutputColName";
			this.dgvCountComboOutputColName.Width = 200;
			// 
			// dgvCountButtonDelete
			// 
			this.dgvCountButtonDelete.HeaderText = "削除";
			this.dgvCountButtonDelete.Name = "dgvCountButtonDelete";
			this.dgvCountButtonDelete.Text = "削除";
			this.dgvCountButtonDelete.UseColumnTextForButtonValue = true;
			this.dgvCountButtonDelete.Width = 50;
			// 
			// labelTab3CountFileTo
			// 
			this.labelTab3CountFileTo.AutoSize = true;
			this.labelTab3CountFileTo.Location = new System.Drawing.Point(28, 1724);
			this.labelTab3CountFileTo.Name = "labelTab3CountFileTo";
			this.labelTab3CountFileTo.Size = new System.Drawing.Size(72, 12);
			this.labelTab3CountFileTo.TabIndex = 38;
			this.labelTab3CountFileTo.Text = "件数表出力先";
			// 
			// textBoxTab3CountFileTo
			// 
			this.textBoxTab3CountFileTo.Enabled = false;
			this.textBoxTab3CountFileTo.Location = new System.Drawing.Point(120, 1720);
			this.textBoxTab3CountFileTo.Name = "textBoxTab3CountFileTo";
			this.textBoxTab3CountFileTo.Size = new System.Drawing.Size(591, 19);
			this.textBoxTab3CountFileTo.TabIndex = 39;
			// 
			// buttonTab3CountFileTo
			// 
			this.buttonTab3CountFileTo.Enabled = false;
			this.buttonTab3CountFileTo.Location = new System.Drawing.Point(716, 1718);
			this.buttonTab3CountFileTo.Name = "buttonTab3CountFileTo";
			this.buttonTab3CountFileTo.Size = new System.Drawing.Size(75, 23);
			this.buttonTab3CountFileTo.TabIndex = 40;
			this.buttonTab3CountFileTo.Text = "参照...";
			this.buttonTab3CountFileTo.UseVisualStyleBackColor = true;
			this.buttonTab3CountFileTo.Click += new System.EventHandler(this.buttonTab3CountFileTo_Click);
			// 
			// labelTab3Line09
			// 
			this.labelTab3Line09.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelTab3Line09.Location = new System.Drawing.Point(6, 1750);
			this.labelTab3Line09.Name = "labelTab3Line09";
			this.labelTab3Line09.Size = new System.Drawing.Size(785, 2);
			this.labelTab3Line09.TabIndex = 41;
			// 
			// checkTab3Filter
			// 
			this.checkTab3Filter.AutoSize = true;
			this.checkTab3Filter.Location = new System.Drawing.Point(6, 1760);
			this.checkTab3Filter.Name = "checkTab3Filter";
			this.checkTab3Filter.Size = new System.Drawing.Size(54, 16);
			this.checkTab3Filter.TabIndex = 42;
			this.checkTab3Filter.Text = "絞込み";
			this.checkTab3Filter.UseVisualStyleBackColor = true;
			this.checkTab3Filter.CheckedChanged += new System.EventHandler(this.checkTab3Filter_CheckedChanged);
			// 
			// buttonTab3FilterAdd
			// 
			this.buttonTab3FilterAdd.Enabled = false;
			this.buttonTab3FilterAdd.Location = new System.Drawing.Point(716, 1756);
			this.buttonTab3FilterAdd.Name = "buttonTab3FilterAdd";
			this.buttonTab3FilterAdd.Size = new System.Drawing.Size(75, 23);
			this.buttonTab3FilterAdd.TabIndex = 43;
			this.buttonTab3FilterAdd.Text = "追加";
			this.buttonTab3FilterAdd.UseVisualStyleBackColor = true;
			this.buttonTab3FilterAdd.Click += new System.EventHandler(this.buttonTab3FilterAdd_Click);
			// 
			// panelTab3Filter
			// 
			this.panelTab3Filter.Controls.Add(this.radioTab3FilterCobineAnd);
			this.panelTab3Filter.Controls.Add(this.radioTab3FilterCobineOr);
			this.panelTab3Filter.Enabled = false;
			this.panelTab3Filter.Location = new System.Drawing.Point(28, 1784);
			this.panelTab3Filter.Name = "panelTab3Filter";
			this.panelTab3Filter.Size = new System.Drawing.Size(560, 22);
			this.panelTab3Filter.TabIndex = 46;
			// 
			// radioTab3FilterCobineAnd
			// 
			this.radioTab3FilterCobineAnd.AutoSize = true;
			this.radioTab3FilterCobineAnd.Checked = true;
			this.radioTab3FilterCobineAnd.Location = new System.Drawing.Point(0, 3);
			this.radioTab3FilterCobineAnd.Name = "radioTab3FilterCobineAnd";
			this.radioTab3FilterCobineAnd.Size = new System.Drawing.Size(168, 16);
			this.radioTab3FilterCobineAnd.TabIndex = 44;
			this.radioTab3FilterCobineAnd.TabStop = true;
			this.radioTab3FilterCobineAnd.Text = "すべての条件に一致（AND）";
			this.radioTab3FilterCobineAnd.UseVisualStyleBackColor = true;
			// 
			// radioTab3FilterCobineOr
			// 
			this.radioTab3FilterCobineOr.AutoSize = true;
			this.radioTab3FilterCobineOr.Location = new System.Drawing.Point(240, 3);
			this.radioTab3FilterCobineOr.Name = "radioTab3FilterCobineOr";
			this.radioTab3FilterCobineOr.Size = new System.Drawing.Size(174, 16);
			this.radioTab3FilterCobineOr.TabIndex = 45;
			this.radioTab3FilterCobineOr.Text = "いずれかの条件に一致（OR）";
			this.radioTab3FilterCobineOr.UseVisualStyleBackColor = true;
			// 
			// dgvTab3Filter
			// 
			this.dgvTab3Filter.AllowUserToAddRows = false;
			this.dgvTab3Filter.AllowUserToDeleteRows = false;
			this.dgvTab3Filter.AllowUserToResizeRows = false;
			this.dgvTab3Filter.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvTab3Filter.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvFilterComboOutputColName,
            this.dgvFilterText,
            this.dgvFilterComboType,
            this.dgvFilterButtonDelete});
			this.dgvTab3Filter.Enabled = false;
			this.dgvTab3Filter.Location = new System.Drawing.Point(28, 1810);
			this.dgvTab3Filter.Name = "dgvTab3Filter";
			this.dgvTab3Filter.RowHeadersVisible = false;
			this.dgvTab3Filter.RowTemplate.Height = 21;
			this.dgvTab3Filter.Size = new System.Drawing.Size(763, 250);
			this.dgvTab3Filter.TabIndex = 47;
			this.dgvTab3Filter.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ExecuteGridClick);
			this.dgvTab3Filter.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgv_CellFormatting);
			this.dgvTab3Filter.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellValueChanged);
			this.dgvTab3Filter.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgv_DataError);
			this.dgvTab3Filter.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgv_EditingControlShowing);
			// 
			// dgvFilterComboOutputColName
			// 
			this.dgvFilterComboOutputColName.HeaderText = "出力列名";
			this.dgvFilterComboOutputColName.Name = "dgvFilterComboOutputColName";
			this.dgvFilterComboOutputColName.Width = 200;
			// 
			// dgvFilterText
			// 
			this.dgvFilterText.HeaderText = "絞込み文字列";
			this.dgvFilterText.Name = "dgvFilterText";
			this.dgvFilterText.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.dgvFilterText.Width = 200;
			// 
			// dgvFilterComboType
			// 
			this.dgvFilterComboType.HeaderText = "区分";
			this.dgvFilterComboType.Name = "dgvFilterComboType";
			this.dgvFilterComboType.Width = 110;
			// 
			// dgvFilterButtonDelete
			// 
			this.dgvFilterButtonDelete.HeaderText = "削除";
			this.dgvFilterButtonDelete.Name = "dgvFilterButtonDelete";
			this.dgvFilterButtonDelete.Text = "削除";
			this.dgvFilterButtonDelete.UseColumnTextForButtonValue = true;
			this.dgvFilterButtonDelete.Width = 50;
			// 
			// labelTab3Line10
			// 
			this.labelTab3Line10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelTab3Line10.Location = new System.Drawing.Point(6, 2070);
			this.labelTab3Line10.Name = "labelTab3Line10";
			this.labelTab3Line10.Size = new System.Drawing.Size(785, 2);
			this.labelTab3Line10.TabIndex = 48;
			// 
			// checkTab3Sort
			// 
			this.checkTab3Sort.AutoSize = true;
			this.checkTab3Sort.Location = new System.Drawing.Point(6, 2080);
			this.checkTab3Sort.Name = "checkTab3Sort";
			this.checkTab3Sort.Size = new System.Drawing.Size(54, 16);
			this.checkTab3Sort.TabIndex = 49;
			this.checkTab3Sort.Text = "並替え";
			this.checkTab3Sort.UseVisualStyleBackColor = true;
			this.checkTab3Sort.CheckedChanged += new System.EventHandler(this.checkTab3Sort_CheckedChanged);
			// 
			// buttonTab3Sort
			// 
			this.buttonTab3Sort.Enabled = false;
			this.buttonTab3Sort.Location = new System.Drawing.Point(716, 2076);
			this.buttonTab3Sort.Name = "buttonTab3Sort";
			this.buttonTab3Sort.Size = new System.Drawing.Size(75, 23);
			this.buttonTab3Sort.TabIndex = 50;
			this.buttonTab3Sort.Text = "追加";
			this.buttonTab3Sort.UseVisualStyleBackColor = true;
			this.buttonTab3Sort.Click += new System.EventHandler(this.buttonTab3Sort_Click);
			// 
			// dgvTab3Sort
			// 
			this.dgvTab3Sort.AllowUserToAddRows = false;
			this.dgvTab3Sort.AllowUserToDeleteRows = false;
			this.dgvTab3Sort.AllowUserToResizeRows = false;
			this.dgvTab3Sort.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvTab3Sort.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvSortComboOutputColName,
            this.dgvSortComboType,
            this.dgvSortCheckIsDate,
            this.dgvSortButtonDelete});
			this.dgvTab3Sort.Enabled = false;
			this.dgvTab3Sort.Location = new System.Drawing.Point(28, 2106);
			this.dgvTab3Sort.Name = "dgvTab3Sort";
			this.dgvTab3Sort.RowHeadersVisible = false;
			this.dgvTab3Sort.RowTemplate.Height = 21;
			this.dgvTab3Sort.Size = new System.Drawing.Size(763, 250);
			this.dgvTab3Sort.TabIndex = 51;
			this.dgvTab3Sort.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTab3Sort_CellClick);
			this.dgvTab3Sort.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgv_CellFormatting);
			this.dgvTab3Sort.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellValueChanged);
			this.dgvTab3Sort.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgv_DataError);
			this.dgvTab3Sort.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgv_EditingControlShowing);
			// 
			// dgvSortComboOutputColName
			// 
			this.dgvSortComboOutputColName.HeaderText = "出力列名";
			this.dgvSortComboOutputColName.Name = "dgvSortComboOutputColName";
			this.dgvSortComboOutputColName.Width = 200;
			dataGridViewCellStyle2.NullValue = "昇順";
			// 
			// dgvSortComboType
			// 
			this.dgvSortComboType.DefaultCellStyle = dataGridViewCellStyle2;
			this.dgvSortComboType.HeaderText = "順序";
			this.dgvSortComboType.Name = "dgvSortComboType";
			this.dgvSortComboType.Width = 80;
			// 
			// dgvSortCheckIsDate
			// 
			this.dgvSortCheckIsDate.HeaderText = "日付";
			this.dgvSortCheckIsDate.Name = "dgvSortCheckIsDate";
			this.dgvSortCheckIsDate.Width = 60;
			// 
			// dgvSortButtonDelete
			// 
			this.dgvSortButtonDelete.HeaderText = "削除";
			this.dgvSortButtonDelete.Name = "dgvSortButtonDelete";
			this.dgvSortButtonDelete.Text = "削除";
			this.dgvSortButtonDelete.UseColumnTextForButtonValue = true;
			this.dgvSortButtonDelete.Width = 50;
			// 
			// labelTab3Line11
			// 
			this.labelTab3Line11.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelTab3Line11.Location = new System.Drawing.Point(6, 2366);
			this.labelTab3Line11.Name = "labelTab3Line11";
			this.labelTab3Line11.Size = new System.Drawing.Size(785, 2);
			this.labelTab3Line11.TabIndex = 52;
			// 
			// checkTab3Cross
			// 
			this.checkTab3Cross.AutoSize = true;
			this.checkTab3Cross.Location = new System.Drawing.Point(6, 2376);
			this.checkTab3Cross.Name = "checkTab3Cross";
			this.checkTab3Cross.Size = new System.Drawing.Size(78, 16);
			this.checkTab3Cross.TabIndex = 53;
			this.checkTab3Cross.Text = "クロス集計";
			this.checkTab3Cross.UseVisualStyleBackColor = true;
			this.checkTab3Cross.CheckedChanged += new System.EventHandler(this.checkTab3Cross_CheckedChanged);
			// 
			// labelTab3CrossRow
			// 
			this.labelTab3CrossRow.AutoSize = true;
			this.labelTab3CrossRow.Location = new System.Drawing.Point(28, 2406);
			this.labelTab3CrossRow.Name = "labelTab3CrossRow";
			this.labelTab3CrossRow.Size = new System.Drawing.Size(96, 12);
			this.labelTab3CrossRow.TabIndex = 54;
			this.labelTab3CrossRow.Text = "グループ化（行）";
			// 
			// comboTab3CrossRow
			// 
			this.comboTab3CrossRow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboTab3CrossRow.Enabled = false;
			this.comboTab3CrossRow.FormattingEnabled = true;
			this.comboTab3CrossRow.Location = new System.Drawing.Point(140, 2402);
			this.comboTab3CrossRow.Name = "comboTab3CrossRow";
			this.comboTab3CrossRow.Size = new System.Drawing.Size(200, 20);
			this.comboTab3CrossRow.TabIndex = 55;
			// 
			// labelTab3CrossColumn
			// 
			this.labelTab3CrossColumn.AutoSize = true;
			this.labelTab3CrossColumn.Location = new System.Drawing.Point(28, 2434);
			this.labelTab3CrossColumn.Name = "labelTab3CrossColumn";
			this.labelTab3CrossColumn.Size = new System.Drawing.Size(96, 12);
			this.labelTab3CrossColumn.TabIndex = 56;
			this.labelTab3CrossColumn.Text = "グループ化（列）";
			// 
			// comboTab3CrossColumn
			// 
			this.comboTab3CrossColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboTab3CrossColumn.Enabled = false;
			this.comboTab3CrossColumn.FormattingEnabled = true;
			this.comboTab3CrossColumn.Location = new System.Drawing.Point(140, 2430);
			this.comboTab3CrossColumn.Name = "comboTab3CrossColumn";
			this.comboTab3CrossColumn.Size = new System.Drawing.Size(200, 20);
			this.comboTab3CrossColumn.TabIndex = 57;
			// 
			// labelTab3CrossCalc
			// 
			this.labelTab3CrossCalc.AutoSize = true;
			this.labelTab3CrossCalc.Location = new System.Drawing.Point(28, 2462);
			this.labelTab3CrossCalc.Name = "labelTab3CrossCalc";
			this.labelTab3CrossCalc.Size = new System.Drawing.Size(24, 12);
			this.labelTab3CrossCalc.TabIndex = 58;
			this.labelTab3CrossCalc.Text = "集計";
			// 
			// comboTab3CrossCalc
			// 
			this.comboTab3CrossCalc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboTab3CrossCalc.Enabled = false;
			this.comboTab3CrossCalc.FormattingEnabled = true;
			this.comboTab3CrossCalc.Location = new System.Drawing.Point(140, 2458);
			this.comboTab3CrossCalc.Name = "comboTab3CrossCalc";
			this.comboTab3CrossCalc.Size = new System.Drawing.Size(200, 20);
			this.comboTab3CrossCalc.TabIndex = 59;
			// 
			// labelTab3CrossFileTo
			// 
			this.labelTab3CrossFileTo.AutoSize = true;
			this.labelTab3CrossFileTo.Location = new System.Drawing.Point(28, 2490);
			this.labelTab3CrossFileTo.Name = "labelTab3CrossFileTo";
			this.labelTab3CrossFileTo.Size = new System.Drawing.Size(36, 12);
			this.labelTab3CrossFileTo.TabIndex = 60;
			this.labelTab3CrossFileTo.Text = "出力先";
			// 
			// textBoxTab3CrossFileTo
			// 
			this.textBoxTab3CrossFileTo.Enabled = false;
			this.textBoxTab3CrossFileTo.Location = new System.Drawing.Point(140, 2486);
			this.textBoxTab3CrossFileTo.Name = "textBoxTab3CrossFileTo";
			this.textBoxTab3CrossFileTo.Size = new System.Drawing.Size(571, 19);
			this.textBoxTab3CrossFileTo.TabIndex = 61;
			// 
			// buttonTab3CrossFileTo
			// 
			this.buttonTab3CrossFileTo.Enabled = false;
			this.buttonTab3CrossFileTo.Location = new System.Drawing.Point(716, 2484);
			this.buttonTab3CrossFileTo.Name = "buttonTab3CrossFileTo";
			this.buttonTab3CrossFileTo.Size = new System.Drawing.Size(75, 23);
			this.buttonTab3CrossFileTo.TabIndex = 62;
			this.buttonTab3CrossFileTo.Text = "参照...";
			this.buttonTab3CrossFileTo.UseVisualStyleBackColor = true;
			this.buttonTab3CrossFileTo.Click += new System.EventHandler(this.buttonTab3CrossFileTo_Click);
			// 
			// labelTab3Line12
			// 
			this.labelTab3Line12.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelTab3Line12.Location = new System.Drawing.Point(6, 2518);
			this.labelTab3Line12.Name = "labelTab3Line12";
			this.labelTab3Line12.Size = new System.Drawing.Size(785, 2);
			this.labelTab3Line12.TabIndex = 63;
			// 
			// labelTab3DbEngine
			// 
			this.labelTab3DbEngine.AutoSize = true;
			this.labelTab3DbEngine.Location = new System.Drawing.Point(6, 2530);
			this.labelTab3DbEngine.Name = "labelTab3DbEngine";
			this.labelTab3DbEngine.Size = new System.Drawing.Size(84, 12);
			this.labelTab3DbEngine.TabIndex = 64;
			this.labelTab3DbEngine.Text = "DB処理エンジン";
			// 
			// panelTab3DbEngine
			// 
			this.panelTab3DbEngine.Controls.Add(this.radioTab3DbSQLite);
			this.panelTab3DbEngine.Controls.Add(this.radioTab3DbJET);
			this.panelTab3DbEngine.Location = new System.Drawing.Point(28, 2552);
			this.panelTab3DbEngine.Name = "panelTab3DbEngine";
			this.panelTab3DbEngine.Size = new System.Drawing.Size(560, 22);
			this.panelTab3DbEngine.TabIndex = 67;
			// 
			// radioTab3DbSQLite
			// 
			this.radioTab3DbSQLite.AutoSize = true;
			this.radioTab3DbSQLite.Checked = true;
			this.radioTab3DbSQLite.Location = new System.Drawing.Point(0, 3);
			this.radioTab3DbSQLite.Name = "radioTab3DbSQLite";
			this.radioTab3DbSQLite.Size = new System.Drawing.Size(54, 16);
			this.radioTab3DbSQLite.TabIndex = 65;
			this.radioTab3DbSQLite.TabStop = true;
			this.radioTab3DbSQLite.Text = "SQLite";
			this.radioTab3DbSQLite.UseVisualStyleBackColor = true;
			// 
			// radioTab3DbJET
			// 
			this.radioTab3DbJET.AutoSize = true;
			this.radioTab3DbJET.Location = new System.Drawing.Point(160, 3);
			this.radioTab3DbJET.Name = "radioTab3DbJET";
			this.radioTab3DbJET.Size = new System.Drawing.Size(156, 16);
			this.radioTab3DbJET.TabIndex = 66;
			this.radioTab3DbJET.Text = "JET（Microsoft Access）";
			this.radioTab3DbJET.UseVisualStyleBackColor = true;
			// 
			// tabPage4
			// 
			this.tabPage4.Controls.Add(this.checkTab4Bulk);
			this.tabPage4.Controls.Add(this.dgvTab4Bulk);
			this.tabPage4.Location = new System.Drawing.Point(4, 22);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage4.Size = new System.Drawing.Size(812, 526);
			this.tabPage4.TabIndex = 3;
			this.tabPage4.Text = "4.HUJI限定オプション";
			this.tabPage4.UseVisualStyleBackColor = true;
			// 
			// checkTab4Bulk
			// 
			this.checkTab4Bulk.AutoSize = true;
			this.checkTab4Bulk.Location = new System.Drawing.Point(8, 8);
			this.checkTab4Bulk.Name = "checkTab4Bulk";
			this.checkTab4Bulk.Size = new System.Drawing.Size(78, 16);
			this.checkTab4Bulk.TabIndex = 0;
			this.checkTab4Bulk.Text = "バルク区分";
			this.checkTab4Bulk.UseVisualStyleBackColor = true;
			this.checkTab4Bulk.CheckedChanged += new System.EventHandler(this.checkBoxTab4Bulk_CheckedChanged);
			// 
			// dgvTab4Bulk
			// 
			this.dgvTab4Bulk.AllowUserToAddRows = false;
			this.dgvTab4Bulk.AllowUserToDeleteRows = false;
			this.dgvTab4Bulk.AllowUserToResizeRows = false;
			this.dgvTab4Bulk.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvTab4Bulk.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvBulkComboOutputColName});
			this.dgvTab4Bulk.Enabled = false;
			this.dgvTab4Bulk.Location = new System.Drawing.Point(28, 34);
			this.dgvTab4Bulk.Name = "dgvTab4Bulk";
			this.dgvTab4Bulk.RowHeadersVisible = false;
			this.dgvTab4Bulk.RowTemplate.Height = 21;
			this.dgvTab4Bulk.Size = new System.Drawing.Size(400, 52);
			this.dgvTab4Bulk.TabIndex = 1;
			this.dgvTab4Bulk.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTab4Bulk_CellClick);
			this.dgvTab4Bulk.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgv_DataError);
			this.dgvTab4Bulk.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgv_EditingControlShowing);
			// 
			// dgvBulkComboOutputColName
			// 
			this.dgvBulkComboOutputColName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.dgvBulkComboOutputColName.HeaderText = "郵便番号列";
			this.dgvBulkComboOutputColName.Name = "dgvBulkComboOutputColName";
			// 
			// panelBottom
			// 
			this.panelBottom.Controls.Add(this.progressBarExec);
			this.panelBottom.Controls.Add(this.labelProgress);
			this.panelBottom.Controls.Add(this.buttonExec);
			this.panelBottom.Controls.Add(this.buttonCancel);
			this.panelBottom.Controls.Add(this.buttonQuit);
			this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelBottom.Location = new System.Drawing.Point(0, 576);
			this.panelBottom.Name = "panelBottom";
			this.panelBottom.Size = new System.Drawing.Size(820, 64);
			this.panelBottom.TabIndex = 2;
			// 
			// progressBarExec
			// 
			this.progressBarExec.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.progressBarExec.Location = new System.Drawing.Point(8, 10);
			this.progressBarExec.Name = "progressBarExec";
			this.progressBarExec.Size = new System.Drawing.Size(560, 18);
			this.progressBarExec.TabIndex = 0;
			// 
			// labelProgress
			// 
			this.labelProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.labelProgress.Location = new System.Drawing.Point(8, 32);
			this.labelProgress.Name = "labelProgress";
			this.labelProgress.Size = new System.Drawing.Size(560, 28);
			this.labelProgress.TabIndex = 1;
			// 
			// buttonExec
			// 
			this.buttonExec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonExec.Location = new System.Drawing.Point(582, 14);
			this.buttonExec.Name = "buttonExec";
			this.buttonExec.Size = new System.Drawing.Size(72, 36);
			this.buttonExec.TabIndex = 2;
			this.buttonExec.Text = "実行";
			this.buttonExec.UseVisualStyleBackColor = true;
			this.buttonExec.Click += new System.EventHandler(this.buttonExec_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.Enabled = false;
			this.buttonCancel.Location = new System.Drawing.Point(658, 14);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(72, 36);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "中止";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonQuit
			// 
			this.buttonQuit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonQuit.Location = new System.Drawing.Point(734, 14);
			this.buttonQuit.Name = "buttonQuit";
			this.buttonQuit.Size = new System.Drawing.Size(72, 36);
			this.buttonQuit.TabIndex = 4;
			this.buttonQuit.Text = "終了";
			this.buttonQuit.UseVisualStyleBackColor = true;
			this.buttonQuit.Click += new System.EventHandler(this.buttonQuit_Click);
			// 
			// menuStripMain
			// 
			this.menuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemFile});
			this.menuStripMain.Location = new System.Drawing.Point(0, 0);
			this.menuStripMain.Name = "menuStripMain";
			this.menuStripMain.Size = new System.Drawing.Size(820, 24);
			this.menuStripMain.TabIndex = 0;
			this.menuStripMain.Text = "menuStripMain";
			// 
			// menuItemFile
			// 
			this.menuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemNew,
            this.menuItemOpen,
            this.menuItemSeparator1,
            this.menuItemSave,
            this.menuItemSaveName,
            this.menuItemSeparator2,
            this.menuItemQuit});
			this.menuItemFile.Name = "menuItemFile";
			this.menuItemFile.Size = new System.Drawing.Size(85, 20);
			this.menuItemFile.Text = "ファイル(&F)";
			this.menuItemFile.DropDownOpening += new System.EventHandler(this.menuItemFile_DropDownOpening);
			// 
			// menuItemNew
			// 
			this.menuItemNew.Name = "menuItemNew";
			this.menuItemNew.Size = new System.Drawing.Size(196, 22);
			this.menuItemNew.Text = "新規(&N)";
			this.menuItemNew.Click += new System.EventHandler(this.menuItemNew_Click);
			// 
			// menuItemOpen
			// 
			this.menuItemOpen.Name = "menuItemOpen";
			this.menuItemOpen.Size = new System.Drawing.Size(196, 22);
			this.menuItemOpen.Text = "開く(&O)...";
			this.menuItemOpen.Click += new System.EventHandler(this.menuItemOpen_Click);
			// 
			// menuItemSeparator1
			// 
			this.menuItemSeparator1.Name = "menuItemSeparator1";
			this.menuItemSeparator1.Size = new System.Drawing.Size(193, 6);
			// 
			// menuItemSave
			// 
			this.menuItemSave.Name = "menuItemSave";
			this.menuItemSave.Size = new System.Drawing.Size(196, 22);
			this.menuItemSave.Text = "上書き保存(&S)";
			this.menuItemSave.Click += new System.EventHandler(this.menuItemSave_Click);
			// 
			// menuItemSaveName
			// 
			this.menuItemSaveName.Name = "menuItemSaveName";
			this.menuItemSaveName.Size = new System.Drawing.Size(196, 22);
			this.menuItemSaveName.Text = "名前を付けて保存(&A)...";
			this.menuItemSaveName.Click += new System.EventHandler(this.menuItemSaveName_Click);
			// 
			// menuItemSeparator2
			// 
			this.menuItemSeparator2.Name = "menuItemSeparator2";
			this.menuItemSeparator2.Size = new System.Drawing.Size(193, 6);
			// 
			// menuItemQuit
			// 
			this.menuItemQuit.Name = "menuItemQuit";
			this.menuItemQuit.Size = new System.Drawing.Size(196, 22);
			this.menuItemQuit.Text = "終了(&X)";
			this.menuItemQuit.Click += new System.EventHandler(this.menuItemQuit_Click);
			// 
			// FormListTool
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(820, 640);
			this.Controls.Add(this.tabMain);
			this.Controls.Add(this.panelBottom);
			this.Controls.Add(this.menuStripMain);
			this.MainMenuStrip = this.menuStripMain;
			this.MinimumSize = new System.Drawing.Size(640, 480);
			this.Name = "FormListTool";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "ListooL 基本ツール";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormListTool_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormListTool_FormClosed);
			this.Shown += new System.EventHandler(this.FormListTool_Shown);
			this.Resize += new System.EventHandler(this.FormListTool_Resize);
			this.tabMain.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvTab1FileFrom)).EndInit();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvTab2ColInfo)).EndInit();
			this.tabPage3.ResumeLayout(false);
			this.panelTab3Dock.ResumeLayout(false);
			this.panelTab3Dock.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvTab3Pre)).EndInit();
			this.panelTab3SplitTel.ResumeLayout(false);
			this.panelTab3SplitTel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvTab3Replace)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvTab3Kotei)).EndInit();
			this.panelTab3Company.ResumeLayout(false);
			this.panelTab3Company.PerformLayout();
			this.panelTab3Address.ResumeLayout(false);
			this.panelTab3Address.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvTab3Dupl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvTab3Count)).EndInit();
			this.panelTab3Filter.ResumeLayout(false);
			this.panelTab3Filter.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvTab3Filter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvTab3Sort)).EndInit();
			this.panelTab3DbEngine.ResumeLayout(false);
			this.panelTab3DbEngine.PerformLayout();
			this.tabPage4.ResumeLayout(false);
			this.tabPage4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvTab4Bulk)).EndInit();
			this.panelBottom.ResumeLayout(false);
			this.menuStripMain.ResumeLayout(false);
			this.menuStripMain.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		internal System.Windows.Forms.TabControl tabMain;
		internal System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.Label labelTab1FileFrom;
		private System.Windows.Forms.Button buttonTab1FileFromAdd;
		internal System.Windows.Forms.DataGridView dgvTab1FileFrom;
		internal System.Windows.Forms.DataGridViewTextBoxColumn dgvFileFromTxtFileName;
		internal System.Windows.Forms.DataGridViewComboBoxColumn dgvFileFromCmbMojiCode;
		private System.Windows.Forms.DataGridViewComboBoxColumn dgvFileFromCmbFileType;
		private System.Windows.Forms.DataGridViewButtonColumn dgvFileFromBtnDelete;
		private System.Windows.Forms.Label labelTab1FileTo;
		internal System.Windows.Forms.TextBox textBoxTab1FileTo;
		private System.Windows.Forms.Button buttonTab1FileTo;
		private System.Windows.Forms.Label labelTab1MojiCodeToFile;
		private System.Windows.Forms.ComboBox comboBoxTab1MojiCodeToFile;
		private System.Windows.Forms.Label labelTab1FileTypeToFile;
		private System.Windows.Forms.ComboBox comboBoxTab1FileTypeToFile;
		internal System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.Label labelTab2ColInfo;
		private System.Windows.Forms.Button buttonTab2ReadHeader;
		private System.Windows.Forms.Button buttonTab2Add;
		internal System.Windows.Forms.DataGridView dgvTab2ColInfo;
		internal System.Windows.Forms.DataGridViewTextBoxColumn dgvColInfoTextOutPutColName;
		internal System.Windows.Forms.DataGridViewTextBoxColumn dgvColInfoTextInputColName;
		private System.Windows.Forms.DataGridViewCheckBoxColumn dgvColInfoCheckTellSitei;
		private System.Windows.Forms.DataGridViewCheckBoxColumn dgvColInfoCheckPostCodeSitei;
		private System.Windows.Forms.DataGridViewCheckBoxColumn dgvColInfoCheckAddressSitei;
		private System.Windows.Forms.DataGridViewCheckBoxColumn dgvColInfoCheckCompanyNameSitei;
		private System.Windows.Forms.DataGridViewCheckBoxColumn dgvColInfoCheckCount;
		private System.Windows.Forms.DataGridViewCheckBoxColumn dgvColInfoCheckPrefCode;
		private System.Windows.Forms.DataGridViewCheckBoxColumn dgvColInfoCheckPrefNameOnly;
		private System.Windows.Forms.DataGridViewCheckBoxColumn dgvColInfoCheckPrefNameAll;
		private System.Windows.Forms.DataGridViewCheckBoxColumn dgvColInfoCheckPostCode;
		private System.Windows.Forms.DataGridViewCheckBoxColumn dgvColInfoCheckAddrSplit1;
		private System.Windows.Forms.DataGridViewCheckBoxColumn dgvColInfoCheckAddrSplit2;
		private System.Windows.Forms.DataGridViewCheckBoxColumn dgvColInfoCheckAddrSplit3;
		private System.Windows.Forms.DataGridViewCheckBoxColumn dgvColInfoCheckAddress;
		private System.Windows.Forms.DataGridViewCheckBoxColumn dgvColInfoCheckFileName;
		private System.Windows.Forms.DataGridViewCheckBoxColumn dgvColInfoCheckGaiji;
		private System.Windows.Forms.DataGridViewCheckBoxColumn dgvColInfoCheckBarcode;
		private System.Windows.Forms.DataGridViewButtonColumn dgvColInfoButtonDelete;
		internal System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.Panel panelTab3Dock;
		internal System.Windows.Forms.CheckBox checkTab3Pre;
		private System.Windows.Forms.Button buttonTab3PreAdd;
		internal System.Windows.Forms.DataGridView dgvTab3Pre;
		internal System.Windows.Forms.DataGridViewComboBoxColumn dgvPreComboOutputColName;
		internal System.Windows.Forms.DataGridViewCheckBoxColumn dgvPreCheckSpaceDelete;
		private System.Windows.Forms.DataGridViewCheckBoxColumn dgvPreCheckTabDelete;
		private System.Windows.Forms.DataGridViewComboBoxColumn dgvPreComboHankakuZenkaku;
		private System.Windows.Forms.DataGridViewCheckBoxColumn dgvPreCheckUrlEncode;
		private System.Windows.Forms.DataGridViewButtonColumn dgvPreButtonDelete;
		private System.Windows.Forms.Label labelTab3Line01;
		private System.Windows.Forms.CheckBox checkTab3DelKuhakuGyo;
		private System.Windows.Forms.Label labelTab3Line02;
		internal System.Windows.Forms.CheckBox checkTab3SplitTel;
		private System.Windows.Forms.Panel panelTab3SplitTel;
		private System.Windows.Forms.RadioButton radioTab3SplitTelHaihun;
		private System.Windows.Forms.RadioButton radioTab3SplitTelKakko;
		private System.Windows.Forms.Label labelTab3Line03;
		internal System.Windows.Forms.CheckBox checkTab3Replace;
		private System.Windows.Forms.Button buttonTab3ReplaceAdd;
		internal System.Windows.Forms.DataGridView dgvTab3Replace;
		internal System.Windows.Forms.DataGridViewComboBoxColumn dgvReplaceComboOutputColName;
		internal System.Windows.Forms.DataGridViewTextBoxColumn dgvReplaceTextFrom;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgvReplaceTextTo;
		private System.Windows.Forms.DataGridViewCheckBoxColumn dgvReplaceCheckReg;
		private System.Windows.Forms.DataGridViewButtonColumn dgvReplaceButtonDelete;
		private System.Windows.Forms.Label labelTab3Line04;
		internal System.Windows.Forms.CheckBox checkTab3Kotei;
		private System.Windows.Forms.Button buttonTab3KoteiAdd;
		internal System.Windows.Forms.DataGridView dgvTab3Kotei;
		internal System.Windows.Forms.DataGridViewComboBoxColumn dgvKoteiComboOutputColName;
		internal System.Windows.Forms.DataGridViewTextBoxColumn dgvKoteiText;
		private System.Windows.Forms.DataGridViewComboBoxColumn dgvKoteiComboBasyo;
		private System.Windows.Forms.DataGridViewButtonColumn dgvKoteiButtonDelete;
		private System.Windows.Forms.Label labelTab3Line05;
		internal System.Windows.Forms.CheckBox checkTab3Company;
		private System.Windows.Forms.Panel panelTab3Company;
		private System.Windows.Forms.RadioButton radioTab3CompanyFull;
		private System.Windows.Forms.RadioButton radioTab3CompanyKakko;
		private System.Windows.Forms.RadioButton radioTab3CompanyRyaku;
		private System.Windows.Forms.Label labelTab3Line06;
		internal System.Windows.Forms.CheckBox checkTab3Address;
		private System.Windows.Forms.Panel panelTab3Address;
		private System.Windows.Forms.RadioButton radioTab3AddressFull;
		private System.Windows.Forms.RadioButton radioTab3AddressHyphen;
		private System.Windows.Forms.Label labelTab3Line07;
		internal System.Windows.Forms.CheckBox checkTab3Dupl;
		private System.Windows.Forms.Button buttonTab3DuplAdd;
		internal System.Windows.Forms.DataGridView dgvTab3Dupl;
		internal System.Windows.Forms.DataGridViewComboBoxColumn dgvDuplComboOutputColName;
		private System.Windows.Forms.DataGridViewButtonColumn dgvDuplButtonDelete;
		private System.Windows.Forms.Label labelTab3Line08;
		internal System.Windows.Forms.CheckBox checkTab3Count;
		private System.Windows.Forms.Button buttonTab3CountAdd;
		internal System.Windows.Forms.Label labelTab3Count;
		internal System.Windows.Forms.DataGridView dgvTab3Count;
		internal System.Windows.Forms.DataGridViewComboBoxColumn dgvCountComboOutputColName;
		private System.Windows.Forms.DataGridViewButtonColumn dgvCountButtonDelete;
		internal System.Windows.Forms.Label labelTab3CountFileTo;
		private System.Windows.Forms.TextBox textBoxTab3CountFileTo;
		private System.Windows.Forms.Button buttonTab3CountFileTo;
		private System.Windows.Forms.Label labelTab3Line09;
		internal System.Windows.Forms.CheckBox checkTab3Filter;
		private System.Windows.Forms.Button buttonTab3FilterAdd;
		private System.Windows.Forms.Panel panelTab3Filter;
		private System.Windows.Forms.RadioButton radioTab3FilterCobineAnd;
		private System.Windows.Forms.RadioButton radioTab3FilterCobineOr;
		internal System.Windows.Forms.DataGridView dgvTab3Filter;
		internal System.Windows.Forms.DataGridViewComboBoxColumn dgvFilterComboOutputColName;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgvFilterText;
		private System.Windows.Forms.DataGridViewComboBoxColumn dgvFilterComboType;
		private System.Windows.Forms.DataGridViewButtonColumn dgvFilterButtonDelete;
		private System.Windows.Forms.Label labelTab3Line10;
		internal System.Windows.Forms.CheckBox checkTab3Sort;
		private System.Windows.Forms.Button buttonTab3Sort;
		internal System.Windows.Forms.DataGridView dgvTab3Sort;
		internal System.Windows.Forms.DataGridViewComboBoxColumn dgvSortComboOutputColName;
		private System.Windows.Forms.DataGridViewComboBoxColumn dgvSortComboType;
		private System.Windows.Forms.DataGridViewCheckBoxColumn dgvSortCheckIsDate;
		private System.Windows.Forms.DataGridViewButtonColumn dgvSortButtonDelete;
		private System.Windows.Forms.Label labelTab3Line11;
		internal System.Windows.Forms.CheckBox checkTab3Cross;
		private System.Windows.Forms.Label labelTab3CrossRow;
		private System.Windows.Forms.ComboBox comboTab3CrossRow;
		private System.Windows.Forms.Label labelTab3CrossColumn;
		private System.Windows.Forms.ComboBox comboTab3CrossColumn;
		private System.Windows.Forms.Label labelTab3CrossCalc;
		private System.Windows.Forms.ComboBox comboTab3CrossCalc;
		internal System.Windows.Forms.Label labelTab3CrossFileTo;
		private System.Windows.Forms.TextBox textBoxTab3CrossFileTo;
		private System.Windows.Forms.Button buttonTab3CrossFileTo;
		private System.Windows.Forms.Label labelTab3Line12;
		private System.Windows.Forms.Label labelTab3DbEngine;
		private System.Windows.Forms.Panel panelTab3DbEngine;
		private System.Windows.Forms.RadioButton radioTab3DbSQLite;
		private System.Windows.Forms.RadioButton radioTab3DbJET;
		internal System.Windows.Forms.TabPage tabPage4;
		internal System.Windows.Forms.CheckBox checkTab4Bulk;
		internal System.Windows.Forms.DataGridView dgvTab4Bulk;
		internal System.Windows.Forms.DataGridViewComboBoxColumn dgvBulkComboOutputColName;
		private System.Windows.Forms.Panel panelBottom;
		private System.Windows.Forms.ProgressBar progressBarExec;
		private System.Windows.Forms.Label labelProgress;
		private System.Windows.Forms.Button buttonExec;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonQuit;
		private System.Windows.Forms.MenuStrip menuStripMain;
		private System.Windows.Forms.ToolStripMenuItem menuItemFile;
		private System.Windows.Forms.ToolStripMenuItem menuItemNew;
		private System.Windows.Forms.ToolStripMenuItem menuItemOpen;
		private System.Windows.Forms.ToolStripSeparator menuItemSeparator1;
		private System.Windows.Forms.ToolStripMenuItem menuItemSave;
		private System.Windows.Forms.ToolStripMenuItem menuItemSaveName;
		private System.Windows.Forms.ToolStripSeparator menuItemSeparator2;
		private System.Windows.Forms.ToolStripMenuItem menuItemQuit;
	}
}
