namespace Renraro.ListTool
{
	partial class FormMatchingTool
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				{
				components.Dispose();
				}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.menuStripMain = new System.Windows.Forms.MenuStrip();
			this.menuItemFile = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemNew = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemSave = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemSaveName = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.menuItemQuit = new System.Windows.Forms.ToolStripMenuItem();
			this.groupBoxFile1 = new System.Windows.Forms.GroupBox();
			this.checkedListBoxKeys1 = new System.Windows.Forms.CheckedListBox();
			this.buttonHeader1 = new System.Windows.Forms.Button();
			this.labelKeys1 = new System.Windows.Forms.Label();
			this.comboBoxFileType1 = new System.Windows.Forms.ComboBox();
			this.labelFileType1 = new System.Windows.Forms.Label();
			this.comboBoxMojiCode1 = new System.Windows.Forms.ComboBox();
			this.labelMojiCode1 = new System.Windows.Forms.Label();
			this.buttonFile1 = new System.Windows.Forms.Button();
			this.textBoxFile1 = new System.Windows.Forms.TextBox();
			this.labelFile1 = new System.Windows.Forms.Label();
			this.groupBoxFile2 = new System.Windows.Forms.GroupBox();
			this.checkedListBoxKeys2 = new System.Windows.Forms.CheckedListBox();
			this.buttonHeader2 = new System.Windows.Forms.Button();
			this.labelKeys2 = new System.Windows.Forms.Label();
			this.comboBoxFileType2 = new System.Windows.Forms.ComboBox();
			this.labelFileType2 = new System.Windows.Forms.Label();
			this.comboBoxMojiCode2 = new System.Windows.Forms.ComboBox();
			this.labelMojiCode2 = new System.Windows.Forms.Label();
			this.buttonFile2 = new System.Windows.Forms.Button();
			this.textBoxFile2 = new System.Windows.Forms.TextBox();
			this.labelFile2 = new System.Windows.Forms.Label();
			this.groupBoxType = new System.Windows.Forms.GroupBox();
			this.radioWa = new System.Windows.Forms.RadioButton();
			this.radioSa = new System.Windows.Forms.RadioButton();
			this.radioMatch = new System.Windows.Forms.RadioButton();
			this.groupBoxFileTo = new System.Windows.Forms.GroupBox();
			this.comboBoxFileTypeTo = new System.Windows.Forms.ComboBox();
			this.labelFileTypeTo = new System.Windows.Forms.Label();
			this.comboBoxMojiCodeTo = new System.Windows.Forms.ComboBox();
			this.labelMojiCodeTo = new System.Windows.Forms.Label();
			this.buttonFileTo = new System.Windows.Forms.Button();
			this.textBoxFileTo = new System.Windows.Forms.TextBox();
			this.labelFileTo = new System.Windows.Forms.Label();
			this.labelProgress = new System.Windows.Forms.Label();
			this.progressBarMain = new System.Windows.Forms.ProgressBar();
			this.buttonExec = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonQuit = new System.Windows.Forms.Button();
			this.menuStripMain.SuspendLayout();
			this.groupBoxFile1.SuspendLayout();
			this.groupBoxFile2.SuspendLayout();
			this.groupBoxType.SuspendLayout();
			this.groupBoxFileTo.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStripMain
			// 
			this.menuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemFile});
			this.menuStripMain.Location = new System.Drawing.Point(0, 0);
			this.menuStripMain.Name = "menuStripMain";
			this.menuStripMain.Size = new System.Drawing.Size(784, 24);
			this.menuStripMain.TabIndex = 0;
			this.menuStripMain.Text = "menuStripMain";
			// 
			// menuItemFile
			// 
			this.menuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemNew,
            this.menuItemOpen,
            this.menuItemSave,
            this.menuItemSaveName,
            this.menuItemSeparator1,
            this.menuItemQuit});
			this.menuItemFile.Name = "menuItemFile";
			this.menuItemFile.Size = new System.Drawing.Size(85, 20);
			this.menuItemFile.Text = "ファイル(&F)";
			this.menuItemFile.DropDownOpening += new System.EventHandler(this.menuItemFile_DropDownOpening);
			// 
			// menuItemNew
			// 
			this.menuItemNew.Name = "menuItemNew";
			this.menuItemNew.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
			this.menuItemNew.Size = new System.Drawing.Size(230, 22);
			this.menuItemNew.Text = "新規(&N)";
			this.menuItemNew.Click += new System.EventHandler(this.menuItemNew_Click);
			// 
			// menuItemOpen
			// 
			this.menuItemOpen.Name = "menuItemOpen";
			this.menuItemOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
			this.menuItemOpen.Size = new System.Drawing.Size(230, 22);
			this.menuItemOpen.Text = "開く(&O)...";
			this.menuItemOpen.Click += new System.EventHandler(this.menuItemOpen_Click);
			// 
			// menuItemSave
			// 
			this.menuItemSave.Name = "menuItemSave";
			this.menuItemSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
			this.menuItemSave.Size = new System.Drawing.Size(230, 22);
			this.menuItemSave.Text = "上書き保存(&S)";
			this.menuItemSave.Click += new System.EventHandler(this.menuItemSave_Click);
			// 
			// menuItemSaveName
			// 
			this.menuItemSaveName.Name = "menuItemSaveName";
			this.menuItemSaveName.Size = new System.Drawing.Size(230, 22);
			this.menuItemSaveName.Text = "名前を付けて保存(&A)...";
			this.menuItemSaveName.Click += new System.EventHandler(this.menuItemSaveName_Click);
			// 
			// menuItemSeparator1
			// 
			this.menuItemSeparator1.Name = "menuItemSeparator1";
			this.menuItemSeparator1.Size = new System.Drawing.Size(227, 6);
			// 
			// menuItemQuit
			// 
			this.menuItemQuit.Name = "menuItemQuit";
			this.menuItemQuit.Size = new System.Drawing.Size(230, 22);
			this.menuItemQuit.Text = "終了(&X)";
			this.menuItemQuit.Click += new System.EventHandler(this.menuItemQuit_Click);
			// 
			// groupBoxFile1
			// 
			this.groupBoxFile1.Controls.Add(this.checkedListBoxKeys1);
			this.groupBoxFile1.Controls.Add(this.buttonHeader1);
			this.groupBoxFile1.Controls.Add(this.labelKeys1);
			this.groupBoxFile1.Controls.Add(this.comboBoxFileType1);
			this.groupBoxFile1.Controls.Add(this.labelFileType1);
			this.groupBoxFile1.Controls.Add(this.comboBoxMojiCode1);
			this.groupBoxFile1.Controls.Add(this.labelMojiCode1);
			this.groupBoxFile1.Controls.Add(this.buttonFile1);
			this.groupBoxFile1.Controls.Add(this.textBoxFile1);
			this.groupBoxFile1.Controls.Add(this.labelFile1);
			this.groupBoxFile1.Location = new System.Drawing.Point(12, 32);
			this.groupBoxFile1.Name = "groupBoxFile1";
			this.groupBoxFile1.Size = new System.Drawing.Size(374, 292);
			this.groupBoxFile1.TabIndex = 1;
			this.groupBoxFile1.TabStop = false;
			this.groupBoxFile1.Text = "ファイル1（基準のファイル）";
			// 
			// checkedListBoxKeys1
			// 
			this.checkedListBoxKeys1.CheckOnClick = true;
			this.checkedListBoxKeys1.FormattingEnabled = true;
			this.checkedListBoxKeys1.IntegralHeight = false;
			this.checkedListBoxKeys1.Location = new System.Drawing.Point(10, 130);
			this.checkedListBoxKeys1.Name = "checkedListBoxKeys1";
			this.checkedListBoxKeys1.Size = new System.Drawing.Size(354, 152);
			this.checkedListBoxKeys1.TabIndex = 9;
			// 
			// buttonHeader1
			// 
			this.buttonHeader1.Location = new System.Drawing.Point(274, 101);
			this.buttonHeader1.Name = "buttonHeader1";
			this.buttonHeader1.Size = new System.Drawing.Size(90, 25);
			this.buttonHeader1.TabIndex = 8;
			this.buttonHeader1.Text = "ヘッダ読込";
			this.buttonHeader1.UseVisualStyleBackColor = true;
			this.buttonHeader1.Click += new System.EventHandler(this.buttonHeader1_Click);
			// 
			// labelKeys1
			// 
			this.labelKeys1.AutoSize = true;
			this.labelKeys1.Location = new System.Drawing.Point(8, 110);
			this.labelKeys1.Name = "labelKeys1";
			this.labelKeys1.Size = new System.Drawing.Size(149, 12);
			this.labelKeys1.TabIndex = 7;
			this.labelKeys1.Text = "キー列（チェックした列で照合）";
			// 
			// comboBoxFileType1
			// 
			this.comboBoxFileType1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFileType1.FormattingEnabled = true;
			this.comboBoxFileType1.Location = new System.Drawing.Point(246, 70);
			this.comboBoxFileType1.Name = "comboBoxFileType1";
			this.comboBoxFileType1.Size = new System.Drawing.Size(70, 20);
			this.comboBoxFileType1.TabIndex = 6;
			// 
			// labelFileType1
			// 
			this.labelFileType1.AutoSize = true;
			this.labelFileType1.Location = new System.Drawing.Point(208, 74);
			this.labelFileType1.Name = "labelFileType1";
			this.labelFileType1.Size = new System.Drawing.Size(29, 12);
			this.labelFileType1.TabIndex = 5;
			this.labelFileType1.Text = "形式";
			// 
			// comboBoxMojiCode1
			// 
			this.comboBoxMojiCode1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxMojiCode1.FormattingEnabled = true;
			this.comboBoxMojiCode1.Location = new System.Drawing.Point(78, 70);
			this.comboBoxMojiCode1.Name = "comboBoxMojiCode1";
			this.comboBoxMojiCode1.Size = new System.Drawing.Size(110, 20);
			this.comboBoxMojiCode1.TabIndex = 4;
			// 
			// labelMojiCode1
			// 
			this.labelMojiCode1.AutoSize = true;
			this.labelMojiCode1.Location = new System.Drawing.Point(8, 74);
			this.labelMojiCode1.Name = "labelMojiCode1";
			this.labelMojiCode1.Size = new System.Drawing.Size(53, 12);
			this.labelMojiCode1.TabIndex = 3;
			this.labelMojiCode1.Text = "文字コード";
			// 
			// buttonFile1
			// 
			this.buttonFile1.Location = new System.Drawing.Point(294, 38);
			this.buttonFile1.Name = "buttonFile1";
			this.buttonFile1.Size = new System.Drawing.Size(70, 25);
			this.buttonFile1.TabIndex = 2;
			this.buttonFile1.Text = "参照...";
			this.buttonFile1.UseVisualStyleBackColor = true;
			this.buttonFile1.Click += new System.EventHandler(this.buttonFile1_Click);
			// 
			// textBoxFile1
			// 
			this.textBoxFile1.Location = new System.Drawing.Point(10, 41);
			this.textBoxFile1.Name = "textBoxFile1";
			this.textBoxFile1.Size = new System.Drawing.Size(278, 19);
			this.textBoxFile1.TabIndex = 1;
			// 
			// labelFile1
			// 
			this.labelFile1.AutoSize = true;
			this.labelFile1.Location = new System.Drawing.Point(8, 22);
			this.labelFile1.Name = "labelFile1";
			this.labelFile1.Size = new System.Drawing.Size(93, 12);
			this.labelFile1.TabIndex = 0;
			this.labelFile1.Text = "読み込みファイル";
			// 
			// groupBoxFile2
			// 
			this.groupBoxFile2.Controls.Add(this.checkedListBoxKeys2);
			this.groupBoxFile2.Controls.Add(this.buttonHeader2);
			this.groupBoxFile2.Controls.Add(this.labelKeys2);
			this.groupBoxFile2.Controls.Add(this.comboBoxFileType2);
			this.groupBoxFile2.Controls.Add(this.labelFileType2);
			this.groupBoxFile2.Controls.Add(this.comboBoxMojiCode2);
			this.groupBoxFile2.Controls.Add(this.labelMojiCode2);
			this.groupBoxFile2.Controls.Add(this.buttonFile2);
			this.groupBoxFile2.Controls.Add(this.textBoxFile2);
			this.groupBoxFile2.Controls.Add(this.labelFile2);
			this.groupBoxFile2.Location = new System.Drawing.Point(398, 32);
			this.groupBoxFile2.Name = "groupBoxFile2";
			this.groupBoxFile2.Size = new System.Drawing.Size(374, 292);
			this.groupBoxFile2.TabIndex = 2;
			this.groupBoxFile2.TabStop = false;
			this.groupBoxFile2.Text = "ファイル2（照合するファイル）";
			// 
			// checkedListBoxKeys2
			// 
			this.checkedListBoxKeys2.CheckOnClick = true;
			this.checkedListBoxKeys2.FormattingEnabled = true;
			this.checkedListBoxKeys2.IntegralHeight = false;
			this.checkedListBoxKeys2.Location = new System.Drawing.Point(10, 130);
			this.checkedListBoxKeys2.Name = "checkedListBoxKeys2";
			this.checkedListBoxKeys2.Size = new System.Drawing.Size(354, 152);
			this.checkedListBoxKeys2.TabIndex = 9;
			// 
			// buttonHeader2
			// 
			this.buttonHeader2.Location = new System.Drawing.Point(274, 101);
			this.buttonHeader2.Name = "buttonHeader2";
			this.buttonHeader2.Size = new System.Drawing.Size(90, 25);
			this.buttonHeader2.TabIndex = 8;
			this.buttonHeader2.Text = "ヘッダ読込";
			this.buttonHeader2.UseVisualStyleBackColor = true;
			this.buttonHeader2.Click += new System.EventHandler(this.buttonHeader2_Click);
			// 
			// labelKeys2
			// 
			this.labelKeys2.AutoSize = true;
			this.labelKeys2.Location = new System.Drawing.Point(8, 110);
			this.labelKeys2.Name = "labelKeys2";
			this.labelKeys2.Size = new System.Drawing.Size(149, 12);
			this.labelKeys2.TabIndex = 7;
			this.labelKeys2.Text = "キー列（チェックした列で照合）";
			// 
			// comboBoxFileType2
			// 
			this.comboBoxFileType2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFileType2.FormattingEnabled = true;
			this.comboBoxFileType2.Location = new System.Drawing.Point(246, 70);
			this.comboBoxFileType2.Name = "comboBoxFileType2";
			this.comboBoxFileType2.Size = new System.Drawing.Size(70, 20);
			this.comboBoxFileType2.TabIndex = 6;
			// 
			// labelFileType2
			// 
			this.labelFileType2.AutoSize = true;
			this.labelFileType2.Location = new System.Drawing.Point(208, 74);
			this.labelFileType2.Name = "labelFileType2";
			this.labelFileType2.Size = new System.Drawing.Size(29, 12);
			this.labelFileType2.TabIndex = 5;
			this.labelFileType2.Text = "形式";
			// 
			// comboBoxMojiCode2
			// 
			this.comboBoxMojiCode2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxMojiCode2.FormattingEnabled = true;
			this.comboBoxMojiCode2.Location = new System.Drawing.Point(78, 70);
			this.comboBoxMojiCode2.Name = "comboBoxMojiCode2";
			this.comboBoxMojiCode2.Size = new System.Drawing.Size(110, 20);
			this.comboBoxMojiCode2.TabIndex = 4;
			// 
			// labelMojiCode2
			// 
			this.labelMojiCode2.AutoSize = true;
			this.labelMojiCode2.Location = new System.Drawing.Point(8, 74);
			this.labelMojiCode2.Name = "labelMojiCode2";
			this.labelMojiCode2.Size = new System.Drawing.Size(53, 12);
			this.labelMojiCode2.TabIndex = 3;
			this.labelMojiCode2.Text = "文字コード";
			// 
			// buttonFile2
			// 
			this.buttonFile2.Location = new System.Drawing.Point(294, 38);
			this.buttonFile2.Name = "buttonFile2";
			this.buttonFile2.Size = new System.Drawing.Size(70, 25);
			this.buttonFile2.TabIndex = 2;
			this.buttonFile2.Text = "参照...";
			this.buttonFile2.UseVisualStyleBackColor = true;
			this.buttonFile2.Click += new System.EventHandler(this.buttonFile2_Click);
			// 
			// textBoxFile2
			// 
			this.textBoxFile2.Location = new System.Drawing.Point(10, 41);
			this.textBoxFile2.Name = "textBoxFile2";
			this.textBoxFile2.Size = new System.Drawing.Size(278, 19);
			this.textBoxFile2.TabIndex = 1;
			// 
			// labelFile2
			// 
			this.labelFile2.AutoSize = true;
			this.labelFile2.Location = new System.Drawing.Point(8, 22);
			this.labelFile2.Name = "labelFile2";
			this.labelFile2.Size = new System.Drawing.Size(93, 12);
			this.labelFile2.TabIndex = 0;
			this.labelFile2.Text = "読み込みファイル";
			// 
			// groupBoxType
			// 
			this.groupBoxType.Controls.Add(this.radioWa);
			this.groupBoxType.Controls.Add(this.radioSa);
			this.groupBoxType.Controls.Add(this.radioMatch);
			this.groupBoxType.Location = new System.Drawing.Point(12, 332);
			this.groupBoxType.Name = "groupBoxType";
			this.groupBoxType.Size = new System.Drawing.Size(760, 96);
			this.groupBoxType.TabIndex = 3;
			this.groupBoxType.TabStop = false;
			this.groupBoxType.Text = "マッチングの種類";
			// 
			// radioWa
			// 
			this.radioWa.AutoSize = true;
			this.radioWa.Location = new System.Drawing.Point(14, 68);
			this.radioWa.Name = "radioWa";
			this.radioWa.Size = new System.Drawing.Size(371, 16);
			this.radioWa.TabIndex = 2;
			this.radioWa.Text = "和：両方のファイルのすべての行を、キーで結合して出力する";
			this.radioWa.UseVisualStyleBackColor = true;
			// 
			// radioSa
			// 
			this.radioSa.AutoSize = true;
			this.radioSa.Location = new System.Drawing.Point(14, 44);
			this.radioSa.Name = "radioSa";
			this.radioSa.Size = new System.Drawing.Size(383, 16);
			this.radioSa.TabIndex = 1;
			this.radioSa.Text = "差：ファイル1の行のうち、キーがファイル2にない行を出力する";
			this.radioSa.UseVisualStyleBackColor = true;
			// 
			// radioMatch
			// 
			this.radioMatch.AutoSize = true;
			this.radioMatch.Checked = true;
			this.radioMatch.Location = new System.Drawing.Point(14, 20);
			this.radioMatch.Name = "radioMatch";
			this.radioMatch.Size = new System.Drawing.Size(323, 16);
			this.radioMatch.TabIndex = 0;
			this.radioMatch.TabStop = true;
			this.radioMatch.Text = "一致：キーが両方のファイルにある行を出力する";
			this.radioMatch.UseVisualStyleBackColor = true;
			// 
			// groupBoxFileTo
			// 
			this.groupBoxFileTo.Controls.Add(this.comboBoxFileTypeTo);
			this.groupBoxFileTo.Controls.Add(this.labelFileTypeTo);
			this.groupBoxFileTo.Controls.Add(this.comboBoxMojiCodeTo);
			this.groupBoxFileTo.Controls.Add(this.labelMojiCodeTo);
			this.groupBoxFileTo.Controls.Add(this.buttonFileTo);
			this.groupBoxFileTo.Controls.Add(this.textBoxFileTo);
			this.groupBoxFileTo.Controls.Add(this.labelFileTo);
			this.groupBoxFileTo.Location = new System.Drawing.Point(12, 436);
			this.groupBoxFileTo.Name = "groupBoxFileTo";
			this.groupBoxFileTo.Size = new System.Drawing.Size(760, 82);
			this.groupBoxFileTo.TabIndex = 4;
			this.groupBoxFileTo.TabStop = false;
			this.groupBoxFileTo.Text = "出力ファイル";
			// 
			// comboBoxFileTypeTo
			// 
			this.comboBoxFileTypeTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFileTypeTo.FormattingEnabled = true;
			this.comboBoxFileTypeTo.Location = new System.Drawing.Point(246, 50);
			this.comboBoxFileTypeTo.Name = "comboBoxFileTypeTo";
			this.comboBoxFileTypeTo.Size = new System.Drawing.Size(70, 20);
			this.comboBoxFileTypeTo.TabIndex = 6;
			// 
			// labelFileTypeTo
			// 
			this.labelFileTypeTo.AutoSize = true;
			this.labelFileTypeTo.Location = new System.Drawing.Point(208, 54);
			this.labelFileTypeTo.Name = "labelFileTypeTo";
			this.labelFileTypeTo.Size = new System.Drawing.Size(29, 12);
			this.labelFileTypeTo.TabIndex = 5;
			this.labelFileTypeTo.Text = "形式";
			// 
			// comboBoxMojiCodeTo
			// 
			this.comboBoxMojiCodeTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxMojiCodeTo.FormattingEnabled = true;
			this.comboBoxMojiCodeTo.Location = new System.Drawing.Point(78, 50);
			this.comboBoxMojiCodeTo.Name = "comboBoxMojiCodeTo";
			this.comboBoxMojiCodeTo.Size = new System.Drawing.Size(110, 20);
			this.comboBoxMojiCodeTo.TabIndex = 4;
			// 
			// labelMojiCodeTo
			// 
			this.labelMojiCodeTo.AutoSize = true;
			this.labelMojiCodeTo.Location = new System.Drawing.Point(8, 54);
			this.labelMojiCodeTo.Name = "labelMojiCodeTo";
			this.labelMojiCodeTo.Size = new System.Drawing.Size(53, 12);
			this.labelMojiCodeTo.TabIndex = 3;
			this.labelMojiCodeTo.Text = "文字コード";
			// 
			// buttonFileTo
			// 
			this.buttonFileTo.Location = new System.Drawing.Point(680, 17);
			this.buttonFileTo.Name = "buttonFileTo";
			this.buttonFileTo.Size = new System.Drawing.Size(70, 25);
			this.buttonFileTo.TabIndex = 2;
			this.buttonFileTo.Text = "参照...";
			this.buttonFileTo.UseVisualStyleBackColor = true;
			this.buttonFileTo.Click += new System.EventHandler(this.buttonFileTo_Click);
			// 
			// textBoxFileTo
			// 
			this.textBoxFileTo.Location = new System.Drawing.Point(78, 20);
			this.textBoxFileTo.Name = "textBoxFileTo";
			this.textBoxFileTo.Size = new System.Drawing.Size(596, 19);
			this.textBoxFileTo.TabIndex = 1;
			// 
			// labelFileTo
			// 
			this.labelFileTo.AutoSize = true;
			this.labelFileTo.Location = new System.Drawing.Point(8, 24);
			this.labelFileTo.Name = "labelFileTo";
			this.labelFileTo.Size = new System.Drawing.Size(46, 12);
			this.labelFileTo.TabIndex = 0;
			this.labelFileTo.Text = "ファイル";
			// 
			// labelProgress
			// 
			this.labelProgress.Location = new System.Drawing.Point(12, 526);
			this.labelProgress.Name = "labelProgress";
			this.labelProgress.Size = new System.Drawing.Size(760, 16);
			this.labelProgress.TabIndex = 5;
			// 
			// progressBarMain
			// 
			this.progressBarMain.Location = new System.Drawing.Point(12, 548);
			this.progressBarMain.Maximum = 3;
			this.progressBarMain.Name = "progressBarMain";
			this.progressBarMain.Size = new System.Drawing.Size(496, 25);
			this.progressBarMain.Step = 1;
			this.progressBarMain.TabIndex = 6;
			// 
			// buttonExec
			// 
			this.buttonExec.Location = new System.Drawing.Point(520, 546);
			this.buttonExec.Name = "buttonExec";
			this.buttonExec.Size = new System.Drawing.Size(80, 29);
			this.buttonExec.TabIndex = 7;
			this.buttonExec.Text = "実行";
			this.buttonExec.UseVisualStyleBackColor = true;
			this.buttonExec.Click += new System.EventHandler(this.buttonExec_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Enabled = false;
			this.buttonCancel.Location = new System.Drawing.Point(606, 546);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(80, 29);
			this.buttonCancel.TabIndex = 8;
			this.buttonCancel.Text = "中止";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonQuit
			// 
			this.buttonQuit.Location = new System.Drawing.Point(692, 546);
			this.buttonQuit.Name = "buttonQuit";
			this.buttonQuit.Size = new System.Drawing.Size(80, 29);
			this.buttonQuit.TabIndex = 9;
			this.buttonQuit.Text = "終了";
			this.buttonQuit.UseVisualStyleBackColor = true;
			this.buttonQuit.Click += new System.EventHandler(this.buttonQuit_Click);
			// 
			// FormMatchingTool
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(784, 587);
			this.Controls.Add(this.buttonQuit);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonExec);
			this.Controls.Add(this.progressBarMain);
			this.Controls.Add(this.labelProgress);
			this.Controls.Add(this.groupBoxFileTo);
			this.Controls.Add(this.groupBoxType);
			this.Controls.Add(this.groupBoxFile2);
			this.Controls.Add(this.groupBoxFile1);
			this.Controls.Add(this.menuStripMain);
			this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MainMenuStrip = this.menuStripMain;
			this.MaximizeBox = false;
			this.Name = "FormMatchingTool";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "ListooL - マッチングツール";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMatchingTool_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMatchingTool_FormClosed);
			this.menuStripMain.ResumeLayout(false);
			this.menuStripMain.PerformLayout();
			this.groupBoxFile1.ResumeLayout(false);
			this.groupBoxFile1.PerformLayout();
			this.groupBoxFile2.ResumeLayout(false);
			this.groupBoxFile2.PerformLayout();
			this.groupBoxType.ResumeLayout(false);
			this.groupBoxType.PerformLayout();
			this.groupBoxFileTo.ResumeLayout(false);
			this.groupBoxFileTo.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.MenuStrip menuStripMain;
		private System.Windows.Forms.ToolStripMenuItem menuItemFile;
		private System.Windows.Forms.ToolStripMenuItem menuItemNew;
		private System.Windows.Forms.ToolStripMenuItem menuItemOpen;
		private System.Windows.Forms.ToolStripMenuItem menuItemSave;
		private System.Windows.Forms.ToolStripMenuItem menuItemSaveName;
		private System.Windows.Forms.ToolStripSeparator menuItemSeparator1;
		private System.Windows.Forms.ToolStripMenuItem menuItemQuit;
		private System.Windows.Forms.GroupBox groupBoxFile1;
		private System.Windows.Forms.CheckedListBox checkedListBoxKeys1;
		private System.Windows.Forms.Button buttonHeader1;
		private System.Windows.Forms.Label labelKeys1;
		private System.Windows.Forms.ComboBox comboBoxFileType1;
		private System.Windows.Forms.Label labelFileType1;
		private System.Windows.Forms.ComboBox comboBoxMojiCode1;
		private System.Windows.Forms.Label labelMojiCode1;
		private System.Windows.Forms.Button buttonFile1;
		private System.Windows.Forms.TextBox textBoxFile1;
		private System.Windows.Forms.Label labelFile1;
		private System.Windows.Forms.GroupBox groupBoxFile2;
		private System.Windows.Forms.CheckedListBox checkedListBoxKeys2;
		private System.Windows.Forms.Button buttonHeader2;
		private System.Windows.Forms.Label labelKeys2;
		private System.Windows.Forms.ComboBox comboBoxFileType2;
		private System.Windows.Forms.Label labelFileType2;
		private System.Windows.Forms.ComboBox comboBoxMojiCode2;
		private System.Windows.Forms.Label labelMojiCode2;
		private System.Windows.Forms.Button buttonFile2;
		private System.Windows.Forms.TextBox textBoxFile2;
		private System.Windows.Forms.Label labelFile2;
		private System.Windows.Forms.GroupBox groupBoxType;
		private System.Windows.Forms.RadioButton radioWa;
		private System.Windows.Forms.RadioButton radioSa;
		private System.Windows.Forms.RadioButton radioMatch;
		private System.Windows.Forms.GroupBox groupBoxFileTo;
		private System.Windows.Forms.ComboBox comboBoxFileTypeTo;
		private System.Windows.Forms.Label labelFileTypeTo;
		private System.Windows.Forms.ComboBox comboBoxMojiCodeTo;
		private System.Windows.Forms.Label labelMojiCodeTo;
		private System.Windows.Forms.Button buttonFileTo;
		private System.Windows.Forms.TextBox textBoxFileTo;
		private System.Windows.Forms.Label labelFileTo;
		private System.Windows.Forms.Label labelProgress;
		private System.Windows.Forms.ProgressBar progressBarMain;
		private System.Windows.Forms.Button buttonExec;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonQuit;
	}
}
