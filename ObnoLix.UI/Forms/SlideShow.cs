using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using ObnoLix.UI.Data;

namespace ObnoLix.UI.Forms
{
    /// <summary>
    /// A full screen slideshow of the images in one folder.
    /// </summary>
    public class SlideShow : Form
    {
        private static readonly string[] IMAGE_EXTENSIONS = { ".bmp", ".gif", ".jpg", ".jpeg", ".png", ".tif", ".tiff" };

        private readonly PictureBox pbDisplay = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };
        private readonly Timer tmrNext = new Timer { Interval = 3000 };
        private readonly string[] sImageFiles;
        private int iCurrent = -1;

        //*********************************************************************
        /// <summary>
        /// Creates the slideshow for the image files of a folder, in name order.
        /// </summary>
        /// <param name="sFolder">The folder to show.</param>
        //*********************************************************************
        public SlideShow(string sFolder)
        {
            sImageFiles = Directory.GetFiles(sFolder)
                .Where(sFile => IMAGE_EXTENSIONS.Contains(Path.GetExtension(sFile).ToLowerInvariant()))
                .OrderBy(sFile => sFile, StringComparer.OrdinalIgnoreCase).ToArray();
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            Bounds = Screen.PrimaryScreen.Bounds;
            BackColor = Color.Black;
            KeyPreview = true;
            pbDisplay.Click += (sender, e) => Close();
            Controls.Add(pbDisplay);
            tmrNext.Tick += OnNextTick;
        }

        //*********************************************************************
        /// <summary>
        /// Shows the next image, going back to the first after the last.
        /// </summary>
        /// <returns>Completed, or NullDisplayImage when the folder holds no image.</returns>
        //*********************************************************************
        public SResult ShowNextImage()
        {
            if (sImageFiles.Length == 0)
                return SResult.NullDisplayImage;

            iCurrent = (iCurrent + 1) % sImageFiles.Length;
            pbDisplay.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(sImageFiles[iCurrent])));
            return SResult.Completed;
        }

        //*********************************************************************
        /// <summary>
        /// Starts the slideshow once the window shows.
        /// </summary>
        //*********************************************************************
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            OnNextTick(this, e);
            tmrNext.Start();
        }

        //*********************************************************************
        /// <summary>
        /// Closes the slideshow on Escape.
        /// </summary>
        //*********************************************************************
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        //*********************************************************************
        /// <summary>
        /// Moves to the next image, or closes when there is none.
        /// </summary>
        //*********************************************************************
        private void OnNextTick(object sender, EventArgs e)
        {
            if (ShowNextImage() == SResult.Completed)
                return;

            tmrNext.Stop();
            MessageBox.Show(this, "There are no images in this folder.", "Slideshow", MessageBoxButtons.OK, MessageBoxIcon.Information);
            Close();
        }
    }
}
