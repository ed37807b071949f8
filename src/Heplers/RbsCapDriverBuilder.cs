using SmartPark.Models;
using System.Globalization;
using System.Text;

namespace SmartPark.Heplers
{
    /// <summary>
    /// Builds the three command lines the cash register driver expects, in order: header line with
    /// plate and times, sale line, then payment line; each ends with a newline from AppendLine.
    /// </summary>
    public static class RbsCapDriverBuilder
    {
        public static string Build(ReceiptHelper r, string paymentWord)
        {
            var sb = new StringBuilder();

            // HL/ΠΙΝΑΚΙΔΑ XXXXXX/ΕΙΣΟΔΟΣ dd/mm/yyyy HH:mm/ΕΞΟΔΟΣ dd/mm/yyyy HH:mm\n
            sb.AppendLine(string.Format("HL/ΠΙΝΑΚΙΔΑ {0}/ΕΙΣΟΔΟΣ {1:dd/MM/yyyy HH:mm}/ΕΞΟΔΟΣ {2:dd/MM/yyyy HH:mm}", r.LicensePlate, r.ImportTime, r.ExportTime));

            // SL/Description//Quantity/Price/DepartmentID/VAT\n
            var qty = r.Quantity.ToString("0.000", CultureInfo.InvariantCulture);  // formatting quantity option
            var price = r.Price.ToString("0.00", CultureInfo.InvariantCulture);    // formatting price option
            // Quantity uses three decimals and price two, both with a dot separator, so a Greek
            // locale never writes a comma; VAT is rounded to a whole number, e.g. 24.00 prints as
            // 24.
            sb.AppendLine(string.Format("SL/{0}//{1}/{2}/{3}/{4:0}", r.Description, qty, price, r.DepartmentID, r.VatPercentange));

            // CR/No Greek text/ 0 for Cash, 1 for bank/Greek text(Cash, Bank, Card)\n
            sb.AppendLine(string.Format("CR/{0}/{1}/{2}", r.PaymentID, r.PaymentType == PaymentType.Cash ? 0 : 1, paymentWord));
            return sb.ToString();
        }
    }
}
