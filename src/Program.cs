/*
 * Starts the Windows Forms app on a login form after sending unhandled exceptions to a crash
 * reporter. Exceptions on the UI thread are reported and the app keeps running. Exceptions that
 * reach the app domain are reported, and then the process exits with code 0. ReportCrash is
 * public, so other code can also send exceptions it has caught, with a developer message.
 */
using CrashReporterDotNET;
using System;
using System.Threading;
using System.Windows.Forms;

namespace SmartPark
{
    static class Program
    {
        /// <summary>
        /// Η κύρια εισαγωγική είσοδος για την εφαρμογή.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Both handlers are attached before Run, so exceptions from the login form's message
            // loop are covered.
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmLogin(false));         
        }
        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            ReportCrash((Exception)e.ExceptionObject);
            // The exit comes after the report, so the report is sent before the process ends.
            Environment.Exit(0);
        }
        static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            // No exit here, so the message loop goes on after the report.
            ReportCrash(e.Exception);        }  
        public static void ReportCrash(Exception exception, string developerMessage = "")
        {
            ReportCrash reportCrash = new ReportCrash("crash-reports@example.com");
            reportCrash.DeveloperMessage = developerMessage;
            reportCrash.CaptureScreen = true;
            reportCrash.DoctorDumpSettings = new DoctorDumpSettings { ApplicationID = Guid.Parse("00000000-0000-0000-0000-000000000000") };
            // The report and screen capture are sent without showing the user a dialog.
            reportCrash.SendSilently(exception);

        }
    }
}
