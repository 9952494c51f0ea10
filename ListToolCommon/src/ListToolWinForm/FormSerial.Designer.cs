namespace Renraro.ListTool
{
	partial class FormSerial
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
			this.labelSerialNo = new System.Windows.Forms.Label();
			this.textBoxSerialNo = new System.Windows.Forms.TextBox();
			this.labelNote = new System.Windows.Forms.Label();
			this.buttonCertify = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelSerialNo
			// 
			this.labelSerialNo.AutoSize = true;
			this.labelSerialNo.Location = new System.Drawing.Point(18, 22);
			this.labelSerialNo.Name = "labelSerialNo";
			this.labelSerialNo.Size = new System.Drawing.Size(65, 12);
			this.labelSerialNo.TabIndex = 0;
			this.labelSerialNo.Text = "シリアル番号";
			// 
			// textBoxSerialNo
			// 
			this.textBoxSerialNo.Location = new System.Drawing.Point(20, 42);
			this.textBoxSerialNo.MaxLength = 100;
			this.textBoxSerialNo.Name = "textBoxSerialNo";
			this.textBoxSerialNo.Size = new System.Drawing.Size(380, 19);
			this.textBoxSerialNo.TabIndex = 1;
			// 
			// labelNote
			// 
			this.labelNote.Location = new System.Drawing.Point(18, 72);
			this.labelNote.Name = "labelNote";
			this.labelNote.Size = new System.Drawing.Size(382, 52);
			this.labelNote.TabIndex = 2;
			this.labelNote.Text = "購入時にお知らせしたシリアル番号を入力して「認証」を押してください。\r\n空のまま認証すると、登録されているライセンスを削除します。";
			// 
			// buttonCertify
			// 
			this.buttonCertify.Location = new System.Drawing.Point(234, 134);
			this.buttonCertify.Name = "buttonCertify";
			this.buttonCertify.Size = new System.Drawing.Size(80, 29);
			this.buttonCertify.TabIndex = 3;
			this.buttonCertify.Text = "認証";
			this.buttonCertify.UseVisualStyleBackColor = true;
			this.buttonCertify.Click += new System.EventHandler(this.buttonCertify_Click);
			// 
			// buttonClose
			// 
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.Location = new System.Drawing.Point(320, 134);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(80, 29);
			this.buttonClose.TabIndex = 4;
			this.buttonClose.Text = "閉じる";
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// FormSerial
			// 
			this.AcceptButton = this.buttonCertify;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(420, 178);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.buttonCertify);
			this.Controls.Add(this.labelNote);
			this.Controls.Add(this.textBoxSerialNo);
			this.Controls.Add(this.labelSerialNo);
			this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormSerial";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "シリアルキー入力";
			this.Load += new System.EventHandler(this.FormSerial_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label labelSerialNo;
		private System.Windows.Forms.Label labelNote;
		private System.Windows.Forms.TextBox textBoxSerialNo;
		private System.Windows.Forms.Button buttonCertify;
		private System.Windows.Forms.Button buttonClose;
	}
}
