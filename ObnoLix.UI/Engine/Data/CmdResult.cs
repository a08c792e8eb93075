namespace ObnoLix.Engine.Data
{
    /// <summary>
    /// What the command line asks the application to show on start up.
    /// </summary>
    public enum CmdResult { Show_User_Window, Show_User_Window_With_Args,
                            Show_Slideshow, Show_ScreenShot, Invalid_Argument }
}
