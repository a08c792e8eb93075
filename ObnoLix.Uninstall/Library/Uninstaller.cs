/*
 * Starts Windows Installer to remove the product with a fixed product code, and if msiexec cannot
 * be started, prints the reason and waits for console input before exiting.
 */
using System;
using System.Diagnostics;

namespace ObnoLix.Uninstall.Library
{
    class Uninstaller
    {
        const string SETUP_PRODUCT_CODE = "541C2616-E4A2-4E30-A5C0-B9DEC0816B46";

        static void Main(string[] args)
        {
            string errorMessage = string.Empty;

            try
            {
                using (Process msiExec = new Process())
                {
                    msiExec.StartInfo.FileName = "msiexec.exe";
                    // The tripled braces emit literal braces around the code, giving "/x {541C…}
                    // /qf": /x removes the product, /qf shows the full installer interface.
                    msiExec.StartInfo.Arguments = $"/x {{{SETUP_PRODUCT_CODE}}} /qf";
                    // Start does not wait for msiexec to finish; disposing the Process only
                    // releases its handle, so this program may exit while the uninstall still
                    // runs.
                    msiExec.Start();
                }
            }
            catch (System.ComponentModel.Win32Exception exception)
            {
                errorMessage = exception.Message;
            }
            catch (InvalidOperationException exception)
            {
                errorMessage = exception.Message;
            }
            finally
            {
                // errorMessage stays empty unless a catch ran, so the prompt appears only on a
                // start failure.
                if (!string.IsNullOrEmpty(errorMessage))
                {
                    Console.WriteLine($"Error starting process (msiexec.exe).\n\nReason: {errorMessage}");
                    Console.WriteLine("====================");

                    Console.WriteLine("Press any button to continue.");
                    Console.Read();
                }
            }
        }
    }
}
