/*
 * Shared helpers for the database and UI tests. TestDb clears and seeds the MySQL database named
 * by Settings.ConnectionString. Prints waits for a report file the program writes under a prints
 * folder. Ui runs a test body on an STA thread and drives modal dialogs. WhenShown must be called
 * inside Ui.Run before the dialog opens, and its failure surfaces only when Run returns.
 */
using Dapper;
using MySqlConnector;
using SmartPark;
using SmartPark.Models;
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// the tests share one database
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SmartPark.Tests
{
    static class TestDb
    {
        public static void Reset()
        {
            // Deletes all parking lots and Z closers and every user but admin, then restores
            // admin's password, type and state, so each test starts from one known user.
            using (var connection = new MySqlConnection(Settings.ConnectionString))
                connection.Execute("DELETE FROM ParkingLots; DELETE FROM ZClosers; DELETE FROM Users WHERE Username <> 'admin'; UPDATE Users SET Password = 'admin', Type = 0, State = 0 WHERE Username = 'admin';");
        }

        /// <summary>
        /// Dapper matches each parameter name to the SQL placeholder of the same name. The defaults
        /// are cash, scanner close, zero amounts, Z number 0, not amended, and the current time as
        /// the import time.
        /// </summary>
        public static void Add(string Plate, ParkingLotState State, PaymentType Payment = PaymentType.Cash, ParkingLotCloseType Close = ParkingLotCloseType.Scanner,
            decimal Total = 0, decimal Net = 0, decimal Vat = 0, int ZNumber = 0, bool Mod = false, DateTime? Import = null)
        {
            using (var connection = new MySqlConnection(Settings.ConnectionString))
                connection.Execute("INSERT INTO ParkingLots (PlateNumber, ImportTime, State, CloseType, PaymentType, TotalAmount, NetAmount, VatAmount, ZNumber, `Mod`) VALUES (@Plate, @Import, @State, @Close, @Payment, @Total, @Net, @Vat, @ZNumber, @Mod)",
                    new { Plate, Import = Import ?? DateTime.Now, State, Close, Payment, Total, Net, Vat, ZNumber, Mod });
        }

        /// <summary>A shift with records in each state, both payment and close types, and one amended record.</summary>
        public static void AddShift()
        {
            // The open record has a total of 5 but no net or VAT amounts.
            Add("OPN1", ParkingLotState.Opened, Total: 5);
            // Net plus VAT equals the total in each closed or locked row: 8.06+1.94=10,
            // 16.13+3.87=20, 5.65+1.35=7, 80+20=100.
            Add("CLS1", ParkingLotState.Closed, PaymentType.Cash, ParkingLotCloseType.Scanner, 10, 8.06m, 1.94m);
            Add("CLS2", ParkingLotState.Closed, PaymentType.Card, ParkingLotCloseType.Manual, 20, 16.13m, 3.87m);
            Add("LCK1", ParkingLotState.Locked, PaymentType.Card, ParkingLotCloseType.Manual, 7, 5.65m, 1.35m);
            Add("MOD1", ParkingLotState.Closed, PaymentType.Cash, ParkingLotCloseType.Scanner, 100, 80, 20, Mod: true);
        }
    }

    static class Prints
    {
        static string Folder => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "prints");

        /// <summary>Runs the action and returns the text of the one new print of that report.</summary>
        public static string Of(string Report, Action Print)
        {
            Directory.CreateDirectory(Folder);
            // Files already present are kept so only a print made by this action counts.
            var before = Directory.GetFiles(Folder);
            Print();
            // Polls up to 100 times, 100 ms apart, for about ten seconds in all.
            for (int i = 0; i < 100; i++)
            {
                var added = Directory.GetFiles(Folder, Report + "-*").Except(before).ToList();
                if (added.Count > 0)
                {
                    // Pauses briefly before reading a file that has only just appeared.
                    // Assert.Single fails if the action produced more than one new print.
                    Thread.Sleep(200);
                    return File.ReadAllText(Assert.Single(added));
                }
                Thread.Sleep(100);
            }
            throw new TimeoutException("no print of " + Report);
        }
    }

    static class Ui
    {
        /// <summary>
        /// Set by a WhenShown tick when its action fails, then cleared and read by Run.
        /// </summary>
        static Exception _dialogError;

        /// <summary>Runs the body on its own STA thread, as the program's UI thread.</summary>
        public static void Run(Action Body)
        {
            Exception error = null;
            _dialogError = null;
            // Exceptions from the body are caught so they don't escape the thread; they are
            // rethrown on the test thread after Join.
            var thread = new Thread(() => { try { Body(); } catch (Exception ex) { error = ex; } });
            // Windows Forms needs a single-threaded apartment for its controls and modal dialogs.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            // A dialog failure wins, since closing the dialog may let the body go on and fail in a
            // different way.
            error = _dialogError ?? error;
            if (error != null) throw new Exception(error.Message, error);
        }

        public static T Find<T>(Control Parent, string Name) where T : Control
        {
            // Searches nested controls too; Single throws if the name matches no control or more
            // than one.
            return (T)Parent.Controls.Find(Name, true).Single();
        }

        /// <summary>Acts on the dialog of type T once a modal loop shows it.</summary>
        public static void WhenShown<T>(Action<T> Act) where T : Form
        {
            // A Windows Forms timer ticks on the message loop of its creating thread, so a modal
            // dialog's own loop keeps it running.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form == null) return;
                // Stopped before acting so the action runs only once.
                timer.Stop();
                // a failure inside the modal loop closes the dialog and fails the test afterwards
                try { Act(form); }
                catch (Exception ex) { _dialogError = ex; form.Close(); }
            };
            timer.Start();
        }
    }
}
