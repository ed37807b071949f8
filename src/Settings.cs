/*
 * Holds the application's configuration as plain properties with defaults and persists it as JSON
 * in Settings.json beside the executable, using JavaScriptSerializer. Save writes every public
 * read-write property, and Load builds a fresh instance and then overwrites it from the file,
 * falling back to the defaults when the file is missing or unreadable. ConnectionString calls Load
 * on each access, so it reflects the file on disk rather than any instance in memory. CloseTime is
 * kept in UTC internally, and AutoBackup is the only property that raises PropertyChanged.
 */
using SmartPark.Models;
using SmartPark.Services.EftPos;
using System;
using System.ComponentModel;
using System.Web.Script.Serialization;
using System.Windows.Forms;

namespace SmartPark
{
    public class Settings : INotifyPropertyChanged
    {
        public string Server { get; set; }
        public string Database { get; set; } = "SmarkPark";
        public string UserID { get; set; } = "sa";
        public string Password { get; set; } = "YOUR_DB_PASSWORD";
        public string ReceiptOutputFolder { get; set; }
        public string CouponPrinterName { get; set; }
        public int DepartmentID { get; set; } = 1;
        public decimal VatPercentage { get; set; } = 24;
        public string ReceiptLineDescription { get; set; } = "ΠΑΡΟΧΗ ΥΠΗΡΕΣΙΩΝ";
        public int ReceiptPaymentCash { get; set; } = 1;
        public int ReceiptPaymentCard { get; set; } = 5;
        public int ReceiptPaymentCard2 { get; set; } = 126;
        public short CouponCopies { get; set; } = 2;
        public bool AllowReprintCoupon { get; set; }
        public string EMailAddress { get; set; }
        public double DefaultDuration { get; set; } = 2;
        public double DefaultDurationJeep { get; set; } = 1; 
        public decimal DefaultCharge { get; set; } = 10;
        public decimal DefaultChargeJeep { get; set; } = 12;
        public decimal ExtraHourCost { get; set; } = 1;
        public decimal ExtraHourCostJeep { get; set; } = 1;
        public decimal DefaultSecondHourCost { get; set; } = 2;
        public decimal SecondHourCostJeep { get; set; } = 2;
        public int FreeMinutes { get; set; } = 3;
        public string CompanyTitle { get; set; }
        public string CompanyName { get; set; }
        public string CompanyProfession { get; set; }
        public string CompanyAddress { get; set; }
        public string CompanyTown { get; set; }
        public string CompanyPostCode { get; set; }
        public string CompanyTelephone { get; set; }
        public string CompanyTelephone2 { get; set; }
        public string CompanyTaxNumber { get; set; }
        public string CompanyTaxOffice { get; set; }
        public bool TutorialMode { get; set; } = true;
        public bool AutoGetEcrZ { get; set; } = false;
        public string ScannerName { get; set; }
        public string TcpServer { get; set; }
        /// <summary>
        /// Evaluated when each instance is constructed, so the path follows the folder the program
        /// started from.
        /// </summary>
        public string DesignName { get; set; } = Application.StartupPath + "\\Coupon.repx";
        public string ReceiptDesignName { get; set; } = Application.StartupPath + "\\Receipt.repx";
        public int TcpPort { get; set; } = 8091;

        /// <summary>
        /// AADE Credentials
        /// </summary>
        public string AadeUserId { get; set; } = "demo-user";
        public string AadeSubscriptionKey { get; set; } = "YOUR_AADE_SUBSCRIPTION_KEY";
        public string AadeVatNumber { get; set; }
        public bool AadeIsDemo { get; set; } = true;
        public int AadeBranch { get; set; } = 0;
        public string CashReg { get; set; } = "YOUR_CASH_REGISTER_ID";

        /// <summary>
        /// Stored as UTC and handed back as local time; ToUniversalTime leaves a Utc-kind value
        /// unchanged, so a value that is already UTC is not shifted twice.
        /// </summary>
        public DateTime CloseTime
        {
            get
            {
                return _closeTime.ToLocalTime();
            }

            set
            {
                _closeTime = value.ToUniversalTime();
            }
        }

        public string EftPosIp { get; set; }
        public int EftPosPort { get; set; } = 810;
        public EftPosType EftPosType { get; set; } = EftPosType.Cardlink;
        public bool EftPosEnabled { get; set; } = false;
        public bool AutoBackup
        {
            get
            {
                return _autoBackup;
            }

            set
            {
                // The equality check means setting true twice raises PropertyChanged only once, on
                // the first change.
                if (_autoBackup != value)
                {
                    _autoBackup = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("AutoBackup"));
                }
            }
        }
        public string AutoBackupFolder { get; set; } = Application.StartupPath + "\\Backups";

        public bool RemoteViewOnly { get; set; } = false;
        /// <summary>
        /// Backing field for CloseTime, always held in UTC by its setter.
        /// </summary>
        DateTime _closeTime;
        bool _autoBackup;
        public bool CloseAddDay { get; set; } = true;
        public CashRegisterType CashRegisterType { get; set; } = CashRegisterType.Sarema;

        /// <summary>
        /// A file that can't be written throws, so the caller knows the settings were not saved.
        /// </summary>
        public void Save()
        {
            var SettSer = new JavaScriptSerializer();
            var json = SettSer.Serialize(this);

            // Each save replaces the whole file, so the file always mirrors the full current
            // object.
            System.IO.File.WriteAllText($@"{Application.StartupPath}\Settings.json", json);
        }


        public static Settings Load()
        {
            // Starts from the defaults so that a failed read still returns a usable object.
            Settings mySettings = new Settings();
            try
            {
                JavaScriptSerializer SettSer = new JavaScriptSerializer();
                string json = System.IO.File.ReadAllText($@"{Application.StartupPath}\Settings.json");
                // The serializer creates an instance and sets only the keys present in the JSON,
                // so settings missing from an older file keep their initializer defaults.
                mySettings = SettSer.Deserialize<Settings>(json);
            }
            catch { }
            return mySettings;
        }

        public static string ConnectionString
        {
            get
            {
                // Reads the file on every access, so unsaved changes on an in-memory instance are
                // not seen here.
                Settings mySettings = Settings.Load();

                // With Server "PC1" and the default Database and UserID, this yields "Server=PC1;
                // Database=SmarkPark; User ID=sa; Password=" followed by the stored password.
                return string.Format(
                  "Server={0}; Database={1}; User ID={2}; Password={3};",
                    mySettings.Server, mySettings.Database, mySettings.UserID, mySettings.Password);
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
