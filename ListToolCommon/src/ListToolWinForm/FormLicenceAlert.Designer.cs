namespace Renraro.ListTool
{
	partial class FormLicenceAlert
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
			this.labelMessage = new System.Windows.Forms.Label();
			this.labelTermEnd = new System.Windows.Forms.Label();
			this.labelRenew = new System.Windows.Forms.Label();
			this.buttonOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelMessage
			// 
			this.labelMessage.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labelMessage.ForeColor = System.Drawing.Color.Red;
			this.labelMessage.Location = new System.Drawing.Point(20, 24);
			this.labelMessage.Name = "labelMessage";
			this.labelMessage.Size = new System.Drawing.Size(400, 24);
			this.labelMessage.TabIndex = 0;
			this.labelMessage.Text = "製品版ライセンスは、あと 10 日で終了します。";
			// 
			// labelTermEnd
			// 
			this.labelTermEnd.Location = new System.Drawing.Point(20, 60);
			this.labelTermEnd.Name = "labelTermEnd";
			this.labelTermEnd.Size = new System.Drawing.Size(400, 20);
			this.labelTermEnd.TabIndex = 1;
			this.labelTermEnd.Text = "ライセンスの有効期限：";
			// 
			// labelRenew
			// 
			this.labelRenew.Location = new System.Drawing.Point(20, 88);
			this.labelRenew.Name = "labelRenew";
			this.labelRenew.Size = new System.Drawing.Size(400, 36);
			this.labelRenew.TabIndex = 2;
			this.labelRenew.Text = "引き続きご利用いただくには、ライセンスの更新をお願いいたします。";
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(340, 132);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(80, 29);
			this.buttonOK.TabIndex = 3;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// FormLicenceAlert
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.buttonOK;
			this.ClientSize = new System.Drawing.Size(440, 176);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.labelRenew);
			this.Controls.Add(this.labelTermEnd);
			this.Controls.Add(this.labelMessage);
			this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormLicenceAlert";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ライセンス期限のお知らせ";
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Label labelMessage;
		private System.Windows.Forms.Label labelTermEnd;
		private System.Windows.Forms.Label labelRenew;
		private System.Windows.Forms.Button buttonOK;
	}
}
