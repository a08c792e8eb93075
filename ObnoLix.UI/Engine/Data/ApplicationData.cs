using System.Configuration;

namespace ObnoLix.Engine.Data
{
    /// <summary>
    /// Settings of the application, read from its configuration file.
    /// </summary>
    public static class ApplicationData
    {
        //*********************************************************************
        /// <summary>
        /// The most copies of the application that may run at once.
        /// </summary>
        //*********************************************************************
        public static int MaxInstances
        {
            get { return int.Parse(ConfigurationManager.AppSettings["MaxInstances"]); }
        }
    }
}
