namespace Renraro.ListTool
{
	partial class FormVersion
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
			this.labelProgramName = new System.Windows.Forms.Label();
			this.labelVersion = new System.Windows.Forms.Label();
			this.labelEdition = new System.Windows.Forms.Label();
			this.buttonOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelProgramName
			// 
			this.labelProgramName.Font = new System.Drawing.Font("MS UI Gothic", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labelProgramName.Location = new System.Drawing.Point(20, 20);
			this.labelProgramName.Name = "labelProgramName";
			this.labelProgramName.Size = new System.Drawing.Size(280, 36);
			this.labelProgramName.TabIndex = 0;
			this.labelProgramName.Text = "ListooL";
			// 
			// labelVersion
			// 
			this.labelVersion.Location = new System.Drawing.Point(22, 66);
			this.labelVersion.Name = "labelVersion";
			this.labelVersion.Size = new System.Drawing.Size(278, 20);
			this.labelVersion.TabIndex = 1;
			this.labelVersion.Text = "バージョン 1.0.0";
			// 
			// labelEdition
			// 
			this.labelEdition.Location = new System.Drawing.Point(22, 90);
			this.labelEdition.Name = "labelEdition";
			this.labelEdition.Size = new System.Drawing.Size(278, 20);
			this.labelEdition.TabIndex = 2;
			this.labelEdition.Text = "ライセンス：試用版";
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(220, 122);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(80, 29);
			this.buttonOK.TabIndex = 3;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// FormVersion
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.buttonOK;
			this.ClientSize = new System.Drawing.Size(320, 166);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.labelEdition);
			this.Controls.Add(this.labelVersion);
			this.Controls.Add(this.labelProgramName);
			this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormVersion";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "バージョン情報";
			this.Load += new System.EventHandler(this.FormVersion_Load);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Label labelProgramName;
		private System.Windows.Forms.Label labelVersion;
		private System.Windows.Forms.Label labelEdition;
		private System.Windows.Forms.Button buttonOK;
	}
}
