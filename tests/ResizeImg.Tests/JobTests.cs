/*
 * Drives the main window's job flow through FormHelper: dropping files into the grid, the private
 * sizing and saving methods, the inputs enabled by the radio buttons and the format list, a full
 * conversion run, and what the running state locks. Each test builds its own window and temp
 * folder and disposes both.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ResizeImg.ctrl;
using Xunit;

namespace ResizeImg.Tests
{
    public class JobTests
    {
        [Fact]
        public void DropAddsEachImageOnceWithThumbnailAndSize()
        {
            using (FormHelper h = new FormHelper())
            {
                string img = h.Image("a.png", 200, 300);
                string txt = Path.Combine(h.Dir, "b.txt");
                File.WriteAllText(txt, "not an image");

                // One drop holds the image twice, the folder itself and a text file, and the image
                // is then dropped again. Only the image may produce a row, and only one.
                h.Drop(img, img, h.Dir, txt);
                h.Drop(img);

                Assert.Equal(1, h.Dgv.Rows.Count);
                DataGridViewCellCollection cells = h.Dgv.Rows[0].Cells;
                // Columns are status, thumbnail, path, width and height. The 200x300 thumbnail
                // fits a height of 50, so its width is 200*50/300 = 33.3, which is cut to 33.
                Assert.Equal("-", cells[0].Value);
                Assert.Equal(new Size(33, 50), ((Image)cells[1].Value).Size);
                Assert.Equal(img, cells[2].Value);
                Assert.Equal(200, cells[3].Value);
                Assert.Equal(300, cells[4].Value);
            }
        }

        [Fact]
        public void GetImageAppliesEachSizingRule()
        {
            using (FormHelper h = new FormHelper())
            {
                string tall = h.Image("tall.png", 200, 300);
                string wide = h.Image("wide.png", 400, 300);
                string thin = h.Image("thin.png", 1, 1000);
                // Tall, max height 50 px gives 200*50/300 = 33 by 50. Percent mode scales both
                // sides by 50%, giving 100x150. Wide, max width 100 gives 100 by 300*100/400 = 75.
                // Thin gives 1*50/1000 = 0.05 wide, yet the expected width is 1, so the width must
                // never drop to zero.
                object[][] cases =
                {
                    new object[] { tall, 50, "SetMaxHeightPx", new Size(33, 50) },
                    new object[] { tall, 50, "SetMaxHeightPc", new Size(100, 150) },
                    new object[] { wide, 100, "SetMaxWidthPx", new Size(100, 75) },
                    new object[] { thin, 50, "SetMaxHeightPx", new Size(1, 50) },
                };
                foreach (object[] c in cases)
                {
                    using (Image img = (Image)h.Call("GetImage", c[0], c[1], FormHelper.Enum("eMode", (string)c[2]), InterpolationMode.Default))
                        Assert.Equal(c[3], img.Size);
                }
            }
        }

        [Fact]
        public void RadioButtonsChooseTheRule()
        {
            using (FormHelper h = new FormHelper())
            {
                // Choosing width mode enables only the width box, and GetMode must follow it.
                h.Get<RadioButton>("rbWidth").Checked = true;
                Assert.True(h.Get<NumberTextBox>("txtWidthPx").Enabled);
                Assert.False(h.Get<NumberTextBox>("txtHeightPx").Enabled);
                Assert.False(h.Get<NumberTextBox>("txtHeightPc").Enabled);
                Assert.Equal(FormHelper.Enum("eMode", "SetMaxWidthPx"), h.Call("GetMode"));

                // After switching through height to height-percent, GetMode follows the last
                // checked button.
                h.Get<RadioButton>("rbHeight").Checked = true;
                h.Get<RadioButton>("rbHeightPc").Checked = true;
                Assert.Equal(FormHelper.Enum("eMode", "SetMaxHeightPc"), h.Call("GetMode"));
            }
        }

        [Fact]
        public void FormatEnablesQualityOnlyWhereItIsUsed()
        {
            using (FormHelper h = new FormHelper())
            {
                ComboBox cbFormat = h.Get<ComboBox>("cbFormat");
                NumberTextBox txtQuality = h.Get<NumberTextBox>("txtQuality");

                // Quality is editable for JPG but not for EMF.
                cbFormat.SelectedItem = FormHelper.Enum("eFormat", "EMF");
                Assert.False(txtQuality.Enabled);
                cbFormat.SelectedItem = FormHelper.Enum("eFormat", "JPG");
                Assert.True(txtQuality.Enabled);
            }
        }

        [Fact]
        public void SaveImageWritesIntoTheFolderAndNeverOverwrites()
        {
            using (FormHelper h = new FormHelper())
            {
                string outPath = Path.Combine(h.Dir, "name.png");
                // Each format's extension replaces ".png". The second JPG save must go to "name
                // (1).jpg" rather than overwrite the first.
                foreach (string format in new[] { "JPG", "JPG", "ICO" })
                    Assert.True((bool)h.Call("SaveImage", outPath, new Bitmap(20, 10), FormHelper.Enum("eFormat", format), 80));

                Assert.True(File.Exists(Path.Combine(h.Dir, "name.jpg")));
                Assert.True(File.Exists(Path.Combine(h.Dir, "name (1).jpg")));

                // ICO has no encoder: an icon of one image holding PNG data. EMF has none either,
                // and fails rather than write PNG data under its name.
                byte[] ico = File.ReadAllBytes(Path.Combine(h.Dir, "name.ico"));
                Assert.Equal(new byte[] { 0, 0, 1, 0, 1, 0, 20, 10, 0, 0, 1, 0, 32, 0 }, ico.Take(14));
                // The Int32 at offset 14 must equal the number of bytes after the first 22, and
                // those bytes must load as the full 20x10 image.
                Assert.Equal(ico.Length - 22, System.BitConverter.ToInt32(ico, 14));
                using (Image png = Image.FromStream(new MemoryStream(ico, 22, ico.Length - 22)))
                    Assert.Equal(new Size(20, 10), png.Size);
                // SaveImage reports failure by returning false, with no file left behind.
                Assert.False((bool)h.Call("SaveImage", outPath, new Bitmap(20, 10), FormHelper.Enum("eFormat", "EMF"), 80));
                Assert.False(File.Exists(Path.Combine(h.Dir, "name.emf")));
            }
        }

        [Fact]
        public void ConvertSavesEveryRowAndMarksTheResult()
        {
            using (FormHelper h = new FormHelper())
            {
                string outDir = Path.Combine(h.Dir, "out");
                Directory.CreateDirectory(outDir);
                // The middle file is deleted after it is dropped, so its row stays in the grid
                // while its source is missing.
                string gone = h.Image("gone.png", 10, 10);
                h.Drop(h.Image("a.png", 200, 300), gone, h.Image("b.png", 400, 300));
                File.Delete(gone);

                // The settings as btnExec_Click reads them before it starts ExecMain.
                h.Set("outputPath", outDir + Path.DirectorySeparatorChar);
                h.Set("SaveValIm", InterpolationMode.Default);
                h.Set("SaveValFormat", FormHelper.Enum("eFormat", "PNG"));
                h.Set("SaveValQuality", 80);
                h.Set("outMode", FormHelper.Enum("eMode", "SetMaxHeightPx"));
                h.Set("SaveValMaxSize", 60);
                ProgressBar pb = h.Get<ProgressBar>("pb");
                // With three rows, a Maximum of 2 means the bar ends full once each row has been
                // stepped past.
                pb.Maximum = h.Dgv.Rows.Count - 1;
                h.Set("Exec", true);

                bool execWhileOpen = false;
                // Exactly one dialog must open during the run, and _Exec must still be true while
                // it is open.
                Assert.Equal(1, FormHelper.AnswerMessageBoxes(() => h.Call("ExecMain"), () => execWhileOpen = h.Get<bool>("_Exec")));

                Assert.True(execWhileOpen);
                Assert.False(h.Get<bool>("_Exec"));
                Assert.Equal(pb.Maximum, pb.Value);
                // Rows that saved get "○" and the missing file gets "×", so one failure does not
                // stop the rows after it.
                Assert.Equal(new object[] { "○", "×", "○" }, new[] { h.Dgv.Rows[0].Cells[0].Value, h.Dgv.Rows[1].Cells[0].Value, h.Dgv.Rows[2].Cells[0].Value });
                using (Image a = Image.FromFile(Path.Combine(outDir, "a.png")))
                using (Image b = Image.FromFile(Path.Combine(outDir, "b.png")))
                {
                    // With a max height of 60, 200x300 gives 40x60 and 400x300 gives 80x60.
                    Assert.Equal(new Size(40, 60), a.Size);
                    Assert.Equal(new Size(80, 60), b.Size);
                }
            }
        }

        [Fact]
        public void ConvertEndsTheRunAndShowsTheErrorWhenItStops()
        {
            using (FormHelper h = new FormHelper())
            {
                // A row with no path, as a failed thumbnail used to leave one.
                h.Dgv.Rows.Add();
                h.Set("Exec", true);

                Assert.Equal(1, FormHelper.AnswerMessageBoxes(() => h.Call("ExecMain")));
                Assert.False(h.Get<bool>("_Exec"));
            }
        }

        [Fact]
        public void ExecLocksTheOptionsAndGivesThemBack()
        {
            using (FormHelper h = new FormHelper())
            {
                h.Get<RadioButton>("rbWidth").Checked = true;
                h.Get<ComboBox>("cbFormat").SelectedItem = FormHelper.Enum("eFormat", "EMF");
                Button btnExec = h.Get<Button>("btnExec");

                // While running, the button reads "中断" and the options are locked.
                h.Set("Exec", true);
                Assert.Equal("中断", btnExec.Text);
                Assert.False(h.Get<ComboBox>("cbFormat").Enabled);
                Assert.False(h.Get<RadioButton>("rbHeight").Enabled);
                Assert.False(h.Get<NumberTextBox>("txtWidthPx").Enabled);

                // Afterwards each input is enabled again only where its own rule allows. The
                // height box stays off because width mode is chosen, and quality stays off because
                // EMF is chosen.
                h.Set("Exec", false);
                Assert.Equal("変換", btnExec.Text);
                Assert.True(h.Get<ComboBox>("cbFormat").Enabled);
                Assert.True(h.Get<RadioButton>("rbHeight").Enabled);
                Assert.True(h.Get<NumberTextBox>("txtWidthPx").Enabled);
                Assert.False(h.Get<NumberTextBox>("txtHeightPx").Enabled);
                Assert.False(h.Get<NumberTextBox>("txtQuality").Enabled);
            }
        }

        [Fact]
        public void RemoveAndClearLetFilesBeDroppedAgain()
        {
            using (FormHelper h = new FormHelper())
            {
                string a = h.Image("a.png", 10, 10), b = h.Image("b.png", 10, 10), c = h.Image("c.png", 10, 10);
                h.Drop(a, b, c);
                h.Dgv.ClearSelection();
                h.Dgv.Rows[0].Selected = true;
                h.Dgv.Rows[2].Selected = true;

                // Keys other than Delete leave the list alone. Delete removes the two selected
                // rows and leaves b.
                h.Call("dgv_KeyDown", h.Dgv, new KeyEventArgs(Keys.A));
                Assert.Equal(3, h.Dgv.Rows.Count);
                h.Call("dgv_KeyDown", h.Dgv, new KeyEventArgs(Keys.Delete));
                Assert.Equal(1, h.Dgv.Rows.Count);
                Assert.Equal(b, h.Dgv.Rows[0].Cells[2].Value);
                // b is already listed, so only a and c are added back, bringing the count to 3.
                h.Drop(a, b, c);
                Assert.Equal(3, h.Dgv.Rows.Count);

                // The list stays as it is while a run reads it.
                h.Set("Exec", true);
                h.Dgv.Rows[0].Selected = true;
                h.Call("dgv_KeyDown", h.Dgv, new KeyEventArgs(Keys.Delete));
                h.Call("menuClear_Click", null, System.EventArgs.Empty);
                h.Drop(h.Image("d.png", 10, 10));
                Assert.Equal(3, h.Dgv.Rows.Count);
                h.Set("Exec", false);

                // Clearing also forgets the listed paths, so the same three files can be added
                // again.
                h.Call("menuClear_Click", null, System.EventArgs.Empty);
                Assert.Equal(0, h.Dgv.Rows.Count);
                h.Drop(a, b, c);
                Assert.Equal(3, h.Dgv.Rows.Count);
            }
        }
    }
}
