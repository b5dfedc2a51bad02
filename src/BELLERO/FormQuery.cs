/*
 * Shows a modal question dialog in one of two modes. QueryYesNo has Yes and No buttons and a
 * question icon; QueryOK has a single centred button and an information icon. Each query method
 * sets the icon, the text and the type field, then sizes the form with RecalcLayout, and shows it
 * while ModalCounter stays raised. The button handlers read type to pick the result. QueryYesNoS
 * creates a dialog, runs one yes/no query and disposes it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace BELLERO
{
	/// <summary>確認を求めるダイアログ</summary>
	public class FormQuery : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button buttonNo;
		private System.Windows.Forms.Button buttonYes;
		private System.Windows.Forms.TextBox textBox;
		private System.Windows.Forms.PictureBox pictureBox;
		private System.ComponentModel.IContainer components;

		// ctor -----

		/// <summary>コンストラクタ</summary>
		public FormQuery()
		{
			InitializeComponent();
			FontUtil.ChangeFontUseAscent(this,
				FontPool.Get.GetFont(this.Font.SizeInPoints));
		}

		/// <summary>使用されているリソースに後処理を実行します。</summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナ生成のコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonNo = new System.Windows.Forms.Button();
			this.buttonYes = new System.Windows.Forms.Button();
			this.textBox = new System.Windows.Forms.TextBox();
			this.pictureBox = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonNo
			// 
			this.buttonNo.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.buttonNo.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonNo.Location = new System.Drawing.Point(110, 125);
			this.buttonNo.Name = "buttonNo";
			this.buttonNo.Size = new System.Drawing.Size(94, 25);
			this.buttonNo.TabIndex = 2;
			this.buttonNo.Text = "いいえ(&N)";
			this.buttonNo.UseVisualStyleBackColor = true;
			this.buttonNo.Click += new System.EventHandler(this.buttonNo_Click);
			// 
			// buttonYes
			// 
			this.buttonYes.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.buttonYes.Location = new System.Drawing.Point(10, 125);
			this.buttonYes.Name = "buttonYes";
			this.buttonYes.Size = new System.Drawing.Size(94, 25);
			this.buttonYes.TabIndex = 1;
			this.buttonYes.Text = "はい(&Y)";
			this.buttonYes.UseVisualStyleBackColor = true;
			this.buttonYes.Click += new System.EventHandler(this.buttonYes_Click);
			// 
			// textBox
			// 
			this.textBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox.Location = new System.Drawing.Point(56, 11);
			this.textBox.Multiline = true;
			this.textBox.Name = "textBox";
			this.textBox.ReadOnly = true;
			this.textBox.Size = new System.Drawing.Size(147, 105);
			this.textBox.TabIndex = 0;
			this.textBox.TabStop = false;
			this.textBox.Text = "メッセージ";
			// 
			// pictureBox
			// 
			this.pictureBox.Location = new System.Drawing.Point(10, 11);
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.Size = new System.Drawing.Size(32, 32);
			this.pictureBox.TabIndex = 4;
			this.pictureBox.TabStop = false;
			// 
			// FormQuery
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(215, 161);
			this.Controls.Add(this.buttonNo);
			this.Controls.Add(this.buttonYes);
			this.Controls.Add(this.textBox);
			this.Controls.Add(this.pictureBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormQuery";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "確認";
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		enum Type
		{
			OK = 0,
			YesNo = 1
		}
		/// <summary>
		/// Set before each showing; the Yes button returns Yes in YesNo mode and OK in OK mode, and
		/// the No button returns No or Cancel.
		/// </summary>
		Type	type = Type.YesNo;

		/// <summary>
		/// Uses the same sizing as FormError: the width grows toward the text's preferred width up
		/// to 600 in total. The height follows the wrapped text or the 32-pixel icon, whichever is
		/// taller, and text shorter than the icon is moved down by half the difference.
		/// </summary>
		void RecalcLayout()
		{
			Size textSize = textBox.Size;
			Size preferredSize = textBox.PreferredSize;
			
			int delta = preferredSize.Width - textSize.Width;
			if (0 < delta)
			{
				if (this.Width + delta <= 600)
				{
					this.Width += delta;
				}
				else
				{
					this.Width = 600;
				}
			}
			
			Graphics g = textBox.CreateGraphics();
			Size measured = DrawingUtil.Ceiling(g.MeasureString(
				textBox.Text, textBox.Font, textBox.Width));
			g.Dispose();
			int adjust = 0;
			if (measured.Height < pictureBox.Height)
			{
				adjust = (pictureBox.Height - measured.Height) / 2;
			}
			int height = Math.Max(measured.Height, pictureBox.Height);
			this.Height = this.Height + height - textSize.Height;
			
			textBox.Top += adjust;
		}

		/// <summary>はいいいえ</summary>
		public DialogResult QueryYesNo(IWin32Window owner, string text)
		{
			// ModalCounter stays raised for the whole query, including setup and layout as well as
			// the time the dialog is open.
			using (new ReferenceCounter(ModalCounter.Get))
			{
				if (AppInfo.FormIcon != null) this.Icon = AppInfo.FormIcon;
				type = Type.YesNo;
				ShowInTaskbar = (owner == null);
				textBox.Text = text;
				pictureBox.Image = SystemIcons.Question.ToBitmap();
				RecalcLayout();
				return ShowDialog(owner);
			}
		}
		/// <summary>はいいいえ</summary>
		public static DialogResult QueryYesNoS(IWin32Window owner, string text)
		{
			// The dialog is disposed as soon as it closes, whatever the result.
			using (FormQuery dialog = new FormQuery())
				return dialog.QueryYesNo(owner, text);
		}
		/// <summary>はい</summary>
		public DialogResult QueryOK(IWin32Window owner, string text)
		{
			using (new ReferenceCounter(ModalCounter.Get))
			{
				if (AppInfo.FormIcon != null) this.Icon = AppInfo.FormIcon;
				type = Type.OK;
				ShowInTaskbar = (owner == null);
				textBox.Text = text;
				pictureBox.Image = SystemIcons.Information.ToBitmap();
				// Centred before RecalcLayout widens the form. Because the button is anchored to
				// the bottom only, it moves by half of any width change and stays centred.
				buttonYes.Location  = SizeUtil.CenteringX(ClientRectangle, buttonYes.Bounds);
				buttonNo.Visible = false;
				RecalcLayout();
				return ShowDialog(owner);
			}
		}

		void CloseDialog(DialogResult result)
		{
			DialogResult = result;
			Close();
		}

		private void buttonYes_Click(object sender, EventArgs e)
		{
			switch (type)
			{
			case Type.YesNo:  CloseDialog(DialogResult.Yes); break;
			case Type.OK:     CloseDialog(DialogResult.OK); break;
			}
		}
		private void buttonNo_Click(object sender, EventArgs e)
		{
			switch (type)
			{
			case Type.YesNo:  CloseDialog(DialogResult.No); break;
			case Type.OK:     CloseDialog(DialogResult.Cancel); break;
			}
		}
	}
}
