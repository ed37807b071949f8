using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;
using System;

namespace SmartPark.Reports
{
    /// <summary>
    /// The pieces the shift report layouts share: parameters with Greek descriptions and a detail
    /// band with one label per bound field.
    /// </summary>
    internal static class ReportLayout
    {
        public static Parameter Parameter(string Name, string Description, Type Type)
        {
            return new Parameter { Name = Name, Description = Description, Type = Type };
        }

        public static DetailBand Detail(params string[] Fields)
        {
            var detail = new DetailBand { Name = "Detail", Dpi = 100F, HeightF = 23F };
            for (int i = 0; i < Fields.Length; i++)
            {
                var label = new XRLabel
                {
                    Name = "xrLabel" + (i + 1),
                    Dpi = 100F,
                    LocationFloat = new DevExpress.Utils.PointFloat(i * 70F, 0F),
                    SizeF = new System.Drawing.SizeF(70F, 23F)
                };
                label.DataBindings.Add(new XRBinding("Text", null, Fields[i]));
                detail.Controls.Add(label);
            }
            return detail;
        }
    }
}
