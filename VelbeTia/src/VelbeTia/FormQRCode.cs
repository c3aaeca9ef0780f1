/*
 * Shows QRTitle as the window caption and heading, with the code drawn from QRCodeValue and the
 * value written below it. Both properties are read once on Load, so they must be set before the
 * form is shown. DrawQRCode is also used by the package query form to draw smaller codes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using QRCoder;

namespace VelbeTia
{
    /// <summary>
    /// 二维码窗体：显示标题、链接的二维码及链接文字，供手机扫码
    /// </summary>
    public partial class FormQRCode : Form
    {
        /// <summary>
        /// 二维码内容（链接）
        /// </summary>
        public string QRCodeValue { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        public string QRTitle { get; set; }

        public FormQRCode()
        {
            InitializeComponent();
        }

        private void FormQRCode_Load(object sender, EventArgs e)
        {
            this.Text = QRTitle;
            lbTitle.Text = QRTitle;
            lbUrl.Text = QRCodeValue;
            // A null value becomes an empty string, so the encoder always gets a string.
            pictureBox1.Image = DrawQRCode(QRCodeValue ?? "", 8);
        }

        /// <summary>
        /// 画出内容的二维码，pixels 为每个码点的像素数
        /// </summary>
        internal static Bitmap DrawQRCode(string value, int pixels)
        {
            // The generator, data and code objects are disposed after drawing, and the returned
            // bitmap belongs to the caller. The code uses error-correction level M.
            using (QRCodeGenerator generator = new QRCodeGenerator())
            using (QRCodeData data = generator.CreateQrCode(value, QRCodeGenerator.ECCLevel.M))
            using (QRCode code = new QRCode(data))
            {
                return code.GetGraphic(pixels);
            }
        }
    }
}
