namespace Renraro.ListTool
{
	partial class FormMenu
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMenu));
			this.labelSerialKey = new System.Windows.Forms.Label();
			this.labelBasic = new System.Windows.Forms.Label();
			this.labelMatching = new System.Windows.Forms.Label();
			this.labelVersion = new System.Windows.Forms.Label();
			this.labelReleaseNote = new System.Windows.Forms.Label();
			this.labelHomePage = new System.Windows.Forms.Label();
			this.labelManual = new System.Windows.Forms.Label();
			this.labelQuit = new System.Windows.Forms.Label();
			this.labelEdition = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// labelSerialKey
			// 
			this.labelSerialKey.BackColor = System.Drawing.Color.Transparent;
			this.labelSerialKey.Location = new System.Drawing.Point(562, 42);
			this.labelSerialKey.Name = "labelSerialKey";
			this.labelSerialKey.Size = new System.Drawing.Size(201, 42);
			this.labelSerialKey.TabIndex = 1;
			this.labelSerialKey.Click += new System.EventHandler(this.labelSerialKey_Click);
			this.labelSerialKey.MouseEnter += new System.EventHandler(this.labelButton_MouseEnter);
			this.labelSerialKey.MouseLeave += new System.EventHandler(this.labelButton_MouseLeave);
			// 
			// labelBasic
			// 
			this.labelBasic.BackColor = System.Drawing.Color.Transparent;
			this.labelBasic.Location = new System.Drawing.Point(96, 143);
			this.labelBasic.Name = "labelBasic";
			this.labelBasic.Size = new System.Drawing.Size(275, 224);
			this.labelBasic.TabIndex = 5;
			this.labelBasic.Click += new System.EventHandler(this.labelBasic_Click);
			this.labelBasic.MouseEnter += new System.EventHandler(this.labelButton_MouseEnter);
			this.labelBasic.MouseLeave += new System.EventHandler(this.labelButton_MouseLeave);
			// 
			// labelMatching
			// 
			this.labelMatching.BackColor = System.Drawing.Color.Transparent;
			this.labelMatching.Location = new System.Drawing.Point(464, 143);
			this.labelMatching.Name = "labelMatching";
			this.labelMatching.Size = new System.Drawing.Size(197, 224);
			this.labelMatching.TabIndex = 6;
			this.labelMatching.Click += new System.EventHandler(this.labelMatching_Click);
			this.labelMatching.MouseEnter += new System.EventHandler(this.labelButton_MouseEnter);
			this.labelMatching.MouseLeave += new System.EventHandler(this.labelButton_MouseLeave);
			// 
			// labelVersion
			// 
			this.labelVersion.BackColor = System.Drawing.Color.Transparent;
			this.labelVersion.Location = new System.Drawing.Point(223, 425);
			this.labelVersion.Name = "labelVersion";
			this.labelVersion.Size = new System.Drawing.Size(126, 24);
			this.labelVersion.TabIndex = 10;
			this.labelVersion.Click += new System.EventHandler(this.labelVersion_Click);
			this.labelVersion.MouseEnter += new System.EventHandler(this.labelButton_MouseEnter);
			this.labelVersion.MouseLeave += new System.EventHandler(this.labelButton_MouseLeave);
			// 
			// labelReleaseNote
			// 
			this.labelReleaseNote.BackColor = System.Drawing.Color.Transparent;
			this.labelReleaseNote.Location = new System.Drawing.Point(377, 425);
			this.labelReleaseNote.Name = "labelReleaseNote";
			this.labelReleaseNote.Size = new System.Drawing.Size(124, 24);
			this.labelReleaseNote.TabIndex = 11;
			this.labelReleaseNote.Click += new System.EventHandler(this.labelReleaseNote_Click);
			this.labelReleaseNote.MouseEnter += new System.EventHandler(this.labelButton_MouseEnter);
			this.labelReleaseNote.MouseLeave += new System.EventHandler(this.labelButton_MouseLeave);
			// 
			// labelHomePage
			// 
			this.labelHomePage.BackColor = System.Drawing.Color.Transparent;
			this.labelHomePage.Location = new System.Drawing.Point(521, 425);
			this.labelHomePage.Name = "labelHomePage";
			this.labelHomePage.Size = new System.Drawing.Size(126, 24);
			this.labelHomePage.TabIndex = 12;
			this.labelHomePage.Click += new System.EventHandler(this.labelHomePage_Click);
			this.labelHomePage.MouseEnter += new System.EventHandler(this.labelButton_MouseEnter);
			this.labelHomePage.MouseLeave += new System.EventHandler(this.labelButton_MouseLeave);
			// 
			// labelManual
			// 
			this.labelManual.BackColor = System.Drawing.Color.Transparent;
			this.labelManual.Location = new System.Drawing.Point(67, 425);
			this.labelManual.Name = "labelManual";
			this.labelManual.Size = new System.Drawing.Size(127, 24);
			this.labelManual.TabIndex = 13;
			this.labelManual.Click += new System.EventHandler(this.labelManual_Click);
			this.labelManual.MouseEnter += new System.EventHandler(this.labelButton_MouseEnter);
			this.labelManual.MouseLeave += new System.EventHandler(this.labelButton_MouseLeave);
			// 
			// labelQuit
			// 
			this.labelQuit.BackColor = System.Drawing.Color.Transparent;
			this.labelQuit.Location = new System.Drawing.Point(674, 414);
			this.labelQuit.Name = "labelQuit";
			this.labelQuit.Size = new System.Drawing.Size(87, 37);
			this.labelQuit.TabIndex = 14;
			this.labelQuit.Click += new System.EventHandler(this.labelQuit_Click);
			this.labelQuit.MouseEnter += new System.EventHandler(this.labelButton_MouseEnter);
			this.labelQuit.MouseLeave += new System.EventHandler(this.labelButton_MouseLeave);
			// 
			// labelEdition
			// 
			this.labelEdition.BackColor = System.Drawing.Color.Transparent;
			this.labelEdition.Font = new System.Drawing.Font("MS UI Gothic", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labelEdition.ForeColor = System.Drawing.Color.Red;
			this.labelEdition.Location = new System.Drawing.Point(454, 48);
			this.labelEdition.Name = "labelEdition";
			this.labelEdition.Size = new System.Drawing.Size(98, 35);
			this.labelEdition.TabIndex = 15;
			this.labelEdition.Text = "試用版";
			// 
			// FormMenu
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = new System.Drawing.Size(780, 511);
			this.Controls.Add(this.labelEdition);
			this.Controls.Add(this.labelQuit);
			this.Controls.Add(this.labelManual);
			this.Controls.Add(this.labelHomePage);
			this.Controls.Add(this.labelReleaseNote);
			this.Controls.Add(this.labelVersion);
			this.Controls.Add(this.labelMatching);
			this.Controls.Add(this.labelBasic);
			this.Controls.Add(this.labelSerialKey);
			this.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "FormMenu";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "ListooL";
			this.Load += new System.EventHandler(this.FormMenu_Load);
			this.VisibleChanged += new System.EventHandler(this.FormMenu_VisibleChanged);
			this.ResumeLayout(false);

		}

		#endregion
		private System.Windows.Forms.Label labelSerialKey;
		private System.Windows.Forms.Label labelBasic;
		private System.Windows.Forms.Label labelMatching;
		private System.Windows.Forms.Label labelVersion;
		private System.Windows.Forms.Label labelReleaseNote;
		private System.Windows.Forms.Label labelHomePage;
		private System.Windows.Forms.Label labelManual;
		private System.Windows.Forms.Label labelQuit;
		private System.Windows.Forms.Label labelEdition;
	}
}
