using System;
using System.Windows.Forms;

namespace EmptyFolderCleaner
{
    class ExceptionsHelper
    {
        /// <summary>
        /// Sends exceptions that nothing else caught into the same error text and log file as the
        /// ones that were handled.
        /// </summary>
        public static void AddUnhandledExceptionHandlers()
        {
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(myExceptionHandler);
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(myThreadExceptionHandler);
        }

        // Handle all exceptions in the same way.
        private static void myExceptionHandler(object sender, UnhandledExceptionEventArgs e)
        {
            // Both handlers append only the message to Program.err and write it to the log, if it
            // is open.
            Exception ex = (Exception)e.ExceptionObject;
            Program.err += ex.Message + "\r\n";
            Program.sw?.WriteLine(ex.Message + "\r\n");
        }

        // Handle application thread exceptions.
        private static void myThreadExceptionHandler(
            object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            Program.err += e.Exception.Message + "\r\n";
            Program.sw?.WriteLine(e.Exception.Message + "\r\n");
        }
    }
}
