/*
 * Shows an error message in a modal dialog with an error icon, an OK button and a copy button.
 * ShowDialog(owner, str, err) stores the message and exception, writes the message and the
 * exception's Message into the read-only text box, and sizes the form with RecalcLayout. It then
 * opens the dialog through the ShowDialog overloads, which keep ModalCounter raised while it is
 * open. The copy button puts the product name and version, the message and the full exception text
 * on the clipboard.
 */
using System;
using System.Text;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace BELLERO
{
	/// <summary>エラーを通知するダイアログ</summary>
	public class FormError : System.Windows.Forms.Form
	{
		/// <summary>文字列</summary>
		public string		Str;
		/// <summary>エラー情報</summary>
		public Exception	Err;

		// designer -----
		private System.Windows.Forms.PictureBox pictureBox;
		private System.Windows.Forms.TextBox textBox;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonCopy;
		private System.ComponentModel.IContainer components;

		// ctor -----

		/// <summary>コンストラクタ</summary>
		public FormError()
		{
			InitializeComponent();
			FontUtil.ChangeFontUseAscent(this,
				FontPool.Get.GetFont(this.Font.SizeInPoints));
		}
		
		/// <summary>
		/// Widens the form by the amount the text box's preferred width exceeds its current width,
		/// capping the form's total width at 600. It then changes the form's height by the wrapped
		/// text height (never less than the icon's 32 pixels) minus the text box's old height. The
		/// text box is anchored on all four sides, so it follows both changes. Short text is moved
		/// down to centre it on the icon.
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
			
			using (System.Drawing.Graphics g = textBox.CreateGraphics())
			{
				
				Size measured = DrawingUtil.Ceiling(g.MeasureString(
					textBox.Text, textBox.Font, textBox.Width));
				int adjust = 0;
				// Example: text measured at 20 high gives adjust (32 - 20) / 2 = 6 and height 32,
				// so with the designer's 105-high box the form shrinks by 73 and the text moves
				// down 6.
				if (measured.Height < pictureBox.Height)
				{
					adjust = (pictureBox.Height - measured.Height) / 2;
				}
				int height = Math.Max(measured.Height, pictureBox.Height);
				this.Height = this.Height + height - textSize.Height;
				
				textBox.Top += adjust;
			}
		}

		/// <summary>表示する</summary>
		public DialogResult ShowDialog(IWin32Window owner, string str)
		{
			return ShowDialog(owner, str, null);
		}

		/// <summary>表示する</summary>
		public DialogResult ShowDialog(IWin32Window owner, string str,
			Exception err)
		{
			if (AppInfo.FormIcon != null) this.Icon = AppInfo.FormIcon;
			Str = str;
			Err = err;
			StringBuilder sb = new StringBuilder();
			sb.Append(str);
			if (err != null)
			{
				// The separator is added only when there is a message, so an empty str leaves just
				// the exception's Message.
				if (0 < sb.Length) sb.Append(" - ");
				sb.Append(err.Message);
			}
			// A dialog with no owner appears in the taskbar so it can still be found.
			ShowInTaskbar = (owner == null);
			textBox.Text = sb.ToString();
			pictureBox.Image = SystemIcons.Error.ToBitmap();
			RecalcLayout();
			return ShowDialog(owner);
		}

		/// <summary>表示する</summary>
		new public DialogResult ShowDialog()
		{
			using (new ReferenceCounter(ModalCounter.Get))
			{
				return base.ShowDialog();
			}
		}
		/// <summary>表示する</summary>
		new public DialogResult ShowDialog(IWin32Window owner)
		{
			using (new ReferenceCounter(ModalCounter.Get))
			{
				return base.ShowDialog(owner);
			}
		}
		
		void CloseDialog(DialogResult result)
		{
			DialogResult = result;
			Close();
		}

		private void buttonOk_Click(object sender, EventArgs e)
		{ CloseDialog(DialogResult.OK); }
		
		private void buttonCopy_Click(object sender, EventArgs e)
		{
			StringBuilder sb = new StringBuilder();
			try
			{
				sb.Append(ReflectionUtil.AssemblyProduct());
				sb.Append(" ");
				sb.Append(ReflectionUtil.AssemblyVersion());
			}
			catch
			{
				sb.Append("ApplicationName Version Failed !!");
			}
			// Str is the message exactly as passed in, without the exception's Message that the
			// text box shows.
			sb.Append("\r\n--------\r\n");
			sb.Append(Str);
			sb.Append("\r\n--------\r\n");
			if (Err != null) sb.Append(Err.ToString());
			// Passing true keeps the text on the clipboard after the application exits.
			Clipboard.SetDataObject(sb.ToString(), true);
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
			this.pictureBox = new System.Windows.Forms.PictureBox();
			this.textBox = new System.Windows.Forms.TextBox();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCopy = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBox
			// 
			this.pictureBox.Location = new System.Drawing.Point(12, 12);
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.Size = new System.Drawing.Size(32, 32);
			this.pictureBox.TabIndex = 0;
			this.pictureBox.TabStop = false;
			// 
			// textBox
			// 
			this.textBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox.Location = new System.Drawing.Point(58, 12);
			this.textBox.Multiline = true;
			this.textBox.Name = "textBox";
			this.textBox.ReadOnly = true;
			this.textBox.Size = new System.Drawing.Size(147, 105);
			this.textBox.TabIndex = 0;
			this.textBox.TabStop = false;
			this.textBox.Text = "「エラーですよ。」";
			// 
			// buttonOk
			// 
			this.buttonOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonOk.Location = new System.Drawing.Point(12, 126);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(94, 25);
			this.buttonOk.TabIndex = 1;
			this.buttonOk.Text = "OK";
			this.buttonOk.UseVisualStyleBackColor = true;
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// buttonCopy
			// 
			this.buttonCopy.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.buttonCopy.Location = new System.Drawing.Point(112, 126);
			this.buttonCopy.Name = "buttonCopy";
			this.buttonCopy.Size = new System.Drawing.Size(94, 25);
			this.buttonCopy.TabIndex = 2;
			this.buttonCopy.Text = "コピー(&C)";
			this.buttonCopy.UseVisualStyleBackColor = true;
			this.buttonCopy.Click += new System.EventHandler(this.buttonCopy_Click);
			// 
			// FormError
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.buttonOk;
			this.ClientSize = new System.Drawing.Size(217, 163);
			this.Controls.Add(this.buttonCopy);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.textBox);
			this.Controls.Add(this.pictureBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormError";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "エラー";
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
