using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using ObnoLix.UI.Data;

namespace ObnoLix.UI.Forms
{
    /// <summary>
    /// The main window of the viewer, showing one image scaled to fit.
    /// </summary>
    public class MainWindow : Form
    {
        private const string APPLICATION_NAME = "obnoLix.NET";

        private readonly PictureBox pbDisplay = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };

        //*********************************************************************
        /// <summary>
        /// Creates the main window with no image.
        /// </summary>
        //*********************************************************************
        public MainWindow()
        {
            Text = APPLICATION_NAME;
            MenuStrip msMain = new MenuStrip();
            ToolStripMenuItem miFile = new ToolStripMenuItem("&File");
            miFile.DropDownItems.Add("&Open...", null, OnOpenClick);
            msMain.Items.Add(miFile);
            Controls.Add(pbDisplay);
            Controls.Add(msMain);
            MainMenuStrip = msMain;
        }

        //*********************************************************************
        /// <summary>
        /// Creates the main window showing the image the first argument names.
        /// </summary>
        /// <param name="sCmdArgs">Command line arguments on startup.</param>
        //*********************************************************************
        public MainWindow(string[] sCmdArgs) : this()
        {
            ReportOpen(sCmdArgs[0]);
        }

        //*********************************************************************
        /// <summary>
        /// Shows the image in a file, read into memory so the file is not locked.
        /// </summary>
        /// <param name="sFilePath">The image file to show.</param>
        /// <returns>Completed, or InvalidFilePath when it is missing or no image.</returns>
        //*********************************************************************
        public SResult OpenImage(string sFilePath)
        {
            try
            {
                pbDisplay.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(sFilePath)));
            }
            catch (Exception ex) when (ex is IOException || ex is ArgumentException || ex is UnauthorizedAccessException)
            {
                return SResult.InvalidFilePath;
            }
            Text = APPLICATION_NAME + " - " + Path.GetFileName(sFilePath);
            return SResult.Completed;
        }

        //*********************************************************************
        /// <summary>
        /// Opens an image, telling the user when it can't be shown.
        /// </summary>
        //*********************************************************************
        private void ReportOpen(string sFilePath)
        {
            if (OpenImage(sFilePath) != SResult.Completed)
                MessageBox.Show(this, "Unable to open " + sFilePath + ".", APPLICATION_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        //*********************************************************************
        /// <summary>
        /// Lets the user pick an image file to show.
        /// </summary>
        //*********************************************************************
        private void OnOpenClick(object sender, EventArgs e)
        {
            using (OpenFileDialog dlgOpen = new OpenFileDialog())
            {
                dlgOpen.Filter = "Image Files|*.bmp;*.gif;*.jpg;*.jpeg;*.png;*.tif;*.tiff";
                if (dlgOpen.ShowDialog(this) == DialogResult.OK)
                    ReportOpen(dlgOpen.FileName);
            }
        }
    }
}
