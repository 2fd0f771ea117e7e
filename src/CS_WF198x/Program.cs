/*
 * Starts the Windows Forms application and reports any exception that reaches it in a message box
 * with its message and stack trace. Main first attaches handlers for UI-thread exceptions and
 * unhandled exceptions on other threads. It then enables visual styles and sets the UI culture to
 * LCID 1033 if that culture exists. Finally it runs FormMainFrame as the main window and disposes
 * it if it is still alive. Because the ThreadException handler absorbs UI-loop exceptions, the
 * catch in Main mainly sees failures thrown while the main frame is being constructed.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;

namespace CS_WF198x
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Registered before Application.Run so exceptions raised on the message loop reach
            // this handler; the application keeps running after the message box is closed.
            Application.ThreadException += new ThreadExceptionEventHandler( Application_ThreadException );
            // Covers exceptions on threads other than the UI thread; the handler only reports and
            // cannot stop the process from terminating.
            Thread.GetDomain().UnhandledException += new System.UnhandledExceptionEventHandler( Application_UnhandledException ) ;

            // Both calls must come before any window is created; SetCompatibleTextRenderingDefault
            // throws if a window already exists.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            //カルチャー対応
            CultureInfo[] cl = CultureInfo.GetCultures(CultureTypes.AllCultures);
            CultureInfo culture = null;
            // Linear search; if no culture matches, culture stays null and the thread keeps its
            // default UI culture.
            for (int ii = 0; ii < cl.Length; ii++)
            {
            if (cl[ii].LCID == 1033)
                {
                    culture = cl[ii];
                    break;
                }
            }
            if (culture != null)
            {

                // A failure to set the culture is ignored so startup continues with the default
                // culture.
                try {
                    Thread.CurrentThread.CurrentUICulture = culture;
                }catch(Exception){
                }
            }


            FormMainFrame fmain = null;
            try
            {
                // Constructed inside the try so an exception from the main frame's constructor is
                // also shown instead of escaping Main.
                fmain = new FormMainFrame();
                Application.Run(fmain);
            }
            catch (Exception e)
            {
                if (e != null)
                {
                    System.Windows.Forms.MessageBox.Show(string.Format("Program Error!\n[Message]\n{0}\n\n[StackTrace]\n{1}", e.Message, e.StackTrace), "Error", System.Windows.Forms.MessageBoxButtons.OK );
                }
            }
            finally
            {
                // Disposes the form only if the constructor succeeded and the form is not already
                // disposed, for example after it closes normally.
                if (fmain != null && fmain.IsDisposed == false)
                {
                    fmain.Dispose();
                }
            }
        }

        public static void Application_ThreadException( object sender, ThreadExceptionEventArgs e )
        {
            if ( e.Exception != null )
            {
                 System.Windows.Forms.MessageBox.Show(string.Format("Application_ThreadException Event\n[Message]\n{0}\n\n[StackTrace]\n{1}", e.Exception.Message, e.Exception.StackTrace), "Error", System.Windows.Forms.MessageBoxButtons.OK );
            }
        }

        public static void Application_UnhandledException( object sender, System.UnhandledExceptionEventArgs e )
        {
            // ExceptionObject is typed as object and may not be an Exception; in that case nothing
            // is shown.
            Exception ex = e.ExceptionObject as Exception ;
            if (ex != null)
            {
                System.Windows.Forms.MessageBox.Show(string.Format("Application_UnhandledException Event\n[Message]\n{0}\n\n[StackTrace]\n{1}", ex.Message, ex.StackTrace), "Error", System.Windows.Forms.MessageBoxButtons.OK );
            }
        }
    }
}
