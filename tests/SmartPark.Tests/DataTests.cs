using SmartPark.Models;
using SmartPark.Services;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SmartPark.Tests
{
    public class DataTests
    {
        [Fact]
        public void Settings_SaveAndLoad_KeepAChangedValue_AndMakeTheConnectionString()
        {
            var file = Path.Combine(Application.StartupPath, "Settings.json");
            // The test overwrites the settings file and later replaces it with a folder, so the
            // original text is kept for the finally block.
            var original = File.ReadAllText(file);
            try
            {
                var settings = Settings.Load();
                Assert.Equal("localhost", settings.Server);
                Assert.Equal("Server=localhost; Database=SmarkPark; User ID=sa; Password=YOUR_DB_PASSWORD;", Settings.ConnectionString);

                settings.TcpPort = 9123;
                settings.Database = "OtherDb";
                settings.Save();

                Assert.Equal(9123, Settings.Load().TcpPort);
                Assert.Contains("Database=OtherDb;", Settings.ConnectionString);

                // an unreadable file gives the defaults
                File.WriteAllText(file, "{ not json");
                // Unreadable JSON falls back to the defaults: port 8091 and database "SmarkPark".
                Assert.Equal(8091, Settings.Load().TcpPort);
                Assert.Equal("SmarkPark", Settings.Load().Database);

                // a file that can't be written is no quiet success
                File.Delete(file);
                // A folder at the file's path makes the write fail.
                Directory.CreateDirectory(file);
                Assert.ThrowsAny<Exception>(() => settings.Save());
            }
            finally
            {
                // The folder must go before the file can be written back.
                if (Directory.Exists(file)) Directory.Delete(file);
                File.WriteAllText(file, original);
            }
        }

        [Fact]
        public void GetParkingLots_ReturnsOneZNumber_WithoutAmendedRecords()
        {
            TestDb.Reset();
            TestDb.Add("OPEN1", ParkingLotState.Opened);
            // OPEN2 is Closed yet still listed under Z number 0. The Z number, not the state,
            // picks the shift, and amended records are left out.
            TestDb.Add("OPEN2", ParkingLotState.Closed, Total: 4);
            TestDb.Add("AMENDED", ParkingLotState.Closed, Mod: true);
            TestDb.Add("CLOSED", ParkingLotState.Closed, ZNumber: 7);

            var db = new DbService(Settings.ConnectionString);

            Assert.Equal(new[] { "OPEN1", "OPEN2" }, db.GetParkingLots(0).Select(a => a.PlateNumber));
            Assert.Equal(new[] { "CLOSED" }, db.GetParkingLots(7).Select(a => a.PlateNumber));
        }

        [Fact]
        public void SaveUser_InsertsNew_ThenUpdatesTheSameRow()
        {
            TestDb.Reset();
            var db = new DbService(Settings.ConnectionString);
            var user = new User { Username = "maria", Password = "1", Type = UserType.Empoloyee };

            // The first save assigns user.ID. The second save, with the same object, updates that
            // row, so Single finds exactly one "maria".
            db.SaveUser(user);
            user.Password = "2";
            user.State = UserState.Ανενεργός;
            db.SaveUser(user);

            var saved = Assert.Single(db.Users, a => a.Username == "maria");
            Assert.Equal(user.ID, saved.ID);
            Assert.Equal("2", saved.Password);
            Assert.Equal(UserState.Ανενεργός, saved.State);
            Assert.Equal(UserType.Empoloyee, saved.Type);
        }
    }
}
