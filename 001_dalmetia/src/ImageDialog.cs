using DevExpress.XtraEditors.Controls;
using System.Windows.Forms;

namespace dalmetia
{
    public class ImageDialog : Form
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PictureEdit pctImg;

        public ImageDialog()
        {
            InitializeComponent();
        }
        public string Title
        {
            set { this.Text = value; }
        }
        public System.Drawing.Image ImageObj
        {
            set
            {
                // The cast keeps the fraction: 1200x800 gives 1.5, so width 460, where integer
                // division gives 1. 1400x800 gives exactly 1.75, so width 700.
                if ((double)value.Width / value.Height >= 1.75)
                    this.pctImg.Width = 700;
                else
                    this.pctImg.Width = 460;
                this.pctImg.Image = value;
            }
        }
        public string ImageName
        {
            set
            {
                // The client area is the image plus pctImg's border. If pctImg is 304 wide with a
                // 300 client width, a 400-pixel image gives 404. The image is read from a copy of
                // the file's bytes, so the file is not kept locked.
                this.pctImg.Image = System.Drawing.Image.FromStream(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(value)));
                System.Drawing.Image img = this.pctImg.Image;
                if (img != null)
                    this.ClientSize = new System.Drawing.Size(img.Width + (pctImg.Width - pctImg.ClientSize.Width), img.Height + (pctImg.Height - pctImg.ClientSize.Height));
            }
        }
        public DevExpress.XtraEditors.Controls.PictureSizeMode SizeMode
        {
            set { this.pctImg.Properties.SizeMode = value; }
        }
        /// <summary>
        /// KeyPreview routes keys here before pctImg. KeyPress fires only for character keys, so
        /// arrows do not close the dialog.
        /// </summary>
        private void ImageDialog_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pctImg = new DevExpress.XtraEditors.PictureEdit();
            this.SuspendLayout();
            // 
            // pctImg
            // 
            this.pctImg.Location = new System.Drawing.Point(0, 0);
            this.pctImg.Name = "pctImg";
            // 
            // ImageDialog
            // 
            this.Controls.Add(this.pctImg);
            this.KeyPreview = true;
            this.Name = "ImageDialog";
            this.KeyPress += new KeyPressEventHandler(this.ImageDialog_KeyPress);
            this.ResumeLayout(false);
        }
    }
}
