/*
 * Sends exceptions that no handler caught to Module.ShowError, which shows the message under a
 * translated heading. This covers exceptions raised in Windows Forms event handlers and those
 * raised elsewhere in the process.
 */
using System;
using System.Windows.Forms;

namespace EmptyFolderCleaner
{
    class ExceptionsHelper
    {
        /// <summary>
        /// Reports exceptions that nothing else caught in the program's error message box.
        /// </summary>
        public static void AddUnhandledExceptionHandlers()
        {
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(myExceptionHandler);
            // Windows Forms raises this for exceptions in its UI-thread event handlers; the domain
            // event covers the rest.
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(myThreadExceptionHandler);
        }

        private static void myExceptionHandler(object sender, UnhandledExceptionEventArgs e)
        {
            Module.ShowError((Exception)e.ExceptionObject);
        }

        private static void myThreadExceptionHandler(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            Module.ShowError(e.Exception);
        }
    }
}
