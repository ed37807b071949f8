/*
 * Reads and writes users, parking records and shift closings in MariaDB through Dapper, which maps
 * result columns onto model properties by name and sends enum parameters as their numbers. Each
 * member opens its own short-lived connection from the stored string, so no connection outlives a
 * call. CloseZ is the only multi-step write: it aggregates the open shift into a new ZClosers row
 * and moves the shift's records to that number in one transaction, then reads the row back.
 */
using Dapper;
using MySqlConnector;
using SmartPark.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SmartPark.Services
{
    /// <summary>
    /// The program's data on MariaDB (src/Database/schema.sql); every read goes to the database
    /// afresh.
    /// </summary>
    public class DbService
    {
        /// <summary>
        /// Only the string is kept; a connection is created inside each call.
        /// </summary>
        private readonly string _connectionString;

        public DbService(string ConnectionString)
        {
            _connectionString = ConnectionString;
        }

        /// <summary>
        /// Both properties return every row in ID order, and callers filter in memory.
        /// </summary>
        public IEnumerable<User> Users => Query<User>("SELECT * FROM Users ORDER BY ID");

        public IEnumerable<ParkingLot> ParkingLots => Query<ParkingLot>("SELECT * FROM ParkingLots ORDER BY ID");

        /// <summary>
        /// The unamended records of one Z number; 0 is the open shift.
        /// </summary>
        public List<ParkingLot> GetParkingLots(int ZNumber)
        {
            // `Mod` is quoted because MOD is a reserved word in MariaDB; ZNumber 0 gives the open
            // shift, any other value one closed shift.
            return Query<ParkingLot>("SELECT * FROM ParkingLots WHERE ZNumber = @ZNumber AND `Mod` = 0 ORDER BY ID", new { ZNumber });
        }

        /// <summary>
        /// Inserts a new user (ID 0) or updates an existing one.
        /// </summary>
        public void SaveUser(User User)
        {
            // The connection is not opened here; Dapper opens and closes it around the call.
            using (var connection = new MySqlConnection(_connectionString))
            {
                // The generated ID is written back onto the object, so saving it again updates
                // instead of inserting; an update of an absent ID changes no row and raises
                // nothing.
                if (User.ID == 0)
                    User.ID = connection.ExecuteScalar<int>("INSERT INTO Users (Username, Password, Type, State) VALUES (@Username, @Password, @Type, @State); SELECT LAST_INSERT_ID();", User);
                else
                    connection.Execute("UPDATE Users SET Username = @Username, Password = @Password, Type = @Type, State = @State WHERE ID = @ID", User);
            }
        }

        /// <summary>
        /// Closes the open shift: stores its totals by the rules of the X report, gives every
        /// record of the shift the new ID as its Z number and returns the stored closing.
        /// </summary>
        public ZCloser CloseZ()
        {
            using (var connection = new MySqlConnection(_connectionString))
            {
                connection.Open();
                using (var transaction = connection.BeginTransaction())
                {
                    // One INSERT … SELECT over the open shift's unamended rows: amounts and export
                    // counts take only rows whose State is not Opened, TotalImports counts every
                    // row and TotalRemaining the Opened ones. For example, rows A Opened, B closed
                    // by cash for 5.00 and C closed by card for 3.00 give TotalAmount 8.00,
                    // CashAmount 5.00, CardAmount 3.00, TotalImports 3, TotalExports 2 and
                    // TotalRemaining 1. With no rows the aggregates still yield one row, IFNULL
                    // turns null sums into 0, and a zero closing is stored. LAST_INSERT_ID is per
                    // connection, so it returns this insert's ID.
                    var id = connection.ExecuteScalar<int>(@"
INSERT INTO ZClosers (IssueDate, TotalAmount, NetAmount, VatAmount, CashAmount, CardAmount, TotalImports,
                      TotalExports, TotalLocked, TotalManual, TotalScanned, TotalRemaining)
SELECT @IssueDate,
       IFNULL(SUM(IF(State <> @Opened, TotalAmount, 0)), 0),
       IFNULL(SUM(IF(State <> @Opened, NetAmount, 0)), 0),
       IFNULL(SUM(IF(State <> @Opened, VatAmount, 0)), 0),
       IFNULL(SUM(IF(State <> @Opened AND PaymentType = @Cash, TotalAmount, 0)), 0),
       IFNULL(SUM(IF(State <> @Opened AND PaymentType = @Card, TotalAmount, 0)), 0),
       COUNT(*),
       IFNULL(SUM(State <> @Opened), 0),
       IFNULL(SUM(State = @Locked), 0),
       IFNULL(SUM(State <> @Opened AND CloseType = @Manual), 0),
       IFNULL(SUM(State <> @Opened AND CloseType = @Scanner), 0),
       IFNULL(SUM(State = @Opened), 0)
FROM ParkingLots WHERE ZNumber = 0 AND `Mod` = 0;
SELECT LAST_INSERT_ID();",
                        new
                        {
                            IssueDate = DateTime.Now,
                            Opened = ParkingLotState.Opened,
                            Locked = ParkingLotState.Locked,
                            Cash = PaymentType.Cash,
                            Card = PaymentType.Card,
                            Manual = ParkingLotCloseType.Manual,
                            Scanner = ParkingLotCloseType.Scanner
                        }, transaction);
                    // This matches amended rows too, so every row still on 0 leaves the open
                    // shift; it runs in the same transaction, so a failure rolls back the insert
                    // as well.
                    connection.Execute("UPDATE ParkingLots SET ZNumber = @id WHERE ZNumber = 0", new { id }, transaction);
                    transaction.Commit();
                    // Read after the commit on the same connection, so the returned object holds
                    // the values as stored.
                    return connection.QuerySingle<ZCloser>("SELECT * FROM ZClosers WHERE ID = @id", new { id });
                }
            }
        }

        /// <summary>
        /// Used by every read member; the rows are copied into a List before the connection is
        /// disposed.
        /// </summary>
        private List<T> Query<T>(string sql, object param = null)
        {
            using (var connection = new MySqlConnection(_connectionString))
                return connection.Query<T>(sql, param).ToList();
        }
    }
}
