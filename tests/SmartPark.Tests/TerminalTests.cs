/*
 * Tests the terminals built by EftPosFactory and the RBS receipt builder against the codes and
 * Greek messages they return. Each terminal test makes a terminal on a loopback port and calls
 * Initialize before a sale. The Cardlink test also shows that a sale releases the terminal, so the
 * next sale needs a fresh Initialize. The receipt test runs on a thread set to Greek culture,
 * where the decimal separator is a comma, so the expected dots show the builder's numbers ignore
 * the culture.
 */
using SmartPark.Heplers;
using SmartPark.Models;
using SmartPark.Services.EftPos;
using System;
using System.Globalization;
using System.Threading;
using Xunit;

namespace SmartPark.Tests
{
    public class TerminalTests
    {
        [Fact]
        public void Cardlink_ApprovesASale_AndReportsFailureAfterRelease()
        {
            var pos = EftPosFactory.CreateEftPos("127.0.0.1", 810, EftPosType.Cardlink, LogLevel.Info);
            pos.Initialize();

            var sale = pos.Sale(new SaleRequest { amount = "1250" });
            Assert.Equal("00", sale.procCode);
            Assert.Equal("Επιτυχής συναλλαγή", sale.procCode.GetResponseMessage(EftPosType.Cardlink));
            // The authorisation code may carry padding, so only its trimmed length of six is
            // checked.
            Assert.Equal(6, sale.authCode.Trim().Length);
            Assert.Equal("000", sale.status);
            Assert.NotEqual("000000", sale.RRN);

            pos.Initialize();
            // After a fresh Initialize, an amount written with a decimal point comes back with
            // "UN" in both procCode and status.
            var declined = pos.Sale(new SaleRequest { amount = "23.50" });
            Assert.Equal(("UN", "UN"), (declined.procCode, declined.status));

            // each sale releases the terminal; a sale without a new Initialize does not reach it
            var again = pos.Sale(new SaleRequest { amount = "1250" });
            // "10" in both fields maps to the communication-failure message below.
            Assert.Equal(("10", "10"), (again.procCode, again.status));
            Assert.Equal("Απέτυχε η επικοινωνία με το τερματικό", again.procCode.GetResponseMessage(EftPosType.Cardlink));
        }

        [Fact]
        public void Mellon_SaleInEuroAndInAnotherCurrency_AndEcho()
        {
            var pos = EftPosFactory.CreateEftPos("127.0.0.1", 820, EftPosType.Mellon, LogLevel.Debug);
            pos.Initialize();

            // 978 is the ISO 4217 euro code; the session number and the amount are echoed back
            // unchanged.
            var sale = pos.Sale(new SaleRequest { sessionNo = "77", amount = "1000", currency = "978" });
            Assert.Equal(("000", "77", "1000"), (sale.status, sale.sessionNo, sale.amountFinal));
            Assert.Equal("Επιτυχής συναλλαγή", sale.status.GetStatusMessage(EftPosType.Mellon));

            var dollars = pos.Sale(new SaleRequest { sessionNo = "78", amount = "1000", currency = "840" });
            // The same sale in currency 840 gets status "004", the unsupported-currency code.
            Assert.Equal("004", dollars.status);
            Assert.Equal("Μη υποστηριζόμενο νόμισμα", dollars.status.GetStatusMessage(EftPosType.Mellon));

            // A code with no entry falls back to the generic unknown-error message.
            Assert.Equal("Άγνωστος κωδικός σφάλματος", "999".GetStatusMessage(EftPosType.Mellon));
            // An undefined terminal type makes the factory return null instead of throwing.
            Assert.Null(EftPosFactory.CreateEftPos("127.0.0.1", 820, (EftPosType)9, LogLevel.Debug));

            Assert.True(pos.CheckHealth("ping 42"));
            // An empty health-check text throws instead of returning false.
            Assert.Throws<ArgumentNullException>(() => pos.CheckHealth(""));
        }

        [Fact]
        public void Rbs_BuildsItsThreeLines_WithDotsOnAGreekMachine()
        {
            var receipt = new ReceiptHelper
            {
                LicensePlate = "IKA1234",
                ImportTime = new DateTime(2026, 12, 14, 9, 5, 0),
                ExportTime = new DateTime(2026, 12, 14, 11, 30, 0),
                Description = "ΠΑΡΟΧΗ ΥΠΗΡΕΣΙΩΝ",
                Quantity = 1,
                Price = 12.5m,
                DepartmentID = 1,
                VatPercentange = 24.00m,
                PaymentID = 1
            };
            string lines = null, card = null;
            // Only this thread gets the el-GR culture, so the test process's own culture is left
            // alone.
            var thread = new Thread(() =>
            {
                lines = RbsCapDriverBuilder.Build(receipt, "ΜΕΤΡΗΤΑ");
                card = RbsCapDriverBuilder.Build(new ReceiptHelper { PaymentID = 5, PaymentType = PaymentType.Card }, "ΚΑΡΤΑ");
            });
            thread.CurrentCulture = new CultureInfo("el-GR");
            thread.Start();
            thread.Join();

            // Traced: times print as dd/MM/yyyy HH:mm; quantity 1 becomes "1.000", price 12.5
            // becomes "12.50" and VAT 24.00 becomes "24"; the CR line holds PaymentID 1, then 0
            // for cash, then the payment label.
            Assert.Equal("HL/ΠΙΝΑΚΙΔΑ IKA1234/ΕΙΣΟΔΟΣ 14/12/2026 09:05/ΕΞΟΔΟΣ 14/12/2026 11:30" + Environment.NewLine +
                         "SL/ΠΑΡΟΧΗ ΥΠΗΡΕΣΙΩΝ//1.000/12.50/1/24" + Environment.NewLine +
                         "CR/1/0/ΜΕΤΡΗΤΑ" + Environment.NewLine, lines);
            // With PaymentID 5 and a card payment, the second CR field turns to 1.
            Assert.EndsWith("CR/5/1/ΚΑΡΤΑ" + Environment.NewLine, card);
        }
    }
}
