/*
 * Collects dropped image files into a grid with a thumbnail and the original size of each, then
 * resizes every listed file on a worker thread and saves it to a chosen folder in a chosen format.
 * dgv_DragDrop uses ht to reject repeated paths and GetImage to build 50 px thumbnails.
 * btnExec_Click copies the settings into the SaveVal* fields and outMode, sets Exec and starts th
 * on ExecMain. ExecMain runs GetImage and SaveImage for each row and writes a result mark, and
 * SetVal moves progress onto the UI thread and ends the run at the last row. The Exec setter locks
 * or unlocks the inputs, and the enabled state of the size boxes is what GetMode reads as the
 * resize rule.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using ResizeImg.ctrl;

namespace ResizeImg
{
    /// <summary>
    /// frmResizeImg.cs
    /// </summary>
    public partial class frmResizeImg : Form
    {
        /// <summary>
        /// 画像の縦幅の最大値 [px]
        /// </summary>
        private const int ImgMaxHeight = 50;

        /// <summary>
        /// dgvのカラム
        /// </summary>
        private enum eCols
        {
            /// <summary>
            /// Cell indexes used throughout; they must match the order in which the designer adds
            /// colResult, colThum, colPath, colWidth and colHeight to dgv.
            /// </summary>
            Result = 0,
            Thumbnail = 1,
            Path = 2,
            Width = 3,
            Height = 4
        }

        /// <summary>
        /// 出力するファイルの拡張子
        /// </summary>
        private enum eFormat
        {
            /// <summary>
            /// The constructor adds these values to cbFormat in declaration order, so SelectedIndex
            /// 0 selects JPG.
            /// </summary>
            JPG = 0,
            GIF,
            PNG,
            BMP,
            ICO,
            TIFF,
            EMF,
            EXIF,
            WMF
        }

        /// <summary>
        /// Resize rule passed to GetImage; GetMode picks it from whichever size text box SetMode
        /// left enabled.
        /// </summary>
        enum eMode
        {
            SetMaxHeightPx = 0,
            SetMaxHeightPc,
            SetMaxWidthPx
        }

        // Result
        private const string ResultNone = "-";
        /// <summary>
        /// Marks written into the Result column; every row is reset to ResultNone before each run.
        /// </summary>
        private const string ResultOK = "○";
        private const string ResultNG = "×";

        private delegate void SetValDelegate(int value);
        private delegate bool GetValDelegate();

        /// <summary>
        /// フォルダ選択ダイアログ
        /// </summary>
        FolderBrowserDialog fbd = new FolderBrowserDialog();

        /// <summary>
        /// 出力パス
        /// </summary>
        string outputPath = "";

        /// <summary>
        /// ctor
        /// </summary>
        public frmResizeImg()
        {
            // Must run first, because the combo boxes filled below are created by
            // InitializeComponent.
            InitializeComponent();

            // Maps each listed file path to true; only the keys matter, and they are kept in step
            // with the grid rows.
            ht = new Hashtable();

            // 補間方式のコンボボックスを初期化
            foreach (InterpolationMode val in Enum.GetValues(typeof(InterpolationMode)))
            {
                // Invalid is skipped because Graphics.InterpolationMode rejects it.
                if (val != InterpolationMode.Invalid) cbIm.Items.Add(val);
            }
            // The selected mode is also used for the thumbnails built on drop.
            cbIm.SelectedIndex = 0;

            // 出力形式のコンボボックスを構成
            foreach (eFormat val in Enum.GetValues(typeof(eFormat)))
            {
                this.cbFormat.Items.Add(val);
            }
            // Setting SelectedIndex raises cbFormat_SelectedIndexChanged, so SetFormatMode sets
            // txtQuality's state for the default format.
            cbFormat.SelectedIndex = 0;

            fbd.Description = "出力先フォルダを選択";

            // Going through the property runs SetExecMode, which calls SetMode and SetFormatMode.
            // With rbHeight and rbHeightPx checked in the designer, GetMode starts out as
            // SetMaxHeightPx.
            Exec = false;
        }

        /// <summary>
        /// ハッシュ値クリア
        /// </summary>
        private void ClearHash()
        {
            // Empties only the path table; grid rows are left as they are.
            ht.Clear();
        }

        #region dgv_DragEnter

        /// <summary>
        /// Any drag is accepted here; folders, repeats and unreadable files are filtered out in
        /// dgv_DragDrop.
        /// </summary>
        private void dgv_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.All;
        }

        #endregion

        #region dgv_DragDrop

        /// <summary>
        /// For each dropped path, repeats and folders are skipped. The original is opened to read
        /// its size, and a separate thumbnail ImgMaxHeight px high is built by GetImage. A row is
        /// added only when the thumbnail succeeds.
        /// </summary>
        private void dgv_DragDrop(object sender, DragEventArgs e)
        {
            // 変換中は一覧を変更しない（ExecMainが行を番号で読むため）
            if (Exec) return;

            // ドラッグアンドドロップされたファイルを取得
            string[] fileList = (string[])e.Data.GetData(DataFormats.FileDrop);

            // ファイルの分の繰り返し
            foreach (string file in fileList)
            {
                // 同じファイルが無いかチェック
                if (ht.ContainsKey(file)) continue;

                // 画像ファイルでなければ無視
                if (Directory.Exists(file)) continue;
                // The path goes into ht before the file is loaded. A file that throws is dropped
                // silently but stays in ht, so dropping it again is ignored.
                try
                {
                    ht.Add(file, true);

                    // 画像を開く
                    Image temp1 = Image.FromFile(file);

                    // サムネイルを取得
                    Image temp2 = GetImage(file, ImgMaxHeight,
                        eMode.SetMaxHeightPx, (InterpolationMode)cbIm.SelectedItem);

                    // サムネイルが取れれば表示
                    if (temp2 != null)
                    {
                        // dgvに追加
                        dgv.Rows.Add();
                        // The row is made as tall as the thumbnail so the image is shown at full
                        // size.
                        dgv.Rows[dgv.Rows.Count - 1].Height = ImgMaxHeight;
                        dgv.Rows[dgv.Rows.Count - 1].Cells[(int)eCols.Result].Value = ResultNone;
                        dgv.Rows[dgv.Rows.Count - 1].Cells[(int)eCols.Thumbnail].Value = temp2;
                        dgv.Rows[dgv.Rows.Count - 1].Cells[(int)eCols.Path].Value = file;
                        // Original pixel sizes are stored as ints; the designer styles show them
                        // right-aligned with the N0 format.
                        dgv.Rows[dgv.Rows.Count - 1].Cells[(int)eCols.Width].Value = temp1.Width;
                        dgv.Rows[dgv.Rows.Count - 1].Cells[(int)eCols.Height].Value = temp1.Height;
                    }

                    // The original is needed only for its size; the thumbnail is its own bitmap,
                    // so the original can be released.
                    temp1.Dispose();
                }
                catch
                {
                }
            }
        }

        #endregion

        #region GetImage

        /// <summary>
        /// 画像ファイルパスからリサイズした画像を取得
        /// </summary>
        /// <param name="filePath">パス</param>
        /// <param name="maxValue">指定した値へ</param>
        /// <param name="mode">モード</param>
        /// <param name="im">補間方式</param>
        /// <returns>リサイズする画像</returns>
        private Image GetImage(string filePath, int maxValue, eMode mode, InterpolationMode im)
        {
            // Loads the file, works out the target size for the mode, draws the whole source into
            // a new Bitmap with the given interpolation, and returns it; on any failure it returns
            // null.
            Image temp1 = null, temp2;
            Graphics g;
            int height = 0, width = 0;

            try
            {
                // 画像を読み込む
                temp1 = Image.FromFile(filePath);

                switch (mode)
                {
                    case eMode.SetMaxHeightPx: // 縦の長さを指定する
                        // 出力するピクセルを取得
                        height = CheckZero(maxValue);
                        // Example: maxValue 50 with a 400x300 source gives height 50 and width
                        // floor(50/300*400) = floor(66.67) = 66.
                        width = CheckZero((int)Math.Floor(((double)(height) / temp1.Height) * temp1.Width));
                        break;

                    case eMode.SetMaxHeightPc: // 縦の長さから比率を求める 
                        // Example: maxValue 40 (percent) with a 400x300 source gives height
                        // floor(300*40/100) = 120 and width floor(120/300*400) = 160.
                        height = CheckZero((int)Math.Floor((temp1.Height * (double)maxValue) / 100));
                        width = CheckZero((int)Math.Floor(((double)(height) / temp1.Height) * temp1.Width));
                        break;

                    case eMode.SetMaxWidthPx: // 横幅を指定する
                        width = CheckZero(maxValue);
                        // Example: maxValue 100 with a 400x300 source gives height
                        // floor(100/400*300) = 75; a 1000x1 source gives floor(0.1) = 0, which
                        // CheckZero turns into 1.
                        height = CheckZero((int)Math.Floor(((double)(width) / temp1.Width) * temp1.Height));
                        break;
                }

                // 出力する画像用意
                temp2 = new Bitmap(width, height);
                // The Graphics is disposed before returning so that only the bitmap outlives the
                // call.
                g = Graphics.FromImage(temp2);

                g.InterpolationMode = im;
                // Scales the full source rectangle into width x height at the origin.
                g.DrawImage(temp1, 0, 0, width, height);
                g.Dispose();

                // 元画像を開放
                temp1.Dispose();

                return temp2;
            }
            catch
            {
                // 元画像を開放
                if (temp1 != null) temp1.Dispose();
                // Callers read null as unreadable or unscalable: dgv_DragDrop adds no row and
                // ExecMain marks the row NG.
                return null;
            }
        }

        #endregion

        #region CheckZero

        /// <summary>
        /// 0チェック（0の時は1に置き換える）
        /// </summary>
        private int CheckZero(int num)
        {
            // Math.Floor can give 0 for tiny ratios, and a Bitmap needs positive dimensions, so 0
            // becomes 1. Other values, negatives included, pass through.
            if (num == 0) return 1;
            return num;
        }

        #endregion

        #region rb*_CheckedChanged

        /// <summary>
        /// CheckedChanged fires on both the button that is checked and the one that is unchecked,
        /// so SetMode can run twice per click; it only sets Enabled flags, so repeating it does
        /// nothing more.
        /// </summary>
        private void rbHeight_CheckedChanged(object sender, EventArgs e)
        {
            SetMode();
        }

        private void rbWidth_CheckedChanged(object sender, EventArgs e)
        {
            SetMode();
        }

        private void rbHeightPx_CheckedChanged(object sender, EventArgs e)
        {
            SetMode();
        }

        private void rbHeightPc_CheckedChanged(object sender, EventArgs e)
        {
            SetMode();
        }

        private void rbWidthPx_CheckedChanged(object sender, EventArgs e)
        {
            SetMode();
        }

        private void rbWidthPc_CheckedChanged(object sender, EventArgs e)
        {
            SetMode();
        }

        #region SetMode

        /// <summary>
        /// モードを設定
        /// </summary>
        private void SetMode()
        {
            // Enables only the controls of the chosen group and the text box of the chosen unit.
            // GetMode relies on exactly that box being enabled.
            if (rbHeight.Checked)
            {

                rbWidthPx.Enabled = false;
                txtWidthPx.Enabled = false;
                rbHeightPx.Enabled = true;
                rbHeightPc.Enabled = true;
                if (rbHeightPx.Checked)
                {
                    txtHeightPx.Enabled = true;
                    txtHeightPc.Enabled = false;
                }
                else
                {
                    txtHeightPx.Enabled = false;
                    txtHeightPc.Enabled = true;
                }
            }
            else
            {
                rbHeightPx.Enabled = false;
                rbHeightPc.Enabled = false;
                txtHeightPx.Enabled = false;
                txtHeightPc.Enabled = false;
                rbWidthPx.Enabled = true;
                // rbWidthPx is the only option in the width group, so this branch decides whether
                // the width box can be used.
                if (rbWidthPx.Checked)
                {
                    txtWidthPx.Enabled = true;
                }
                else
                {
                    txtWidthPx.Enabled = false;
                }
            }
        }

        #endregion

        #region GetMode

        /// <summary>
        /// Order of checks: height px, then height %, otherwise width. While Exec is true every box
        /// is disabled and this falls through to SetMaxWidthPx.
        /// </summary>
        private eMode GetMode()
        {
            if (txtHeightPx.Enabled) return eMode.SetMaxHeightPx;
            if (txtHeightPc.Enabled) return eMode.SetMaxHeightPc;
            return eMode.SetMaxWidthPx;
        }

        #endregion

        #endregion

        #region btnExec_Click

        private void btnExec_Click(object sender, EventArgs e)
        {
            // With no rows there is nothing to convert; this also keeps pb.Maximum from being set
            // to -1 below.
            if (dgv.Rows.Count == 0) return;

            // While a run is active the same button asks whether to abort.
            if (Exec)
            {
                // 中断
                if (MsgBox.Show(this, "変換を中断しますか？",
                    "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    Exec = false;
                    if (th != null)
                    {
                        // Abort raises ThreadAbortException in ExecMain, which that method
                        // catches. Join waits for the thread to end before the message is shown.
                        th.Abort();
                        th.Join();
                    }
                    MsgBox.Show(this, "変換を中断しました。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                // 結果クリア
                foreach (DataGridViewRow row in dgv.Rows)
                {
                    // Marks are cleared before the folder dialog, so they are cleared even if the
                    // dialog is cancelled.
                    row.Cells[(int)eCols.Result].Value = ResultNone;
                }

                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    // The trailing separator lets ExecMain append the bare file name directly.
                    outputPath = string.Format("{0}{1}", fbd.SelectedPath, Path.DirectorySeparatorChar);

                    // Answering No returns without starting; outputPath keeps the newly chosen
                    // folder.
                    if (MsgBox.Show(this, string.Format("{0}\nに保存してもよろしいですか？", outputPath), "確認",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes) return;

                    // The settings are copied into fields so the worker uses fixed values instead
                    // of reading the controls during the run.
                    SaveValIm = (InterpolationMode)cbIm.SelectedItem;
                    SaveValFormat = (eFormat)cbFormat.SelectedItem;
                    SaveValQuality = int.Parse(txtQuality.Text);

                    // Maximum is the last row index, so SetVal with the final i reaches it and
                    // ends the run. Example: 3 rows give Maximum 2, and SetVal(2) shows the done
                    // message.
                    pb.Maximum = dgv.Rows.Count - 1;
                    pb.Value = 0;

                    // Must come before Exec = true, because SetExecMode disables every size box
                    // and GetMode would then return SetMaxWidthPx.
                    outMode = GetMode();
                    switch (outMode)
                    {
                        case eMode.SetMaxHeightPx: // 縦の長さを指定する
                            SaveValMaxSize = int.Parse(txtHeightPx.Text);
                            break;

                        case eMode.SetMaxHeightPc: // 縦の長さから比率を求める 
                            SaveValMaxSize = int.Parse(txtHeightPc.Text);
                            break;

                        case eMode.SetMaxWidthPx: // 横幅を指定する
                            SaveValMaxSize = int.Parse(txtWidthPx.Text);
                            break;
                    }

                    // Exec is set before the thread starts, so the inputs lock and drop, remove
                    // and clear are refused before the worker reads rows.
                    Exec = true;
                    th = new Thread(ExecMain);
                    th.Start();
                }
            }
        }

        #endregion

        #region ExecMain

        /// <summary>
        /// Path table shared by drop, remove and clear; see the constructor.
        /// </summary>
        private System.Collections.Hashtable ht;

        /// <summary>
        /// メインスレッド
        /// </summary>
        private void ExecMain()
        {
            // Converts the rows in index order and reads the path from the Path cell. The output
            // name is the selected folder plus the original file name, and SaveImage replaces its
            // extension and avoids existing files. Progress is reported after every row, whether
            // it succeeded or not.
            try
            {
                string fileName;
                Image img;

                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    // ファイル名
                    fileName = Path.GetFileName(dgv.Rows[i].Cells[(int)eCols.Path].Value.ToString());

                    // 画像
                    img = GetImage(dgv.Rows[i].Cells[(int)eCols.Path].Value.ToString(), SaveValMaxSize,
                        outMode, SaveValIm);

                    if (img != null)
                    {
                        // The name still has the source extension here; GetSavePath strips it and
                        // adds the one for the format.
                        if (SaveImage(string.Format("{0}{1}", outputPath, fileName), img,
                            SaveValFormat, SaveValQuality))
                        {
                            dgv.Rows[i].Cells[(int)eCols.Result].Value = ResultOK;
                        }
                        else
                        {
                            dgv.Rows[i].Cells[(int)eCols.Result].Value = ResultNG;
                        }
                        img.Dispose();
                    }
                    else
                    {
                        // A null from GetImage means the file could not be loaded or scaled.
                        dgv.Rows[i].Cells[(int)eCols.Result].Value = ResultNG;
                    }

                    // 進捗を更新
                    SetVal(i);
                }
            }
            catch (ThreadAbortException)
            {
                // 中断・終了時はそのまま抜ける
            }
            catch (Exception ex)
            {
                // 途中で止まった時も変換中を解除し、エラーを表示する
                this.Invoke((MethodInvoker)delegate
                {
                    // Done through Invoke because the Exec setter changes controls. This path and
                    // SetVal's completion branch are the two places where a run ends normally.
                    Exec = false;
                    th = null;
                    MsgBox.Show(this, ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                });
            }
        }

        #endregion

        #region SetVal

        /// <summary>
        /// Written by btnExec_Click before th starts and read by ExecMain and SaveImage.
        /// </summary>
        int SaveValMaxSize;
        InterpolationMode SaveValIm;
        eFormat SaveValFormat;
        int SaveValQuality;
        eMode outMode;

        /// <summary>
        /// 進捗を更新
        /// </summary>
        private void SetVal(int value)
        {
            // From the worker, Invoke re-enters this method on the UI thread and blocks the worker
            // until it returns, including the final message box.
            if (this.InvokeRequired)
                this.Invoke(new SetValDelegate(SetVal), value);
            else
            {
                pb.Value = value;

                // Completion is detected by reaching Maximum. If ExecMain throws partway through,
                // this point is not reached and its catch resets the state.
                if (pb.Value == pb.Maximum)
                {
                    MsgBox.Show(this,
                        string.Format("{0}\nへファイルを出力しました。", outputPath),
                        "確認",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                    Exec = false;
                    th = null;
                }
            }
        }

        #endregion

        #region SaveImage

        /// <summary>
        /// 画像を保存
        /// </summary>
        /// <param name="outPath">出力先のパス</param>
        /// <param name="img">保存する画像</param>
        /// <param name="format">出力する形式</param>
        /// <param name="quality">出力する画像の品質</param>
        /// <returns>正解or失敗</returns>
        private bool SaveImage(string outPath, Image img, eFormat format, int quality)
        {
            // 圧縮優先度
            EncoderParameters eps = new EncoderParameters(1);
            // Quality is passed as a long; it takes effect only on the encoder path below.
            EncoderParameter ep = new EncoderParameter(Encoder.Quality, (long)quality);
            eps.Param[0] = ep;

            // 変換設定
            ImageCodecInfo ici = null;
            ImageFormat fmt = null;
            string ext = "";

            try
            {
                switch (format)
                {
                    // 各形式
                    case eFormat.BMP: ici = GetEncoderInfo("image/bmp"); break;
                    case eFormat.JPG: ici = GetEncoderInfo("image/jpeg"); break;
                    case eFormat.GIF: ici = GetEncoderInfo("image/gif"); break;
                    case eFormat.PNG: ici = GetEncoderInfo("image/png"); break;
                    case eFormat.TIFF: ici = GetEncoderInfo("image/tiff"); break;
                    // These formats have no encoder, so they get a fixed extension and the quality
                    // parameter is not passed.
                    case eFormat.ICO: ici = null; fmt = ImageFormat.Icon; ext = ".ico"; break;
                    case eFormat.EMF: ici = null; fmt = ImageFormat.Emf; ext = ".emf"; break;
                    case eFormat.EXIF: ici = null; fmt = ImageFormat.Exif; ext = ".exif"; break;
                    case eFormat.WMF: ici = null; fmt = ImageFormat.Wmf; ext = ".wmf"; break;
                }

                // 変換して保存
                if (format == eFormat.ICO)
                {
                    // No encoder writes icons, so the PNG data is put in an ICO file of one image:
                    // the header (reserved, type 1, one image), then the entry (width and height,
                    // 0 for 256 or more, no palette, 1 plane, 32 bits, data size, data offset 22).
                    using (MemoryStream ms = new MemoryStream())
                    using (BinaryWriter bw = new BinaryWriter(File.Create(GetSavePath(outPath, ext))))
                    {
                        // The PNG data is buffered first because its length must be written into
                        // the directory entry before the data itself.
                        img.Save(ms, ImageFormat.Png);
                        // The 14 bytes here plus the two 4-byte ints below make 22 bytes, which is
                        // why the data offset written next is 22.
                        bw.Write(new byte[] { 0, 0, 1, 0, 1, 0,
                            (byte)(img.Width < 256 ? img.Width : 0), (byte)(img.Height < 256 ? img.Height : 0),
                            0, 0, 1, 0, 32, 0 });
                        // BinaryWriter writes ints little-endian, which is the byte order the ICO
                        // layout uses.
                        bw.Write((int)ms.Length);
                        bw.Write(22);
                        ms.WriteTo(bw.BaseStream);
                    }
                }
                else if (ici == null)
                {
                    // Image.Save writes PNG data when no encoder takes the format (EMF, EXIF and
                    // WMF have none), so such a save is a failure.
                    if (!Array.Exists(ImageCodecInfo.GetImageEncoders(), c => c.FormatID == fmt.Guid)) return false;
                    // fmt and ext come from the switch above for these formats.
                    img.Save(GetSavePath(outPath, ext), fmt);
                }
                else
                {
                    // Example: a FilenameExtension of "*.JPG;*.JPEG;*.JPE;*.JFIF" gives "*.JPG",
                    // then ".jpg".
                    ext = ici.FilenameExtension.Split(';')[0];
                    ext = Path.GetExtension(ext).ToLower();

                    // Only this path passes the quality parameter to the encoder.
                    img.Save(GetSavePath(outPath, ext), ici, eps);
                }

                img.Dispose();

                return true;
            }
            catch
            {
                // Any exception counts as a failure, and ExecMain marks the row NG.
                return false;
            }
        }

        #endregion

        #region GetSavePath

        /// <summary>
        /// 保存するパスを取得する
        /// forloop対策
        /// </summary>
        /// <returns>保存するパス</returns>
        private string GetSavePath(string outPath, string ext)
        {
            // Keeps the directory and base name of outPath, replaces the extension, and counts up
            // until a free name is found. Example: "a.png" exists, so "a (1).png" is tried, then
            // "a (2).png".
            string filepath;
            string basepath = Path.Combine(
                Path.GetDirectoryName(outPath), Path.GetFileNameWithoutExtension(outPath));

            int count = 0;

            while (true)
            {
                if (count == 0)
                {
                    filepath = string.Format("{0}{1}", basepath, ext);
                }
                else
                {
                    filepath = string.Format("{0} ({1}){2}", basepath, count.ToString(), ext);
                }

                // チェック
                if (File.Exists(filepath) == false) break;
                count++;
            }

            return filepath;
        }

        #endregion

        #region GetEncoderInfo

        /// <summary>
        /// ImageCodecInfo取得
        /// </summary>
        /// <param name="mimeType">マイムタイプ</param>
        private static ImageCodecInfo GetEncoderInfo(string mimeType)
        {
            // Returns the first encoder whose MIME type matches exactly, or null when none does.
            ImageCodecInfo[] encoders = ImageCodecInfo.GetImageEncoders();
            foreach (ImageCodecInfo encoder in encoders)
            {
                if (encoder.MimeType == mimeType) return encoder;
            }
            return null;
        }

        #endregion

        #region cbFormat_SelectedIndexChanged

        private void cbFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetFormatMode();
        }

        #region SetFormatMode

        /// <summary>
        /// 出力形式に応じて各値を可変させる
        /// </summary>
        private void SetFormatMode()
        {
            // 画質
            switch ((eFormat)cbFormat.SelectedItem)
            {
                // Formats chosen through an encoder accept the quality setting.
                case eFormat.JPG:
                case eFormat.GIF:
                case eFormat.PNG:
                case eFormat.BMP:
                case eFormat.TIFF:
                    txtQuality.Enabled = true;
                    break;

                // ICO and the formats with no encoder ignore quality, so the box is disabled.
                case eFormat.ICO:
                default:
                    txtQuality.Enabled = false;
                    break;
            }
        }

        #endregion

        #endregion

        #region menuRemove_Click

        /// <summary>
        /// Same removal as the Delete key in the grid.
        /// </summary>
        private void menuRemove_Click(object sender, EventArgs e)
        {
            DeleteRows();
        }

        #endregion

        #region menuClear_Click

        private void menuClear_Click(object sender, EventArgs e)
        {
            // 変換中は一覧を変更しない
            if (Exec) return;
            // ht is cleared together with the rows so the same files can be dropped again.
            ht.Clear();
            dgv.Rows.Clear();
        }

        #endregion

        #region frmResizeImg_FormClosing

        private void frmResizeImg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops a running worker on close; ExecMain catches the resulting
            // ThreadAbortException.
            if (th != null) th.Abort();
        }

        #endregion

        #region DeleteRows

        public void DeleteRows()
        {
            // 変換中は一覧を変更しない
            if (Exec) return;
            // Indexes are collected and sorted, then rows are removed from the highest index down
            // so earlier removals don't shift those still to remove. Example: selected rows 1 and
            // 3 are removed as 3, then 1.
            int[] num = new int[this.dgv.SelectedRows.Count];
            for (int i = 0; i < this.dgv.SelectedRows.Count; i++)
            {
                num[i] = this.dgv.SelectedRows[i].Index;
            }
            this.dgv.ClearSelection();
            Array.Sort<int>(num);

            string path;
            for (int i = num.GetLength(0) - 1; i >= 0; i--)
            {
                path = dgv.Rows[num[i]].Cells[(int)eCols.Path].Value.ToString();
                // Removing the path from ht lets the file be dropped in again later.
                ht.Remove(path);  // ハッシュ値
                dgv.Rows.RemoveAt(num[i]);
            }
        }

        #endregion

        bool _Exec;
        /// <summary>
        /// Each write re-applies the control state through SetExecMode, so it must be set on the UI
        /// thread; ExecMain only sets it inside Invoke or through SetVal.
        /// </summary>
        bool Exec
        {
            get
            {
                return this._Exec;
            }

            set
            {
                this._Exec = value;
                SetExecMode();
            }
        }

        /// <summary>
        /// While running, every input is disabled and btnExec stays enabled as the abort button.
        /// When idle, the top-level controls are re-enabled, and SetMode and SetFormatMode restore
        /// the inner ones to match the current choices.
        /// </summary>
        void SetExecMode()
        {
            if (Exec)
            {
                this.btnExec.Text = "中断";
                this.dgv.ReadOnly = true;
                this.cbIm.Enabled = false;
                this.cbFormat.Enabled = false;
                this.txtQuality.Enabled = false;
                this.rbHeight.Enabled = false;
                this.rbHeightPx.Enabled = false;
                this.rbHeightPc.Enabled = false;
                this.txtHeightPx.Enabled = false;
                this.txtHeightPc.Enabled = false;

                this.rbWidth.Enabled = false;
                this.rbWidthPx.Enabled = false;
                this.txtWidthPx.Enabled = false;

            }
            else
            {
                this.btnExec.Text = "変換";
                this.dgv.ReadOnly = false;
                this.cbIm.Enabled = true;
                this.cbFormat.Enabled = true;
                this.rbHeight.Enabled = true;
                this.rbWidth.Enabled = true;

                SetMode();
                SetFormatMode();
            }
        }

        /// <summary>
        /// Worker running ExecMain; reset to null when a run completes or fails.
        /// </summary>
        Thread th;

        private void dgv_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete removes the selected rows, as the Remove menu item does.
            if (e.KeyCode == Keys.Delete)
            {
                DeleteRows();
            }
        }
    }
}
