// Stand-in for CrashReporter.NET (CrashReporterDotNET), which sends crash reports to a crash-report
// service that can't be had here. This replacement writes each report as a new text file in
// crash-reports/ in the program's folder.
using System;
using System.IO;

namespace CrashReporterDotNET
{
    public class DoctorDumpSettings
    {
        public Guid ApplicationID { get; set; }
    }

    public class ReportCrash
    {
        private readonly string _toEmail;

        public string DeveloperMessage { get; set; }
        public bool CaptureScreen { get; set; }
        public DoctorDumpSettings DoctorDumpSettings { get; set; }

        public ReportCrash(string toEmail)
        {
            _toEmail = toEmail;
        }

        public void SendSilently(Exception exception)
        {
            var folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "crash-reports");
            Directory.CreateDirectory(folder);
            var file = Path.Combine(folder, $"crash-{DateTime.Now:yyyyMMdd-HHmmss}-{Guid.NewGuid():N}.txt");
            File.WriteAllText(file,
                $"Time: {DateTime.Now:O}{Environment.NewLine}" +
                $"To: {_toEmail}{Environment.NewLine}" +
                $"ApplicationID: {DoctorDumpSettings?.ApplicationID}{Environment.NewLine}" +
                $"DeveloperMessage: {DeveloperMessage}{Environment.NewLine}" +
                exception);
        }
    }
}
