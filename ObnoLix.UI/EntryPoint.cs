using System;
using System.Windows.Forms;
using System.Diagnostics;

using ObnoLix.Engine.Core;
using ObnoLix.Engine.Data;

using ObnoLix.UI.Data;
using ObnoLix.UI.Forms;

namespace ObnoLix.UI
{
    /// <summary>
    /// An entry point for the application.  Start up procedures are handled here.
    /// </summary>
    internal static class EntryPoint
    {
        //*********************************************************************
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        /// <param name="sCmdArgs">Command line arguments on startup.</param>
        //*********************************************************************
        [STAThread]
        static void Main(string[] sCmdArgs)
        {
            try
            {
                // Can we start a new instance based on our configuration?
                string sProcessName = Process.GetCurrentProcess().ProcessName;
                // The count includes this process, so start-up goes ahead while the total,
                // counting this copy, is at most MaxInstances; otherwise it exits silently.
                if (Process.GetProcessesByName(sProcessName).Length > ApplicationData.MaxInstances)
                    return;

			    // Both settings must be applied before any form is created, or they are not
			    // applied to it.
			    Application.EnableVisualStyles();
			    Application.SetCompatibleTextRenderingDefault(false);

                // Handle cmd arguments...
                CmdResult iNextStep = CommandLine.ParseArguments(sCmdArgs);
                // Any result not listed here falls through, and the application exits without
                // opening a window.
                switch (iNextStep)
                {
                    // Show the main window... 
                    case CmdResult.Show_User_Window:
                        Application.Run(new MainWindow());
                        break;

                    // Show the main window with the given arguments...
                    case CmdResult.Show_User_Window_With_Args:
                        Application.Run(new MainWindow(sCmdArgs));
                        break;

                    // Show the Slideshow, and handle the cmds...
                    case CmdResult.Show_Slideshow:
                        // Only the first argument reaches the slideshow; any further arguments are
                        // ignored.
                        Application.Run(new SlideShow(sCmdArgs[0]));
                        break;

                    // Show the screen shot option...
                    case CmdResult.Show_ScreenShot:
                        Application.Run(new ScreenShot());
                        break;
                }
            }
            catch (InvalidOperationException ex)
            {
                // Only InvalidOperationException is reported here; any other exception type is not
                // caught by this handler.
                MessageBox.Show("Unable to start obnoLix.NET.\n\nReason: " + ex.Message, "Error Starting Application", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
