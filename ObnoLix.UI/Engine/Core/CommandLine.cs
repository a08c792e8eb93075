using System;
using System.IO;

using ObnoLix.Engine.Data;

namespace ObnoLix.Engine.Core
{
    /// <summary>
    /// Works out from the command line what the application shows on start up.
    /// </summary>
    public static class CommandLine
    {
        //*********************************************************************
        /// <summary>
        /// Parses the command line arguments given on start up.
        /// </summary>
        /// <param name="sCmdArgs">Command line arguments on startup.</param>
        /// <returns>The window to show, or Invalid_Argument for none.</returns>
        //*********************************************************************
        public static CmdResult ParseArguments(string[] sCmdArgs)
        {
            if (sCmdArgs.Length == 0)
                return CmdResult.Show_User_Window;

            if (string.Equals(sCmdArgs[0], "/screenshot", StringComparison.OrdinalIgnoreCase))
                return CmdResult.Show_ScreenShot;

            if (Directory.Exists(sCmdArgs[0]))
                return CmdResult.Show_Slideshow;

            if (File.Exists(sCmdArgs[0]))
                return CmdResult.Show_User_Window_With_Args;

            return CmdResult.Invalid_Argument;
        }
    }
}
