// Stand-in for openalprnet (the OpenALPR plate recognizer), which is not served here. It hands the
// picture on to Debian's tesseract OCR: `tesseract <png> stdout --psm 7 tsv`, keeping the letters and
// digits of the words read with a confidence of 60 or more (tesseract reads noise out of a blank picture
// with confidence near 0).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;

namespace openalprnet
{
    public class AlprPlateNet
    {
        public string Characters { get; set; }
    }

    public class AlprPlateResultNet
    {
        public AlprPlateNet BestPlate { get; set; }
    }

    public class AlprResultsNet
    {
        public List<AlprPlateResultNet> Plates { get; } = new List<AlprPlateResultNet>();
    }

    public class AlprMotionDetectionNet
    {
    }

    public class AlprNet
    {
        public AlprNet(string country, string configFile, string runtimeDir)
        {
        }

        public AlprResultsNet Recognize(Bitmap image)
        {
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".png");
            image.Save(file, ImageFormat.Png);
            var start = new ProcessStartInfo("tesseract", $"\"{file}\" stdout --psm 7 tsv")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            string text;
            using (var process = Process.Start(start))
            {
                text = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
            }
            File.Delete(file);

            // tsv columns: level ... conf text; word rows are level 5
            var words = text.Split('\n').Select(l => l.Split('\t'))
                .Where(c => c.Length == 12 && c[0] == "5" && double.TryParse(c[10], NumberStyles.Float, CultureInfo.InvariantCulture, out var conf) && conf >= 60)
                .Select(c => c[11]);
            var plate = new string(string.Concat(words).Where(char.IsLetterOrDigit).ToArray()).ToUpperInvariant();
            var results = new AlprResultsNet();
            if (plate.Length > 0)
                results.Plates.Add(new AlprPlateResultNet { BestPlate = new AlprPlateNet { Characters = plate } });
            return results;
        }
    }
}
