/*
 * Shows the about dialog. The constructor keeps the designer's labelName text as a format string,
 * and the Load handler fills the icon, image, name, version and link from AppInfo, then widens the
 * window so the link fits. Both ShowDialog methods hide the base ones and hold ModalCounter
 * through a ReferenceCounter while the dialog is open; calls made through a plain Form reference
 * bypass this.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BELLERO
{
    partial class FormAbout : Form
    {
        private string nameFormat;

        public FormAbout()
        {
            InitializeComponent();
            // This must be read before FormAbout_Load replaces the text, because its "{0}"
            // placeholder is later filled with the display name.
            nameFormat = this.labelName.Text;
            Font = FontPool.Get.GetFont(Font.SizeInPoints);
        }

        public new DialogResult ShowDialog()
        {
            using (new ReferenceCounter(ModalCounter.Get))
            {
                return base.ShowDialog();
            }
        }
        public new DialogResult ShowDialog(IWin32Window owner)
        {
            using (new ReferenceCounter(ModalCounter.Get))
            {
                return base.ShowDialog(owner);
            }
        }

        private void FormAbout_Load(object sender, System.EventArgs e)
        {
            if (AppInfo.FormIcon != null)
            {
                this.Icon = AppInfo.FormIcon;
            }
            if (AppInfo.Image48 != null)
            {
                this.pictureBox.Image = AppInfo.Image48;
            }

            this.labelName.Text = string.Format(
                this.nameFormat,
                AppInfo.DisplayName);
            this.textBoxVersion.Text = AppInfo.DisplayVersion;
            this.linkLabelHomepage.Text = AppInfo.HomepageUrl;

            // ウィンドウ・サイズを調整する
            var linkLabelSize = this.linkLabelHomepage.GetPreferredSize(new Size(65535, 100));
            // The required width is the link's preferred width plus its left offset, plus the
            // window frame (Width minus ClientSize.Width) plus the margin to the right of the OK
            // button.
            linkLabelSize.Width += this.linkLabelHomepage.Bounds.Left;
            var size = this.ClientSize;
            var ditWidth = size.Width - this.buttonOK.Right;
            linkLabelSize.Width += this.Width - size.Width + ditWidth;

            // The window only ever grows to fit a long link; it is never shrunk.
            if (this.Width < linkLabelSize.Width)
            {
                this.Width = linkLabelSize.Width;
            }
        }

        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void linkLabelHomepage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ShellUtil.OpenUrl(this, sender as LinkLabel);
        }
    }
}
