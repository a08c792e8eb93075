/*
 * Declares the enumerations for display settings, colour options, navigation, tools, windows and
 * operation results; several carry the Serializable attribute.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ObnoLix.UI.Forms;

namespace ObnoLix.UI.Data
{    
    [Serializable]
    public enum ColourTable { Default, SkyBlue, ArcticSilver } 
    public enum ControlSet { BrightnessContrast, ColourBalance, Gamma,
                             Noise, Transparency } 
    public enum CopyDataType { PixelData, File }
    public enum FadeSpeed { Normal, Fast, Slow }
    [Serializable]
    public enum ImageListViewType
    { LargeIcons, MediumIcons,
      SmallIcons, Details, List }
    [Serializable]
    public enum ImageScale { None, Auto, Custom }
    [Serializable]
    public enum MainWindowState { Normal, Maximized, Minimized, FullScreen }
    /// <summary>
    /// None is the zero value, so an unassigned Mode means no move or resize.
    /// </summary>
    public enum Mode { None, Move, Resize }
    public enum Navigate { Index, Path, First, Next, Previous, Last }
    /// <summary>
    /// Void is zero, so default(SResult) or an unset field reads as Void rather than Completed.
    /// </summary>
    public enum SResult { Void, Completed, Canceled, InvalidFilePath,
                          InvalidFolderPath, NullDisplayImage,
                          NullFavouritesCollection }
    [Serializable]
    public enum TaskWindow { Properties, ColourEditor, BrightnessContrast,
                             RedEyeCorrection, Resize, Shear } 
    /// <summary>
    /// None is the zero default, so no tool is active until one is set.
    /// </summary>
    public enum Tool { None, EyeDropper, RedEyeCorrection }
    [Serializable]
    public enum ToolBarPanel { Top, Bottom, Left, Right }
    public enum Window { None, Explorer, ImageList, Tasks }    
}
