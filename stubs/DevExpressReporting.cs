// Stand-in for DevExpress reporting (XtraReports), a renderer that no registry here serves. A report
// renders as plain text: each parameter as "Description: Value", then a line per object of
// DataSource with the values that the detail band's label bindings name. ReportPrintTool.Print
// writes that text to a new file under prints/ in the program's folder; ShowPreviewDialog shows it
// in a window that first asks for the parameters when RequestParameters is true.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraPrinting.Localization;
using DevExpress.XtraReports.Parameters;

namespace DevExpress.Utils
{
    public struct PointFloat
    {
        /// <summary>
        /// Both coordinates are dropped and nothing is stored, unlike the library's PointFloat,
        /// which keeps X and Y.
        /// </summary>
        public PointFloat(float x, float y) { }
    }
}

namespace DevExpress.XtraPrinting
{
    public enum TextAlignment { TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight }

    public struct PaddingInfo
    {
        /// <summary>
        /// Every argument is ignored here, whereas the library's PaddingInfo keeps each side and
        /// the dpi.
        /// </summary>
        public PaddingInfo(int left, int right, int top, int bottom, float dpi) { }
    }
}

namespace DevExpress.XtraPrinting.Localization
{
    public enum PreviewStringId
    {
        Menu_File,
        Bar_Apply,
        Bar_Cancel,
        Bar_Help,
        Menu_Form,
        CSVExportOptionsForm_Text,
        HtmlExportOptionsForm_Text,
        ImageExportOptionsForm_Text,
        MhtExportOptionsForm_Text,
        PageSetup,
        PdfExportOptionsForm_Text,
        RtfExportOptionsForm_Text,
        TextExportOptionsForm_Text,
        XlsExportOptionsForm_Text,
        XlsxExportOptionsForm_Text,
        XpsExportOptionsForm_Text,
        MenuItem_BackgrColor,
        MenuItem_Background,
        Cmd_FileCopy,
        MenuItem_CsvDocument,
        MenuItem_Exit,
        MenuItem_Export,
        MenuItem_File,
        MenuItem_GraphicDocument,
        MenuItem_HtmDocument,
        MenuItem_MhtDocument,
        MenuItem_PageLayout,
        MenuItem_PageSetup,
        MenuItem_PdfDocument,
        MenuItem_Print,
        MenuItem_PrintDirect,
        Cmd_Print,
        MenuItem_RtfDocument,
        MenuItem_Send,
        MenuItem_TxtDocument,
        MenuItem_View,
        MenuItem_ViewContinuous,
        MenuItem_ViewStatusbar,
        MenuItem_ViewToolbar,
        MenuItem_Watermark,
        MenuItem_XlsDocument,
        MenuItem_XlsxDocument,
        MenuItem_ZoomPageWidth,
        MenuItem_ZoomTextWidth,
        MenuItem_ZoomTwoPages,
        MenuItem_ZoomWholePage,
        MsgCaption_Wait,
        PrintDlg_Caption,
        Msg_CreatingTOC,
        Msg_AttentionCaption,
        Msg_NoPagesInDocument,
        Msg_ErrorCaption,
        Msg_CreatingTOCCaption,
        Msg_OverwriteFile,
        PageInfo_PrintDate,
        Bar_Options,
        SaveDlg_Caption,
        Caption_Background,
        Caption_TextExport,
        Cmd_AutoCalculate,
        Cmd_ExportFile2,
        Cmd_FileFirstPage,
        Cmd_FileLastPage,
        Cmd_ZoomIn,
        Cmd_FileNextPage,
        Cmd_FileOpen,
        Cmd_FilePageSetup,
        Cmd_FilePageSetup2,
        Cmd_FilePreviousPage,
        Cmd_FilePrint,
        Cmd_FilePrint2,
        Cmd_FileSave,
        Cmd_FileScale,
        Cmd_FileSearch,
        Cmd_FileSendMail,
        Cmd_FileThumbnail,
        Cmd_FileWatermark,
        Cmd_ZoomOut,
        Msg_ExecutingOperation,
        Text_Image,
        Text_Text,
        Text_Parameters,
        Button_Reset,
        Button_Submit,
        Menu_Report,
    }

    public class PreviewLocalizer
    {
        public static PreviewLocalizer Active { get; set; } = new PreviewLocalizer();

        public virtual string GetLocalizedString(PreviewStringId id)
        {
            switch (id)
            {
                case PreviewStringId.Menu_Report: return "Report";
                case PreviewStringId.Text_Parameters: return "Parameters";
                case PreviewStringId.Button_Submit: return "Submit";
            }
            // Any other id gives the enum name with underscores turned into spaces, not the
            // library's own wording.
            return id.ToString().Replace('_', ' ');
        }
    }
}

namespace DevExpress.DataAccess.ObjectBinding
{
    public class ObjectConstructorInfo
    {
    }

    public class ObjectDataSource : Component, ISupportInitialize
    {
        public ObjectDataSource(IContainer container)
        {
            container?.Add(this);
        }
        public ObjectConstructorInfo Constructor { get; set; }
        public object DataSource { get; set; }
        public string Name { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraReports.Parameters
{
    public class Parameter
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public Type Type { get; set; } = typeof(string);
        public object Value { get; set; }
    }

    public class ParameterCollection : List<Parameter>
    {
        /// <summary>Null for a name the report does not define.</summary>
        public Parameter this[string name] => Find(p => p.Name == name);
    }

    public class ParametersRequestEventArgs : EventArgs
    {
    }
}

namespace DevExpress.XtraReports.UI
{
    public abstract class XRControl
    {
        public string Name { get; set; }
        public float Dpi { get; set; }
        public XtraPrinting.PaddingInfo Padding { get; set; }
        public XtraPrinting.TextAlignment TextAlignment { get; set; }
    }

    public abstract class Band : XRControl
    {
        public List<XRControl> Controls { get; } = new List<XRControl>();
        public float HeightF { get; set; }
    }

    public class DetailBand : Band { }
    public class TopMarginBand : Band { }
    public class BottomMarginBand : Band { }

    public class XRBinding
    {
        /// <summary>
        /// Here propertyName and dataSource are ignored and only the data member is kept; rendering
        /// reads that member by name from each row. The library instead binds the named property to
        /// that source.
        /// </summary>
        public XRBinding(string propertyName, object dataSource, string dataMember)
        {
            DataMember = dataMember;
        }
        public string DataMember { get; }
    }

    public class XRLabel : XRControl
    {
        public List<XRBinding> DataBindings { get; } = new List<XRBinding>();
        public Utils.PointFloat LocationFloat { get; set; }
        public SizeF SizeF { get; set; }
        public string Text { get; set; }
    }

    public class XtraReport : Component, ISupportInitialize
    {
        public List<Band> Bands { get; } = new List<Band>();
        public List<IComponent> ComponentStorage { get; } = new List<IComponent>();
        public ParameterCollection Parameters { get; } = new ParameterCollection();
        public object DataSource { get; set; }
        public string Version { get; set; }
        public bool RequestParameters { get; set; } = true;
        public bool ShowPrintMarginsWarning { get; set; } = true;

        protected virtual void OnParametersRequestSubmit(ParametersRequestEventArgs e) { }

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>When RequestParameters is true, first submits the parameters as they stand.</summary>
        internal string RenderText()
        {
            if (RequestParameters) OnParametersRequestSubmit(new ParametersRequestEventArgs());
            var text = new StringBuilder();
            foreach (var parameter in Parameters)
                text.AppendLine($"{(string.IsNullOrEmpty(parameter.Description) ? parameter.Name : parameter.Description)}: {parameter.Value}");
            if (DataSource is IEnumerable rows)
            {
                var members = Bands.OfType<DetailBand>().SelectMany(b => b.Controls).OfType<XRLabel>()
                    .SelectMany(l => l.DataBindings).Select(b => b.DataMember).ToList();
                foreach (var row in rows)
                    text.AppendLine(string.Join(" | ", members.Select(m => row.GetType().GetProperty(m)?.GetValue(row))));
            }
            return text.ToString();
        }
    }

    public class PageSettings
    {
        /// <summary>
        /// Margins set here are stored, but nothing in this stub reads them. The library applies
        /// the page margins when it prints.
        /// </summary>
        public System.Drawing.Printing.Margins Margins { get; set; }
    }

    public class PrinterSettings
    {
        public PageSettings DefaultPageSettings { get; } = new PageSettings();
    }

    public class ReportPrintTool
    {
        private readonly XtraReport _report;

        public ReportPrintTool(XtraReport report, bool createPageSettingsCopy)
        {
            // createPageSettingsCopy is ignored in this stub.
            _report = report;
        }

        public PrinterSettings PrinterSettings { get; } = new PrinterSettings();

        public void Print(string printerName)
        {
            var folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "prints");
            Directory.CreateDirectory(folder);
            var file = Path.Combine(folder, $"{_report.GetType().Name}-{DateTime.Now:yyyyMMdd-HHmmss-fff}-{Guid.NewGuid().ToString("N").Substring(0, 6)}.txt");
            File.WriteAllText(file, $"Printer: {printerName}{Environment.NewLine}{_report.RenderText()}");
        }

        public void ShowPreviewDialog()
        {
            var localizer = PreviewLocalizer.Active;
            using (var form = new Form { Text = localizer.GetLocalizedString(PreviewStringId.Menu_Report), Size = new Size(800, 600), StartPosition = FormStartPosition.CenterScreen })
            {
                var output = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, Font = new Font(FontFamily.GenericMonospace, 10) };
                form.Controls.Add(output);
                if (!_report.RequestParameters)
                {
                    output.Text = _report.RenderText();
                }
                else
                {
                    var panel = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 70 };
                    panel.Controls.Add(new Label { Text = localizer.GetLocalizedString(PreviewStringId.Text_Parameters), AutoSize = true });
                    var inputs = new Dictionary<Parameter, Control>();
                    foreach (var parameter in _report.Parameters)
                    {
                        panel.Controls.Add(new Label { Text = parameter.Description ?? parameter.Name, AutoSize = true });
                        Control input = parameter.Type == typeof(DateTime)
                            ? new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "dd/MM/yyyy HH:mm:ss", Value = Convert.ToDateTime(parameter.Value ?? DateTime.Now), Width = 160 }
                            : (Control)new TextBox { Text = Convert.ToString(parameter.Value), Width = 160 };
                        inputs.Add(parameter, input);
                        panel.Controls.Add(input);
                    }
                    var submit = new Button { Name = "btnSubmit", Text = localizer.GetLocalizedString(PreviewStringId.Button_Submit), AutoSize = true };
                    submit.Click += (s, e) =>
                    {
                        foreach (var pair in inputs)
                            pair.Key.Value = pair.Value is DateTimePicker picker ? (object)picker.Value : pair.Value.Text;
                        output.Text = _report.RenderText();
                    };
                    panel.Controls.Add(submit);
                    form.Controls.Add(panel);
                }
                form.ShowDialog();
            }
        }
    }
}
