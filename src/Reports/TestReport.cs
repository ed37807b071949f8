/*
 * Defines a report that lists ParkingLot plate numbers for a date range, by turning two date
 * parameters into a range of Z numbers. The constructor sets default dates and installs
 * MyLocalizer. When the parameters are submitted, OnParametersRequestSubmit queries
 * DbService.ParkingLots and replaces the designer's object data source with an in-memory list.
 * InitializeComponent builds the bands, the two parameters and a detail label bound to
 * PlateNumber.
 */
using DevExpress.XtraReports.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using SmartPark.Services;
using SmartPark.Models;

namespace SmartPark.Reports
{
    public class TestReport : XtraReport
    {
        private DbService _dbService;
        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.Parameters.Parameter FromDate;
        private DevExpress.XtraReports.Parameters.Parameter ToDate;
        private XRLabel xrLabel1;
        private DevExpress.DataAccess.ObjectBinding.ObjectDataSource objectDataSource1;
        private IContainer components = null;

        public TestReport(DbService DbService)
        {
            _dbService = DbService;
            InitializeComponent();
            // The defaults cover the current month so far, from the 1st at 00:00:01 to today at
            // 23:59:59; on the 17th, for example, the range runs from the 1st to the 17th.
            FromDate.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1, 0, 0, 1);
            ToDate.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59);

            DevExpress.XtraPrinting.Localization.PreviewLocalizer.Active = new MyLocalizer();
        }

        protected override void OnParametersRequestSubmit(DevExpress.XtraReports.Parameters.ParametersRequestEventArgs e)
        {
            var fromDate = Convert.ToDateTime(this.FromDate.Value);
            var toDate = Convert.ToDateTime(this.ToDate.Value);
            // firstZ is the Z of the lowest-ID nonzero, unamended record imported on or after
            // fromDate, and lastZ is the Z of the highest-ID such record imported by toDate.
            // Either one is null when no record matches.
            var firstZ = _dbService.ParkingLots.Where(a => a.ZNumber != 0).Where(a => a.ImportTime >= fromDate).Where(a => a.Mod == false).OrderBy(a => a.ID).FirstOrDefault()?.ZNumber;
            var lastZ = _dbService.ParkingLots.Where(a => a.ZNumber != 0).Where(a => a.ImportTime <= toDate).Where(a => a.Mod == false).OrderByDescending(a => a.ID).FirstOrDefault()?.ZNumber;
            // Both bounds are inclusive and amended (Mod) rows are left out. With firstZ 12 and
            // lastZ 15, every unamended record with Z 12, 13, 14 or 15 is listed; without a bound
            // no record is.
            this.DataSource = _dbService.ParkingLots.Where(a => a.ZNumber >= firstZ && a.ZNumber <= lastZ && a.Mod == false).ToList();
            base.OnParametersRequestSubmit(e);

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            DevExpress.DataAccess.ObjectBinding.ObjectConstructorInfo objectConstructorInfo1 = new DevExpress.DataAccess.ObjectBinding.ObjectConstructorInfo();
            this.Detail = new DetailBand();
            this.TopMargin = new TopMarginBand();
            this.BottomMargin = new BottomMarginBand();
            this.FromDate = new DevExpress.XtraReports.Parameters.Parameter();
            this.ToDate = new DevExpress.XtraReports.Parameters.Parameter();
            this.objectDataSource1 = new DevExpress.DataAccess.ObjectBinding.ObjectDataSource(this.components);
            this.xrLabel1 = new XRLabel();
            ((ISupportInitialize)(this.objectDataSource1)).BeginInit();
            ((ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new XRControl[] {
            this.xrLabel1});
            this.Detail.Dpi = 100F;
            this.Detail.HeightF = 30.20833F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // TopMargin
            // 
            this.TopMargin.Dpi = 100F;
            this.TopMargin.HeightF = 100F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // BottomMargin
            // 
            this.BottomMargin.Dpi = 100F;
            this.BottomMargin.HeightF = 100F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // FromDate
            // 
            this.FromDate.Description = "Από Ημερομηνία";
            this.FromDate.Name = "FromDate";
            this.FromDate.Type = typeof(DateTime);
            // 
            // ToDate
            // 
            this.ToDate.Description = "Έως Ημερομηνία";
            this.ToDate.Name = "ToDate";
            this.ToDate.Type = typeof(DateTime);
            // 
            // objectDataSource1
            // 
            this.objectDataSource1.Constructor = objectConstructorInfo1;
            this.objectDataSource1.DataSource = typeof(ParkingLot);
            this.objectDataSource1.Name = "objectDataSource1";
            // 
            // xrLabel1
            // 
            this.xrLabel1.DataBindings.AddRange(new XRBinding[] {
            new XRBinding("Text", null, "PlateNumber")});
            this.xrLabel1.Dpi = 100F;
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
            this.xrLabel1.SizeF = new System.Drawing.SizeF(100F, 23F);
            this.xrLabel1.Text = "xrLabel1";
            // 
            // TestReport
            // 
            this.Bands.AddRange(new Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin});
            this.ComponentStorage.AddRange(new IComponent[] {
            this.objectDataSource1});
            this.DataSource = this.objectDataSource1;
            this.Parameters.AddRange(new DevExpress.XtraReports.Parameters.Parameter[] {
            this.FromDate,
            this.ToDate});
            this.Version = "16.1";
            ((ISupportInitialize)(this.objectDataSource1)).EndInit();
            ((ISupportInitialize)(this)).EndInit();
        }
    }
}
