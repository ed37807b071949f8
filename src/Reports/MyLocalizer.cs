/*
 * Supplies Greek text for the DevExpress print preview by overriding the preview localizer's
 * single string lookup. GetLocalizedString maps each listed PreviewStringId to a fixed Greek
 * string and hands every other id to the base localizer, so unlisted captions keep the base
 * class's text. The class takes effect only once an instance is assigned to
 * PreviewLocalizer.Active, which TestReport's constructor does. It holds no state, so one instance
 * serves every lookup.
 */
using DevExpress.XtraPrinting.Localization;

namespace SmartPark.Reports
{
    /// <summary>
    /// Derives from PreviewLocalizer so the preview asks it for captions in place of the base
    /// strings; adding a translation means adding a case below, with no change to the callers.
    /// </summary>
    public class MyLocalizer : PreviewLocalizer
    {
        /// <summary>
        /// Called with one id per caption the preview needs, and returns a constant string for each
        /// listed id. Each case returns at once, and C# forbids two cases with the same id, so each
        /// id has exactly one translation here.
        /// </summary>
        public override string GetLocalizedString(PreviewStringId id)
        {
            switch (id)
            {
                // Menu_File here and MenuItem_File below both return the same word, but they are
                // separate cases, so changing one leaves the other as it is.
                case PreviewStringId.Menu_File:
                    return "Αρχείο";
                case PreviewStringId.Bar_Apply:
                    return "Εφαρμογή";
                case PreviewStringId.Bar_Cancel:
                    return "Ακύρωση";
                case PreviewStringId.Bar_Help:
                    return "Βοήθεια";
                case PreviewStringId.Menu_Form:
                    return "Φόρμα";
                // Titles of the per-format export option dialogs follow one pattern, the format
                // name followed by the Greek for export options; for example,
                // PdfExportOptionsForm_Text gives "PDF επιλογές εξαγωγή".
                case PreviewStringId.CSVExportOptionsForm_Text:
                    return "CSV επιλογές εξαγωγή";
                case PreviewStringId.HtmlExportOptionsForm_Text:
                    return "HTML επιλογές εξαγωγή";
                case PreviewStringId.ImageExportOptionsForm_Text:
                    return "Εικόνα επιλογές εξαγωγή";
                case PreviewStringId.MhtExportOptionsForm_Text:
                    return "MHT επιλογές εξαγωγή";
                case PreviewStringId.PageSetup:
                    return "Επιλογές format";
                case PreviewStringId.PdfExportOptionsForm_Text:
                    return "PDF επιλογές εξαγωγή";
                case PreviewStringId.RtfExportOptionsForm_Text:
                    return "RTF επιλογές εξαγωγή";
                case PreviewStringId.TextExportOptionsForm_Text:
                    return "TXT επιλογές εξαγωγή";
                case PreviewStringId.XlsExportOptionsForm_Text:
                    return "Xls επιλογές εξαγωγή";
                case PreviewStringId.XlsxExportOptionsForm_Text:
                    return "Xlsx επιλογές εξαγωγή";
                case PreviewStringId.XpsExportOptionsForm_Text:
                    return "XPS επιλογές εξαγωγή";
                // The ampersand marks the character after it as the menu's keyboard access key and
                // is not displayed, so "&Χρώμα" shows as Χρώμα with Χ as the key; moving the
                // ampersand changes the shortcut.
                case PreviewStringId.MenuItem_BackgrColor:
                    return "&Χρώμα";
                case PreviewStringId.MenuItem_Background:
                    return "&Φόντο";
                case PreviewStringId.Cmd_FileCopy:
                    return "Αντιγραφή";
                case PreviewStringId.MenuItem_CsvDocument:
                    return "CSV Αρχείο";
                case PreviewStringId.MenuItem_Exit:
                    return "&Έξοδος";
                // Here the ampersand follows the first letter, so ξ, not Ε, becomes the access key
                // for the export menu.
                case PreviewStringId.MenuItem_Export:
                    return "Ε&ξαγωγή";
                case PreviewStringId.MenuItem_File:
                    return "Αρχείο";
                case PreviewStringId.MenuItem_GraphicDocument:
                    return "Αρχείο Εικόνας";
                case PreviewStringId.MenuItem_HtmDocument:
                    return "Αρχείο HTML";
                case PreviewStringId.MenuItem_MhtDocument:
                    return "Αρχείο MHT";
                case PreviewStringId.MenuItem_PageLayout:
                    return "Διάταξη Σελίδας";
                case PreviewStringId.MenuItem_PageSetup:
                    return "Επιλογές Σελίδας";
                case PreviewStringId.MenuItem_PdfDocument:
                    return "Αρχείο PDF";
                // Several ids share the plain word for print: MenuItem_Print,
                // MenuItem_PrintDirect, PrintDlg_Caption, Cmd_FilePrint and Cmd_FilePrint2 all
                // return it, while Cmd_Print adds an ellipsis. Changing that wording therefore
                // means editing each of these cases on its own.
                case PreviewStringId.MenuItem_Print:
                    return "Εκτύπωση";
                case PreviewStringId.MenuItem_PrintDirect:
                    return "Εκτύπωση";
                case PreviewStringId.Cmd_Print:
                    return "Εκτύπωση...";
                case PreviewStringId.MenuItem_RtfDocument:
                    return "Αρχείο RTF";
                case PreviewStringId.MenuItem_Send:
                    return "Αποστολή";
                case PreviewStringId.MenuItem_TxtDocument:
                    return "Αρχείο TXT";
                case PreviewStringId.MenuItem_View:
                    return "Προβολή";
                case PreviewStringId.MenuItem_ViewContinuous:
                    return "Συνέχεια";
                case PreviewStringId.MenuItem_ViewStatusbar:
                    return "Γραμμή Κατάστασης";
                case PreviewStringId.MenuItem_ViewToolbar:
                    return "Γραμμή Εργαλείων";
                case PreviewStringId.MenuItem_Watermark:
                    return "Υδατογράφημα";
                case PreviewStringId.MenuItem_XlsDocument:
                    return "Αρχείο Xls";
                case PreviewStringId.MenuItem_XlsxDocument:
                    return "Αρχείο Xlsx";
                case PreviewStringId.MenuItem_ZoomPageWidth:
                    return "Πλάτος Σελίδας";
                case PreviewStringId.MenuItem_ZoomTextWidth:
                    return "Πλάτος Κειμένου";
                case PreviewStringId.MenuItem_ZoomTwoPages:
                    return "Δύο Σελίδες";
                case PreviewStringId.MenuItem_ZoomWholePage:
                    return "Ολόκληση Σελίδα";
                case PreviewStringId.MsgCaption_Wait:
                    return "Σελίδες";
                case PreviewStringId.PrintDlg_Caption:
                    return "Εκτύπωση";
                case PreviewStringId.Msg_CreatingTOC:
                    return "Δημιουργία εγγράφου";
                case PreviewStringId.Msg_AttentionCaption:
                    return "Προσοχή!";
                case PreviewStringId.Msg_NoPagesInDocument:
                    return "Το έγγραφο δεν περιέχει σελίδες";
                case PreviewStringId.Msg_ErrorCaption:
                    return "Σφάλμα";
                case PreviewStringId.Msg_CreatingTOCCaption:
                    return "Εξαγωγή εγγράφου";
                case PreviewStringId.Msg_OverwriteFile:
                    return "Tο αρχείο εξόδου υπάρχει ήδη. Κάντε κλικ στο ok για να αντικαταστήσετε";
                // The square brackets are part of the returned string, not formatting added by
                // this method.
                case PreviewStringId.PageInfo_PrintDate:
                    return "[Ημερομηνία εκτύπωσης]";
                case PreviewStringId.Bar_Options:
                    return "Επιλογές";
                case PreviewStringId.SaveDlg_Caption:
                    return "Αποθήκευση ως";
                case PreviewStringId.Caption_Background:
                    return "Φόντο";
                case PreviewStringId.Caption_TextExport:
                    return "Έξοδος";
                case PreviewStringId.Cmd_AutoCalculate:
                    return "Προσαρμογή";
                // Numbered ids such as Cmd_ExportFile2 and Cmd_FilePageSetup2 are distinct from
                // their unnumbered counterparts and get their own cases, so their text may differ,
                // as Cmd_FilePageSetup and Cmd_FilePageSetup2 do here.
                case PreviewStringId.Cmd_ExportFile2:
                    return "Εξαγωγή";
                case PreviewStringId.Cmd_FileFirstPage:
                    return "Πρώτη Σελίδα";
                case PreviewStringId.Cmd_FileLastPage:
                    return "Τελευταία Σελίδα";
                case PreviewStringId.Cmd_ZoomIn:
                    return "Μεγένθυση";
                case PreviewStringId.Cmd_FileNextPage:
                    return "Επόμενη Σελίδα";
                case PreviewStringId.Cmd_FileOpen:
                    return "Άνοιγμα εγγράφου";
                case PreviewStringId.Cmd_FilePageSetup:
                    return "Διάταξη Σελίδας";
                case PreviewStringId.Cmd_FilePageSetup2:
                    return "Παράμετοι";
                case PreviewStringId.Cmd_FilePreviousPage:
                    return "Προηγούμενη Σελίδα";
                case PreviewStringId.Cmd_FilePrint:
                    return "Εκτύπωση";
                case PreviewStringId.Cmd_FilePrint2:
                    return "Εκτύπωση";
                case PreviewStringId.Cmd_FileSave:
                    return "Αποθήκευση εγγράφου";
                case PreviewStringId.Cmd_FileScale:
                    return "Κλίμακα";
                case PreviewStringId.Cmd_FileSearch:
                    return "Αναζήτηση";
                case PreviewStringId.Cmd_FileSendMail:
                    return "Αποστολή με e-mail";
                case PreviewStringId.Cmd_FileThumbnail:
                    return "Μικρογραφίες";
                case PreviewStringId.Cmd_FileWatermark:
                    return "Υδατογράφημα";
                case PreviewStringId.Cmd_ZoomOut:
                    return "Σμίκρυνση";
                case PreviewStringId.Msg_ExecutingOperation:
                    return "Παρακαλώ Περιμένετε";
                // The parentheses around these words are part of the returned text.
                case PreviewStringId.Text_Image:
                    return "(Εικόνα)";
                case PreviewStringId.Text_Text:
                    return "(Κείμενο)";
                case PreviewStringId.Text_Parameters:
                    return "Παράμετροι";
                // Button_Reset and Button_Submit each get their own case; any other button id
                // falls through to the base text.
                case PreviewStringId.Button_Reset:
                    return "Επαναφορά";
                case PreviewStringId.Button_Submit:
                    return "Αποδοχή";
                case PreviewStringId.Menu_Report:
                    return "Αναφορά";
            }
            // Reached for every id with no case above, so unlisted captions appear as the base
            // localizer returns them. Removing this call would leave the method without a return
            // value and stop it from compiling.
            return base.GetLocalizedString(id);
        }
    }
}
