/*
 * Sale reply payload whose fields, including amounts and identifiers, are all strings, so any
 * numeric parsing is up to the reader; unset fields are null.
 */
namespace SmartPark.Services.EftPos
{
    public struct SaleResponse
    {
        public string sessionNo;
        public string status;
        public string procCode;
        public string cardType;
        public string amount;
        public string amountFinal;
        public string PAN;
        public string bankId;
        public string batchNo;
        public string STAN;
        public string RRN;
        public string authCode;
        public string TID;
        public string timestamp;
    }
}
