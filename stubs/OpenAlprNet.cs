// Stand-in for openalprnet (the OpenALPR plate recognizer), which is not served here. It hands the
// picture on to Debian's tesseract OCR: `tesseract <png> stdout --psm 7`, keeping letters and digits.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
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
            var start = new ProcessStartInfo("tesseract", $"\"{file}\" stdout --psm 7")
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

            var plate = new string(text.Where(char.IsLetterOrDigit).ToArray()).ToUpperInvariant();
            var results = new AlprResultsNet();
            if (plate.Length > 0)
                results.Plates.Add(new AlprPlateResultNet { BestPlate = new AlprPlateNet { Characters = plate } });
            return results;
        }
    }
}
