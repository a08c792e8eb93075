/*
 * Tests command-line parsing and the three windows in process, and runs built executables as child
 * processes through Run, which the uninstaller tests share with NewFolder and REPO_ROOT. Each test
 * builds its PNG inputs in its own random temp folder and checks the returned result codes and the
 * shown image's size.
 */
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using ObnoLix.Engine.Core;
using ObnoLix.Engine.Data;
using ObnoLix.UI.Data;
using ObnoLix.UI.Forms;
using Xunit;

// Mono's Windows Forms is not safe with windows made on several threads at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ObnoLix.Tests
{
    public class ViewerTests
    {
        /// <summary>
        /// Goes five levels up from the test output directory; from a directory like
        /// tests/ObnoLix.Tests/bin/Debug/net48 that reaches the folder holding tests and
        /// ObnoLix.UI.
        /// </summary>
        internal static readonly string REPO_ROOT = Path.GetFullPath(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "../../../../.."));

        internal static string NewFolder()
        {
            string sFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(sFolder);
            return sFolder;
        }

        /// <summary>
        /// Fails the calling test unless the process exits within 30 seconds with code 0, and
        /// returns all it wrote to standard output.
        /// </summary>
        internal static string Run(string sExe, string sArgs, string sPath)
        {
            ProcessStartInfo psiRun = new ProcessStartInfo(sExe, sArgs) { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true };
            psiRun.EnvironmentVariables["PATH"] = sPath;
            using (Process prcRun = Process.Start(psiRun))
            {
                // Closing standard input at once means a child that reads input gets end of input
                // instead of waiting.
                prcRun.StandardInput.Close();
                // Output is read to the end before waiting, as waiting first could hang once a
                // full pipe blocks the child.
                string sOutput = prcRun.StandardOutput.ReadToEnd();
                Assert.True(prcRun.WaitForExit(30000));
                Assert.Equal(0, prcRun.ExitCode);
                return sOutput;
            }
        }

        private static string MakePng(string sFolder, string sName, int iWidth, int iHeight)
        {
            string sFilePath = Path.Combine(sFolder, sName);
            using (Bitmap bmpImage = new Bitmap(iWidth, iHeight))
                bmpImage.Save(sFilePath, ImageFormat.Png);
            return sFilePath;
        }

        /// <summary>
        /// Throws unless the form has exactly one PictureBox among its direct controls.
        /// </summary>
        private static Size Shown(Form frmWindow)
        {
            return frmWindow.Controls.OfType<PictureBox>().Single().Image.Size;
        }

        [Fact]
        public void ParseArgumentsPicksTheWindowToShow()
        {
            string sFolder = NewFolder();
            string sFile = MakePng(sFolder, "a.png", 1, 1);
            Assert.Equal(CmdResult.Show_User_Window, CommandLine.ParseArguments(new string[0]));
            // Mixed case still matches, because the switch is compared ignoring case.
            Assert.Equal(CmdResult.Show_ScreenShot, CommandLine.ParseArguments(new[] { "/ScreenShot" }));
            Assert.Equal(CmdResult.Show_Slideshow, CommandLine.ParseArguments(new[] { sFolder }));
            Assert.Equal(CmdResult.Show_User_Window_With_Args, CommandLine.ParseArguments(new[] { sFile }));
            Assert.Equal(CmdResult.Invalid_Argument, CommandLine.ParseArguments(new[] { sFile + ".missing" }));
        }

        [Fact]
        public void StartWithAMissingPathExitsWithoutAWindow()
        {
            // Passes only if the program, given a missing file, exits with code 0 within 30
            // seconds.
            string sExe = Path.Combine(REPO_ROOT, "ObnoLix.UI/bin/Debug/net48/ObnoLix.UI.exe");
            Run(sExe, Path.Combine(NewFolder(), "missing.png"), System.Environment.GetEnvironmentVariable("PATH"));
        }

        [Fact]
        public void MainWindowOpensAnImageAndRefusesOtherFiles()
        {
            string sFolder = NewFolder();
            string sText = Path.Combine(sFolder, "notes.txt");
            File.WriteAllText(sText, "not an image");
            using (MainWindow frmMain = new MainWindow(new[] { MakePng(sFolder, "photo.png", 40, 30) }))
            {
                Assert.Equal(new Size(40, 30), Shown(frmMain));
                Assert.Contains("photo.png", frmMain.Text);
                // Text that is no image and a missing file both give InvalidFilePath, and the
                // image shown before stays shown.
                Assert.Equal(SResult.InvalidFilePath, frmMain.OpenImage(sText));
                Assert.Equal(SResult.InvalidFilePath, frmMain.OpenImage(sText + ".missing"));
                Assert.Equal(new Size(40, 30), Shown(frmMain));
            }
        }

        [Fact]
        public void SlideShowGoesThroughTheImagesInNameOrderAndBack()
        {
            string sFolder = NewFolder();
            MakePng(sFolder, "b.png", 20, 10);
            MakePng(sFolder, "a.png", 10, 20);
            File.WriteAllText(Path.Combine(sFolder, "c.txt"), "not an image");
            using (SlideShow frmShow = new SlideShow(sFolder))
            {
                // Expected widths 10, 20, 10: a.png sorts first, then b.png, then it wraps back to
                // a.png; c.txt is left out by its extension.
                foreach (int iWidth in new[] { 10, 20, 10 })
                {
                    Assert.Equal(SResult.Completed, frmShow.ShowNextImage());
                    Assert.Equal(iWidth, Shown(frmShow).Width);
                }
            }
            // ShowNextImage is called directly, so an empty folder only returns NullDisplayImage,
            // without the message box that OnShown would bring.
            using (SlideShow frmShow = new SlideShow(NewFolder()))
                Assert.Equal(SResult.NullDisplayImage, frmShow.ShowNextImage());
        }

        [Fact]
        public void ScreenShotCapturesTheScreenAndSavesItAsPng()
        {
            string sFilePath = Path.Combine(NewFolder(), "capture.png");
            Size szScreen = Screen.PrimaryScreen.Bounds.Size;
            using (ScreenShot frmShot = new ScreenShot())
            {
                Assert.Equal(szScreen, Shown(frmShot));
                Assert.Equal(SResult.Completed, frmShot.SaveCapture(sFilePath));
                // A path inside an existing file can't be written, so the save must report
                // InvalidFilePath.
                Assert.Equal(SResult.InvalidFilePath, frmShot.SaveCapture(Path.Combine(sFilePath, "inside-a-file.png")));
            }
            using (Image imgSaved = Image.FromFile(sFilePath))
            {
                Assert.Equal(ImageFormat.Png, imgSaved.RawFormat);
                Assert.Equal(szScreen, imgSaved.Size);
            }
        }
    }
}
