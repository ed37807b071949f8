/*
 * Fills DevExpress reports with named parameter values and sends them straight to the printer
 * named in Settings.CouponPrinterName, with zero margins. The X and current-state reports read,
 * inside a background task, the parking lots whose ZNumber is 0 and whose Mod is false, and
 * compute their totals from those lots. The client report prints a list of lots the caller
 * supplies. Those three methods return before printing ends, and a faulted task is passed to
 * Program.ReportCrash. PrintZReport runs on the caller's thread, takes its totals from a stored
 * Models.ZCloser, and returns the filled report.
 */
using SmartPark.Models;
using SmartPark.Reports;
using SmartPark.Services;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Threading.Tasks;

namespace SmartPark.Heplers
{
    public class ReportsHelper
    {
        /// <summary>
        /// Fire-and-forget: the task is started and never awaited; an exception from the query or
        /// the printer goes to the crash report.
        /// </summary>
        public static void PrintXReport(DbService DbService, Settings Settings)
        {
            Task taskCheck = Task.Factory.StartNew(() =>
            {

                // The query runs inside the task, so DbService is used from a thread-pool thread,
                // not the calling one.
                List<ParkingLot> parkingLots = DbService.ParkingLots.Where(a => (a.ZNumber == 0) && (a.Mod == false)).ToList<ParkingLot>();
                // Imports count every selected lot, including those still Opened.
                int TotalImport = parkingLots.Count;
                decimal TotalAmount = 0.0m;
                decimal TotalNetAmount = 0.0m;
                decimal TotalVatAmount = 0.0m;
                decimal TotalCashAmount = 0.0m;
                decimal TotalCardAmount = 0.0m;
                int TotalExport = 0;
                int TotalLocked = 0;
                int TotalScanned = 0;
                int TotalManual = 0;
                int TotalRemaining = 0;

                // Sum over an empty sequence already gives 0, so this guard only skips the queries
                // when there are no lots.
                if (parkingLots.Count > 0)
                {
                    // Every amount and the export count leave out Opened lots, while Locked and
                    // Closed lots count. Example: Closed 5.00 cash, Locked 3.00 card and one
                    // Opened lot give Amount 8.00, Cash 5.00, Card 3.00, TotalImport 3,
                    // TotalExport 2, TotalLocked 1 and TotalRemaining 1.
                    TotalAmount = parkingLots.Where(a => (a.State != ParkingLotState.Opened)).Sum(a => a.TotalAmount);
                    TotalNetAmount = parkingLots.Where(a => (a.State != ParkingLotState.Opened)).Sum(a => a.NetAmount);
                    TotalVatAmount = parkingLots.Where(a => (a.State != ParkingLotState.Opened)).Sum(a => a.VatAmount);
                    // A payment type other than Cash or Card adds to TotalAmount but to neither
                    // split, so Cash plus Card can be less than Amount.
                    TotalCashAmount = parkingLots.Where(a => (a.State != ParkingLotState.Opened)).Where(a => (a.PaymentType == PaymentType.Cash)).Sum(a => a.TotalAmount);
                    TotalCardAmount = parkingLots.Where(a => (a.State != ParkingLotState.Opened)).Where(a => (a.PaymentType == PaymentType.Card)).Sum(a => a.TotalAmount);
                    TotalExport = parkingLots.Where(a => (a.State != ParkingLotState.Opened)).Count();
                    // Locked lots are counted here and also in TotalExport, because both only
                    // exclude Opened.
                    TotalLocked = parkingLots.Where(a => (a.State == ParkingLotState.Locked)).Count();
                    // Close types other than Scanner and Manual fall into neither count.
                    TotalScanned = parkingLots.Where(a => (a.State != ParkingLotState.Opened)).Where(a => a.CloseType == ParkingLotCloseType.Scanner).Count();
                    TotalManual = parkingLots.Where(a => (a.State != ParkingLotState.Opened)).Where(a => a.CloseType == ParkingLotCloseType.Manual).Count();
                    TotalRemaining = parkingLots.Where(a => (a.State == ParkingLotState.Opened)).Count();
                }

                XCloser xCloser = new XCloser();
                // With RequestParameters off, the report does not prompt for parameter values
                // before it prints.
                xCloser.RequestParameters = false;

                // "C" formats with the currency pattern of the running thread's culture, unlike
                // the invariant formatting used for receipt lines.
                xCloser.Parameters["Amount"].Value = TotalAmount.ToString("C");
                xCloser.Parameters["NetAmount"].Value = TotalNetAmount.ToString("C");
                xCloser.Parameters["VatAmount"].Value = TotalVatAmount.ToString("C");
                xCloser.Parameters["CashAmount"].Value = TotalCashAmount.ToString("C");
                xCloser.Parameters["CardAmount"].Value = TotalCardAmount.ToString("C");

                xCloser.Parameters["TotalImport"].Value = TotalImport;
                xCloser.Parameters["TotalExport"].Value = TotalExport;

                // Date is the time of printing, not the time of any lot.
                xCloser.Parameters["Date"].Value = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss");
                xCloser.Parameters["TotalLocked"].Value = TotalLocked;
                xCloser.Parameters["TotalManual"].Value = TotalManual;
                xCloser.Parameters["TotalRemaining"].Value = TotalRemaining;
                xCloser.Parameters["TotalScanned"].Value = TotalScanned;

                // These company parameters are set only when the report defines them. The
                // parameters above are indexed without a check, so the report must define each of
                // them.
                if (xCloser.Parameters["CompanyTitle"] != null) xCloser.Parameters["CompanyTitle"].Value = Settings.CompanyTitle;
                if (xCloser.Parameters["CompanyName"] != null) xCloser.Parameters["CompanyName"].Value = Settings.CompanyName;
                if (xCloser.Parameters["CompanyAddress"] != null) xCloser.Parameters["CompanyAddress"].Value = Settings.CompanyAddress;
                if (xCloser.Parameters["CompanyProfession"] != null) xCloser.Parameters["CompanyProfession"].Value = Settings.CompanyProfession;
                if (xCloser.Parameters["CompanyPostCode"] != null) xCloser.Parameters["CompanyPostCode"].Value = Settings.CompanyPostCode;
                if (xCloser.Parameters["CompanyTown"] != null) xCloser.Parameters["CompanyTown"].Value = Settings.CompanyTown;
                if (xCloser.Parameters["CompanyTelephone"] != null) xCloser.Parameters["CompanyTelephone"].Value = Settings.CompanyTelephone;
                if (xCloser.Parameters["CompanyTelephone2"] != null) xCloser.Parameters["CompanyTelephone2"].Value = Settings.CompanyTelephone2;
                if (xCloser.Parameters["CompanyTaxNumber"] != null) xCloser.Parameters["CompanyTaxNumber"].Value = Settings.CompanyTaxNumber;
                if (xCloser.Parameters["CompanyTaxOffice"] != null) xCloser.Parameters["CompanyTaxOffice"].Value = Settings.CompanyTaxOffice;

                // The warning is turned off because the margins are set to zero below, which is
                // likely to fall outside the printable area.
                xCloser.ShowPrintMarginsWarning = false;
                DevExpress.XtraReports.UI.ReportPrintTool printTool = new DevExpress.XtraReports.UI.ReportPrintTool(xCloser, false);
                printTool.PrinterSettings.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
                // Prints straight to the named printer with no dialog or preview.
                printTool.Print(Settings.CouponPrinterName);
            });
            // OnlyOnFaulted runs this only when the task threw, and t.Exception is the
            // AggregateException wrapping that error.
            taskCheck.ContinueWith(t => Program.ReportCrash(t.Exception), TaskContinuationOptions.OnlyOnFaulted);
        }


        /// <summary>
        /// There is no task or crash continuation here, so a failure while filling or printing goes
        /// to the caller. The Date parameter comes from IssueDate rather than the current time.
        /// </summary>
        public static SmartPark.Reports.ZCloser PrintZReport(Models.ZCloser ZCloser, Settings Settings)
        {
            var zCloser = new SmartPark.Reports.ZCloser();
            zCloser.RequestParameters = false;

            // Same parameter names as the X report, plus ZID, so one set of labels serves both
            // layouts.
            zCloser.Parameters["Amount"].Value = ZCloser.TotalAmount.ToString("C");
            zCloser.Parameters["NetAmount"].Value = ZCloser.NetAmount.ToString("C");
            zCloser.Parameters["VatAmount"].Value = ZCloser.VatAmount.ToString("C");
            zCloser.Parameters["TotalImport"].Value = ZCloser.TotalImports;
            zCloser.Parameters["TotalExport"].Value = ZCloser.TotalExports;
            zCloser.Parameters["Date"].Value = ZCloser.IssueDate.ToString("dd/MM/yyyy HH:mm:ss");
            zCloser.Parameters["ZID"].Value = ZCloser.ID;
            zCloser.Parameters["TotalLocked"].Value = ZCloser.TotalLocked;
            zCloser.Parameters["TotalManual"].Value = ZCloser.TotalManual;
            zCloser.Parameters["TotalScanned"].Value = ZCloser.TotalScanned;
            zCloser.Parameters["TotalRemaining"].Value = ZCloser.TotalRemaining;
            zCloser.Parameters["CashAmount"].Value = ZCloser.CashAmount.ToString("C");
            zCloser.Parameters["CardAmount"].Value = ZCloser.CardAmount.ToString("C");

            if (zCloser.Parameters["CompanyTitle"] != null) zCloser.Parameters["CompanyTitle"].Value = Settings.CompanyTitle;
            if (zCloser.Parameters["CompanyName"] != null) zCloser.Parameters["CompanyName"].Value = Settings.CompanyName;
            if (zCloser.Parameters["CompanyAddress"] != null) zCloser.Parameters["CompanyAddress"].Value = Settings.CompanyAddress;
            if (zCloser.Parameters["CompanyProfession"] != null) zCloser.Parameters["CompanyProfession"].Value = Settings.CompanyProfession;
            if (zCloser.Parameters["CompanyPostCode"] != null) zCloser.Parameters["CompanyPostCode"].Value = Settings.CompanyPostCode;
            if (zCloser.Parameters["CompanyTown"] != null) zCloser.Parameters["CompanyTown"].Value = Settings.CompanyTown;
            if (zCloser.Parameters["CompanyTelephone"] != null) zCloser.Parameters["CompanyTelephone"].Value = Settings.CompanyTelephone;
            if (zCloser.Parameters["CompanyTelephone2"] != null) zCloser.Parameters["CompanyTelephone2"].Value = Settings.CompanyTelephone2;
            if (zCloser.Parameters["CompanyTaxNumber"] != null) zCloser.Parameters["CompanyTaxNumber"].Value = Settings.CompanyTaxNumber;
            if (zCloser.Parameters["CompanyTaxOffice"] != null) zCloser.Parameters["CompanyTaxOffice"].Value = Settings.CompanyTaxOffice;

            zCloser.ShowPrintMarginsWarning = false;
            DevExpress.XtraReports.UI.ReportPrintTool printTool = new DevExpress.XtraReports.UI.ReportPrintTool(zCloser, false);
            printTool.PrinterSettings.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
            printTool.Print(Settings.CouponPrinterName);

            return zCloser;
        }

        /// <summary>
        /// The list is bound unchanged as the report's rows and is read by the task after this
        /// method has returned.
        /// </summary>
        public static void PrintClientReport(Models.Client Client, List<ParkingLot> ParkingLots, Settings Settings)
        {
            Task taskCheck = Task.Factory.StartNew(() =>
            {

                ClientReport clientReport = new ClientReport();
                clientReport.RequestParameters = false;

                // Only these three client fields reach the report, and no company parameters are
                // set.
                clientReport.Parameters["ClientName"].Value = Client.Name;
                clientReport.Parameters["ClientLicensePlate"].Value = Client.LicensePlate;
                clientReport.Parameters["ClientTelephone"].Value = Client.Telephone;

                clientReport.DataSource = ParkingLots;

                clientReport.ShowPrintMarginsWarning = false;
                DevExpress.XtraReports.UI.ReportPrintTool printTool = new DevExpress.XtraReports.UI.ReportPrintTool(clientReport, false);
                printTool.PrinterSettings.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
                printTool.Print(Settings.CouponPrinterName);
            });
            taskCheck.ContinueWith(t => Program.ReportCrash(t.Exception), TaskContinuationOptions.OnlyOnFaulted);
        }

        /// <summary>
        /// Uses the same lot selection as the X report, but its totals are counted differently.
        /// </summary>
        public static void PrintCurrentStateReport(DbService DbService, Settings Settings)
        {
            Task taskCheck = Task.Factory.StartNew(() =>
            {

                List<ParkingLot> parkingLots = DbService.ParkingLots.Where(a => (a.ZNumber == 0) && (a.Mod == false)).ToList<ParkingLot>();
                int TotalImport = parkingLots.Count;
                decimal TotalAmount = 0.0m;
                int TotalExport = 0;
                int TotalLocked = 0;
                if (parkingLots.Count > 0)
                {
                    // Unlike the X report, Amount sums every selected lot, including Opened ones.
                    // Export counts only Closed lots, so a Locked lot is excluded there. Example:
                    // Closed 5.00, Locked 3.00 and Opened 0.00 give Amount 8.00, TotalExport 1 and
                    // TotalLocked 1.
                    TotalAmount = parkingLots.Sum(a => a.TotalAmount);
                    TotalExport = parkingLots.Where(a => a.State == ParkingLotState.Closed).Count();
                    TotalLocked = parkingLots.Where(a => a.State == ParkingLotState.Locked).Count();
                }

                var currentStateReport = new CurrentStateReport();
                currentStateReport.RequestParameters = false;

                currentStateReport.Parameters["Amount"].Value = TotalAmount.ToString("C");
                currentStateReport.Parameters["TotalImport"].Value = TotalImport;
                currentStateReport.Parameters["TotalExport"].Value = TotalExport;
                currentStateReport.Parameters["Date"].Value = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss");
                currentStateReport.Parameters["TotalLocked"].Value = TotalLocked;

                if (currentStateReport.Parameters["CompanyTitle"] != null) currentStateReport.Parameters["CompanyTitle"].Value = Settings.CompanyTitle;
                if (currentStateReport.Parameters["CompanyName"] != null) currentStateReport.Parameters["CompanyName"].Value = Settings.CompanyName;
                if (currentStateReport.Parameters["CompanyAddress"] != null) currentStateReport.Parameters["CompanyAddress"].Value = Settings.CompanyAddress;
                if (currentStateReport.Parameters["CompanyProfession"] != null) currentStateReport.Parameters["CompanyProfession"].Value = Settings.CompanyProfession;
                if (currentStateReport.Parameters["CompanyPostCode"] != null) currentStateReport.Parameters["CompanyPostCode"].Value = Settings.CompanyPostCode;
                if (currentStateReport.Parameters["CompanyTown"] != null) currentStateReport.Parameters["CompanyTown"].Value = Settings.CompanyTown;
                if (currentStateReport.Parameters["CompanyTelephone"] != null) currentStateReport.Parameters["CompanyTelephone"].Value = Settings.CompanyTelephone;
                if (currentStateReport.Parameters["CompanyTelephone2"] != null) currentStateReport.Parameters["CompanyTelephone2"].Value = Settings.CompanyTelephone2;
                if (currentStateReport.Parameters["CompanyTaxNumber"] != null) currentStateReport.Parameters["CompanyTaxNumber"].Value = Settings.CompanyTaxNumber;
                if (currentStateReport.Parameters["CompanyTaxOffice"] != null) currentStateReport.Parameters["CompanyTaxOffice"].Value = Settings.CompanyTaxOffice;

                // The rows are the same list the totals were computed from, so the printed rows
                // match the counts.
                currentStateReport.DataSource = parkingLots;

                currentStateReport.ShowPrintMarginsWarning = false;
                DevExpress.XtraReports.UI.ReportPrintTool printTool = new DevExpress.XtraReports.UI.ReportPrintTool(currentStateReport, false);
                printTool.PrinterSettings.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
                printTool.Print(Settings.CouponPrinterName);
            });
            // The continuation runs only on a fault and hands the wrapped exception to the crash
            // report.
            taskCheck.ContinueWith(t => Program.ReportCrash(t.Exception), TaskContinuationOptions.OnlyOnFaulted);
        }
    }
}
