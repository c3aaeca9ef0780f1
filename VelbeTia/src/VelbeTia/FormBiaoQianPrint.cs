/*
 * Draws one label per data row, first as preview bitmaps in the flow panel and then as printed
 * pages. Callers get the expected column layout from getDataSourceTable, load the label size and
 * field order from a template file with initTemplate, and supply rows with SetOutterDataSource;
 * each of these last two redraws the preview. drawLabel is shared by preview and printing, which
 * differ only in k, the drawing units per millimetre. Printing walks the rows through iPrintIndex,
 * which is reset at BeginPrint and advanced on each PrintPage.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using RenvaNo.VALVOZOHelper;

namespace VelbeTia
{
    /// <summary>
    /// 快递单、电子面单打印窗体：按模板把每行数据画成一张标签，预览并打印
    /// </summary>
    public partial class FormBiaoQianPrint : Form
    {
        /// <summary>
        /// 默认标签内容：字段按此顺序逐行打印，首行用大字
        /// </summary>
        private const string DEFAULT_FIELDS = "FetchCode,Receiver,Phone,Shelf,ExpressCompany,ExpressNO,EnterDate";
        /// <summary>
        /// 预览分辨率（屏幕的两倍大小）
        /// </summary>
        private const float PREVIEW_DPI = 192f;

        /// <summary>
        /// Stays null until SetOutterDataSource is called; the preview then shows zero labels.
        /// </summary>
        private DataTable dtSource = null;
        private string sTemplateCode = string.Empty;
        //标签尺寸，毫米
        private float fLabelWidth = 60;
        private float fLabelHeight = 40;
        private string[] arrFields = DEFAULT_FIELDS.Split(',');
        /// <summary>
        /// Index of the next row to print, shared by the BeginPrint and PrintPage handlers.
        /// </summary>
        private int iPrintIndex = 0;

        public FormBiaoQianPrint()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 标签数据表（空表），列为标签可显示的包裹字段
        /// </summary>
        public DataTable getDataSourceTable(string name)
        {
            DataTable dt = new DataTable(name);
            foreach (string col in DEFAULT_FIELDS.Split(','))
                dt.Columns.Add(col, typeof(string));
            return dt;
        }

        /// <summary>
        /// 从模板文件读取标签版式（节名为模板编号：Width、Height 毫米，Fields 字段顺序），没有则写入默认版式
        /// </summary>
        public void initTemplate(string templatePath, string templateCode)
        {
            IniXmlHelper ini = new IniXmlHelper(templatePath);
            // A template section with no Fields value counts as missing, and the default 60×40
            // layout is written into the file so later reads find it.
            if (ini.IniReadValue(templateCode, "Fields", "").Length == 0)
            {
                ini.IniWrite(templateCode, "Width", "60");
                ini.IniWrite(templateCode, "Height", "40");
                ini.IniWrite(templateCode, "Fields", DEFAULT_FIELDS);
            }
            sTemplateCode = templateCode;
            // float.Parse throws if the Width or Height text is not a number.
            fLabelWidth = float.Parse(ini.IniReadValue(templateCode, "Width", "60"));
            fLabelHeight = float.Parse(ini.IniReadValue(templateCode, "Height", "40"));
            // Empty entries are dropped, so "A,,B" yields two fields.
            arrFields = ini.IniReadValue(templateCode, "Fields", DEFAULT_FIELDS).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            refreshPreview();
        }

        /// <summary>
        /// 设置要打印的数据，一行一张标签
        /// </summary>
        public void SetOutterDataSource(DataTable dt)
        {
            dtSource = dt;
            refreshPreview();
        }

        /// <summary>
        /// 一行数据在标签上的文字，按模板字段顺序
        /// </summary>
        internal List<string> LabelLines(DataRow dr)
        {
            List<string> lines = new List<string>();
            foreach (string field in arrFields)
            {
                // Fields missing from the row's table are skipped, so a template may list more
                // fields than the data holds.
                if (!dr.Table.Columns.Contains(field)) continue;
                // The caption comes from Package.DictFieldName when the field is listed there;
                // otherwise the raw field name is used.
                string caption = Package.DictFieldName.ContainsKey(field) ? Package.DictFieldName[field] : field;
                lines.Add(caption + "：" + dr[field]);
            }
            return lines;
        }

        /// <summary>
        /// 从左上角画一张标签，k 为每毫米的绘图单位数；首行大字
        /// </summary>
        private void drawLabel(Graphics g, DataRow dr, float k)
        {
            float y = 2;
            List<string> lines = LabelLines(dr);
            for (int i = 0; i < lines.Count; i++)
            {
                // The first line is 5 mm and the rest 3.2 mm, and each step is 1.3 times the size,
                // so lines start at y = 2, 8.5, 12.66 mm and so on.
                float size = i == 0 ? 5f : 3.2f;
                // GraphicsUnit.World scales the font by the same k as the coordinates, so sizes
                // stay in millimetres at both preview and print scale.
                using (Font font = new Font("宋体", size * k, i == 0 ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.World))
                {
                    // Text is confined to a box with 2 mm margins on each side and one line's
                    // height; longer text may be cut off.
                    g.DrawString(lines[i], font, Brushes.Black, new RectangleF(2 * k, y * k, (fLabelWidth - 4) * k, size * 1.3f * k));
                }
                y += size * 1.3f;
            }
        }

        /// <summary>
        /// 预览：每行数据一张标签
        /// </summary>
        private void refreshPreview()
        {
            foreach (Control c in this.flowLayoutPanel1.Controls)
                ((PictureBox)c).Image.Dispose();
            // Disposing a control removes it from the collection, so the loop keeps taking index 0
            // until the panel is empty.
            while (this.flowLayoutPanel1.Controls.Count > 0)
                this.flowLayoutPanel1.Controls[0].Dispose();
            int iCount = dtSource == null ? 0 : dtSource.Rows.Count;
            this.lbInfo.Text = string.Format("标签模板：{0}  {1}×{2}毫米  共{3}张", sTemplateCode, fLabelWidth, fLabelHeight, iCount);
            for (int i = 0; i < iCount; i++)
            {
                // Millimetres become pixels at the preview DPI: 60 mm / 25.4 × 192 ≈ 453 px wide
                // and 40 mm ≈ 302 px high.
                int w = (int)(fLabelWidth / 25.4f * PREVIEW_DPI);
                int h = (int)(fLabelHeight / 25.4f * PREVIEW_DPI);
                Bitmap bmp = new Bitmap(w, h);
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    drawLabel(g, dtSource.Rows[i], PREVIEW_DPI / 25.4f);
                    // The border uses w-1 and h-1 so its right and bottom edges stay inside the
                    // bitmap.
                    g.DrawRectangle(Pens.DarkGray, 0, 0, w - 1, h - 1);
                }
                this.flowLayoutPanel1.Controls.Add(new PictureBox() { Image = bmp, SizeMode = PictureBoxSizeMode.AutoSize, Margin = new Padding(10) });
            }
        }

        /// <summary>
        /// 打印全部标签；没有打印机、没有标签或打印出错时返回 false 和原因
        /// </summary>
        internal bool PrintLabels(out string sMsg)
        {
            sMsg = string.Empty;
            if (PrinterSettings.InstalledPrinters.Count == 0)
            {
                sMsg = "没有安装打印机，无法打印标签！";
                return false;
            }
            if (dtSource == null || dtSource.Rows.Count == 0)
            {
                sMsg = "没有要打印的标签！";
                return false;
            }
            try
            {
                // PaperSize takes hundredths of an inch, so 60 mm / 0.254 gives 236 and 40 mm
                // gives 157.
                this.printDocument1.DefaultPageSettings.PaperSize = new PaperSize(sTemplateCode, (int)(fLabelWidth / 0.254f), (int)(fLabelHeight / 0.254f));
                this.printDocument1.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
                // StandardPrintController prints without the default progress dialog.
                this.printDocument1.PrintController = new StandardPrintController();
                this.printDocument1.Print();
                return true;
            }
            catch (Exception ex)
            {
                sMsg = "打印失败：" + ex.Message;
                return false;
            }
        }

        private void printDocument1_BeginPrint(object sender, PrintEventArgs e)
        {
            iPrintIndex = 0;
        }

        /// <summary>
        /// At 100 units per inch, k = 100 / 25.4 ≈ 3.94 units per millimetre.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            //打印页面单位为百分之一英寸
            drawLabel(e.Graphics, dtSource.Rows[iPrintIndex++], 100 / 25.4f);
            // More pages are requested until the last row is drawn, so 3 rows print three pages.
            e.HasMorePages = iPrintIndex < dtSource.Rows.Count;
        }

        private void btPrint_Click(object sender, EventArgs e)
        {
            string sMsg;
            if (PrintLabels(out sMsg))
                this.lbInfo.Text = "标签已送打印机";
            else
                MessageBox.Show(this, sMsg, "提示");
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
