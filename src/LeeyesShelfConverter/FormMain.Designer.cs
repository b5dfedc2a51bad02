namespace LeeyesShelfConverter
{
	internal partial class FormMain
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button buttonShelf;
		private System.Windows.Forms.Button buttonExplorerShelf;
		private System.Windows.Forms.ComboBox comboBoxShelf;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.LinkLabel linkLabelMiruno;
		private System.Windows.Forms.GroupBox groupBoxShelf;
		private System.Windows.Forms.GroupBox groupBoxSaveFolder;
		private System.Windows.Forms.ComboBox comboBoxSaveFolder;
		private System.Windows.Forms.Button buttonExplorerSaveFolder;
		private System.Windows.Forms.Button buttonSaveFolder;
		private System.Windows.Forms.Button buttonAppAbout;

		/// <summary>使用中のリソースの解放</summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>コントロールの初期化</summary>
		private void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
			this.buttonShelf = new System.Windows.Forms.Button();
			this.buttonExplorerShelf = new System.Windows.Forms.Button();
			this.comboBoxShelf = new System.Windows.Forms.ComboBox();
			this.buttonOk = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.linkLabelMiruno = new System.Windows.Forms.LinkLabel();
			this.groupBoxShelf = new System.Windows.Forms.GroupBox();
			this.groupBoxSaveFolder = new System.Windows.Forms.GroupBox();
			this.comboBoxSaveFolder = new System.Windows.Forms.ComboBox();
			this.buttonExplorerSaveFolder = new System.Windows.Forms.Button();
			this.buttonSaveFolder = new System.Windows.Forms.Button();
			this.buttonAppAbout = new System.Windows.Forms.Button();
			this.groupBoxShelf.SuspendLayout();
			this.groupBoxSaveFolder.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonShelf
			// 
			this.buttonShelf.Location = new System.Drawing.Point(318, 48);
			this.buttonShelf.Name = "buttonShelf";
			this.buttonShelf.Size = new System.Drawing.Size(75, 24);
			this.buttonShelf.TabIndex = 1;
			this.buttonShelf.Text = "参照";
			this.buttonShelf.UseVisualStyleBackColor = true;
			this.buttonShelf.Click += new System.EventHandler(this.buttonShelf_Click);
			// 
			// buttonExplorerShelf
			// 
			this.buttonExplorerShelf.Location = new System.Drawing.Point(399, 48);
			this.buttonExplorerShelf.Name = "buttonExplorerShelf";
			this.buttonExplorerShelf.Size = new System.Drawing.Size(125, 24);
			this.buttonExplorerShelf.TabIndex = 2;
			this.buttonExplorerShelf.Text = "エクスプローラで表示";
			this.buttonExplorerShelf.UseVisualStyleBackColor = true;
			this.buttonExplorerShelf.Click += new System.EventHandler(this.buttonExplorerShelf_Click);
			// 
			// comboBoxShelf
			// 
			this.comboBoxShelf.FormattingEnabled = true;
			this.comboBoxShelf.Location = new System.Drawing.Point(6, 22);
			this.comboBoxShelf.Name = "comboBoxShelf";
			this.comboBoxShelf.Size = new System.Drawing.Size(518, 20);
			this.comboBoxShelf.TabIndex = 0;
			// 
			// buttonOk
			// 
			this.buttonOk.Location = new System.Drawing.Point(12, 270);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(532, 24);
			this.buttonOk.TabIndex = 7;
			this.buttonOk.Text = "変換";
			this.buttonOk.UseVisualStyleBackColor = true;
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(10, 9);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(366, 12);
			this.label3.TabIndex = 0;
			this.label3.Text = "Leeyes の本棚ファイル Shelf.lst を、一連のショートカットファイルに変換します";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(10, 38);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(283, 12);
			this.label4.TabIndex = 1;
			this.label4.Text = "ショートカットファイルは、エクスプローラーで表示可能なほか、";
			// 
			// linkLabelMiruno
			// 
			this.linkLabelMiruno.AutoSize = true;
			this.linkLabelMiruno.Location = new System.Drawing.Point(10, 56);
			this.linkLabelMiruno.Name = "linkLabelMiruno";
			this.linkLabelMiruno.Size = new System.Drawing.Size(285, 12);
			this.linkLabelMiruno.TabIndex = 3;
			this.linkLabelMiruno.TabStop = true;
			this.linkLabelMiruno.Text = "ミルノ PC フォトフレーム では、お気に入りとして利用できます";
			this.linkLabelMiruno.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelMiruno_LinkClicked);
			// 
			// groupBoxShelf
			// 
			this.groupBoxShelf.Controls.Add(this.comboBoxShelf);
			this.groupBoxShelf.Controls.Add(this.buttonExplorerShelf);
			this.groupBoxShelf.Controls.Add(this.buttonShelf);
			this.groupBoxShelf.Location = new System.Drawing.Point(12, 84);
			this.groupBoxShelf.Name = "groupBoxShelf";
			this.groupBoxShelf.Size = new System.Drawing.Size(530, 84);
			this.groupBoxShelf.TabIndex = 5;
			this.groupBoxShelf.TabStop = false;
			this.groupBoxShelf.Text = "&Leeyes の 本棚ファイル ( Shelf.lst )";
			// 
			// groupBoxSaveFolder
			// 
			this.groupBoxSaveFolder.Controls.Add(this.comboBoxSaveFolder);
			this.groupBoxSaveFolder.Controls.Add(this.buttonExplorerSaveFolder);
			this.groupBoxSaveFolder.Controls.Add(this.buttonSaveFolder);
			this.groupBoxSaveFolder.Location = new System.Drawing.Point(12, 174);
			this.groupBoxSaveFolder.Name = "groupBoxSaveFolder";
			this.groupBoxSaveFolder.Size = new System.Drawing.Size(530, 84);
			this.groupBoxSaveFolder.TabIndex = 6;
			this.groupBoxSaveFolder.TabStop = false;
			this.groupBoxSaveFolder.Text = "ショートカットファイルの保存先フォルダー(&F)";
			// 
			// comboBoxSaveFolder
			// 
			this.comboBoxSaveFolder.FormattingEnabled = true;
			this.comboBoxSaveFolder.Location = new System.Drawing.Point(6, 22);
			this.comboBoxSaveFolder.Name = "comboBoxSaveFolder";
			this.comboBoxSaveFolder.Size = new System.Drawing.Size(518, 20);
			this.comboBoxSaveFolder.TabIndex = 0;
			// 
			// buttonExplorerSaveFolder
			// 
			this.buttonExplorerSaveFolder.Location = new System.Drawing.Point(399, 48);
			this.buttonExplorerSaveFolder.Name = "buttonExplorerSaveFolder";
			this.buttonExplorerSaveFolder.Size = new System.Drawing.Size(125, 24);
			this.buttonExplorerSaveFolder.TabIndex = 2;
			this.buttonExplorerSaveFolder.Text = "エクスプローラで表示";
			this.buttonExplorerSaveFolder.UseVisualStyleBackColor = true;
			this.buttonExplorerSaveFolder.Click += new System.EventHandler(this.buttonExplorerSaveFolder_Click);
			// 
			// buttonSaveFolder
			// 
			this.buttonSaveFolder.Location = new System.Drawing.Point(318, 48);
			this.buttonSaveFolder.Name = "buttonSaveFolder";
			this.buttonSaveFolder.Size = new System.Drawing.Size(75, 24);
			this.buttonSaveFolder.TabIndex = 1;
			this.buttonSaveFolder.Text = "参照";
			this.buttonSaveFolder.UseVisualStyleBackColor = true;
			this.buttonSaveFolder.Click += new System.EventHandler(this.buttonSaveFolder_Click);
			// 
			// buttonAppAbout
			// 
			this.buttonAppAbout.Image = global::LeeyesShelfConverter.Properties.Resources.icon_32;
			this.buttonAppAbout.Location = new System.Drawing.Point(495, 9);
			this.buttonAppAbout.Name = "buttonAppAbout";
			this.buttonAppAbout.Size = new System.Drawing.Size(49, 69);
			this.buttonAppAbout.TabIndex = 8;
			this.buttonAppAbout.UseVisualStyleBackColor = true;
			this.buttonAppAbout.Click += new System.EventHandler(this.buttonAppAbout_Click);
			// 
			// FormMain
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(556, 309);
			this.Controls.Add(this.buttonAppAbout);
			this.Controls.Add(this.groupBoxSaveFolder);
			this.Controls.Add(this.groupBoxShelf);
			this.Controls.Add(this.linkLabelMiruno);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.buttonOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "FormMain";
			this.Text = "Leeyes 本棚変換";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
			this.Load += new System.EventHandler(this.FormMain_Load);
			this.Shown += new System.EventHandler(this.FormMain_Shown);
			this.groupBoxShelf.ResumeLayout(false);
			this.groupBoxSaveFolder.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
