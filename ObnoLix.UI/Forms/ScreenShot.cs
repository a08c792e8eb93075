using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

using ObnoLix.UI.Data;

namespace ObnoLix.UI.Forms
{
    /// <summary>
    /// Captures the primary screen, shows it and lets the user save it.
    /// </summary>
    public class ScreenShot : Form
    {
        private readonly Bitmap bmpCapture;

        //*********************************************************************
        /// <summary>
        /// Creates the window with a capture of the whole primary screen.
        /// </summary>
        //*********************************************************************
        public ScreenShot()
        {
            Rectangle rcScreen = Screen.PrimaryScreen.Bounds;
            bmpCapture = new Bitmap(rcScreen.Width, rcScreen.Height);
            using (Graphics gCapture = Graphics.FromImage(bmpCapture))
                gCapture.CopyFromScreen(rcScreen.Location, Point.Empty, rcScreen.Size);

            Text = "Screen Shot";
            MenuStrip msMain = new MenuStrip();
            ToolStripMenuItem miFile = new ToolStripMenuItem("&File");
            miFile.DropDownItems.Add("&Save...", null, OnSaveClick);
            msMain.Items.Add(miFile);
            Controls.Add(new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom, Image = bmpCapture });
            Controls.Add(msMain);
            MainMenuStrip = msMain;
        }

        //*********************************************************************
        /// <summary>
        /// Writes the capture to a file as a PNG.
        /// </summary>
        /// <param name="sFilePath">The file to write.</param>
        /// <returns>Completed, or InvalidFilePath when the file can't be written.</returns>
        //*********************************************************************
        public SResult SaveCapture(string sFilePath)
        {
            try
            {
                bmpCapture.Save(sFilePath, ImageFormat.Png);
            }
            catch (Exception)
            {
                return SResult.InvalidFilePath;
            }
            return SResult.Completed;
        }

        //*********************************************************************
        /// <summary>
        /// Lets the user pick the file to save the capture to.
        /// </summary>
        //*********************************************************************
        private void OnSaveClick(object sender, EventArgs e)
        {
            using (SaveFileDialog dlgSave = new SaveFileDialog())
            {
                dlgSave.Filter = "PNG Image|*.png";
                if (dlgSave.ShowDialog(this) == DialogResult.OK && SaveCapture(dlgSave.FileName) != SResult.Completed)
                    MessageBox.Show(this, "Unable to save " + dlgSave.FileName + ".", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
