/*
 * Sale request payload in which every field, including amount and exponent, is a string, so the
 * caller does any numeric formatting; as a struct, an unset field stays null.
 */
namespace SmartPark.Services.EftPos
{
    public struct SaleRequest
    {
        public string sessionNo;
        public string amount;
        public string currency;
        public string exponent;
        public string ecrNo;
        public string operNo;
        public string EcrReceiptNo;
        public string timestamp;
        public string VAT1;
        public string VAT2;
        public string VAT3;
        public string VAT4;
        public string AFM;
    }
}
