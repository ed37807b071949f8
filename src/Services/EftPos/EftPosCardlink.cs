/*
 * Drives a card payment terminal through functions imported from the native EcrDll.dll. Initialize
 * passes the stored address and port to init10 through class-wide static fields. Sale fills the
 * request fields, stamps a 32-character transaction id and gives every response buffer a fresh
 * space-filled StringBuilder. It then calls sale10, copies the buffers into a SaleResponse and
 * ends with destroy. These buffers are instance fields shared by the private steps, so two Sale
 * calls running at once on one instance would overwrite each other's values.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;

namespace SmartPark.Services.EftPos
{
    public class EftPosCardlink : EftPos
    {
        //Data To Send
        private StringBuilder sessionId;
        /// <summary>
        /// Request-side buffers passed by reference to the native calls. Sale assigns sessionId,
        /// msgType, msgCode, uniqueTxnId, amount and msgOpt, and the other request fields are
        /// passed as they stand.
        /// </summary>
        private StringBuilder msgType;
        private StringBuilder msgCode;
        private StringBuilder uniqueTxnId;
        private StringBuilder amount;
        private StringBuilder msgOpt;
        private StringBuilder roomNumber;
        private StringBuilder checkinDate;
        private StringBuilder checkoutDate;
        private StringBuilder agreementNum;
        private StringBuilder refNum;
        private StringBuilder authCode;
        private StringBuilder agreementDate;
        private StringBuilder ecrRefNum;
        private StringBuilder billerTid;
        private StringBuilder batchNum;
        private StringBuilder printDataReq;
        private StringBuilder reconciliationMode;
        private StringBuilder cashierNum;
        private StringBuilder tillNum;
        private StringBuilder invoiceNum;
        private StringBuilder pan;
        private StringBuilder expirationDate;
        private StringBuilder cvv2;
        private StringBuilder token;
        /// <summary>
        /// Length of the amount text, passed alongside the amount buffer; Sale sets it from
        /// amount.Length, so an amount of "1500" gives 4.
        /// </summary>
        private int amountLen;


        //Data To Recieve
        private StringBuilder sessionIdResp;
        /// <summary>
        /// Buffers the native calls write into. Before every sale, clearFields replaces each one
        /// with a new space-filled StringBuilder of fixed width, so nothing read from a previous
        /// transaction reaches the next response.
        /// </summary>
        private StringBuilder msgTypeResp;
        private StringBuilder msgCodeResp;
        private StringBuilder respCodeResp;
        private StringBuilder respMessageResp;
        private StringBuilder cardTypeResp;
        private StringBuilder accNumResp;
        private StringBuilder refNumResp;
        private StringBuilder authCodeResp;
        private StringBuilder batchNumResp;
        private StringBuilder amountResp;
        private StringBuilder msgOptResp;
        private StringBuilder tipAmountResp;
        private StringBuilder foreignAmountResp;
        private StringBuilder foreignCurrencyCodeResp;
        private StringBuilder exchangeRateInclMarkupResp;
        private StringBuilder dccMarkupPercentageResp;
        private StringBuilder dccExchangeDateOfRatetResp;
        private StringBuilder eftTidResp;
        private StringBuilder merchantNameResp;
        private StringBuilder addressResp;
        private StringBuilder postalCodeResp;
        private StringBuilder townResp;
        private StringBuilder vatRegNoResp;
        private StringBuilder mccResp;
        private StringBuilder ecrRefNumResp;
        private StringBuilder eftRefNumResp;
        private StringBuilder numOfInstallmentsResp;
        private StringBuilder printResultResp;
        private StringBuilder firstInstallmentDateResp;
        private StringBuilder discountRateForInstallmentsResp;
        private StringBuilder batchNetAmountResp;
        private StringBuilder batchOrigAmountResp;
        private StringBuilder batchTotalCounterResp;
        private StringBuilder reconciliationModeResp;
        private StringBuilder batchTotalsResp;
        /// <summary>
        /// Loyalty and installment response buffers, named without the Resp suffix; sale10 does not
        /// take bankId, so in a Sale response it still holds the three spaces from clearFields.
        /// </summary>
        private StringBuilder bankId;
        private StringBuilder aquirerName;
        private StringBuilder numOfPostdateInstallments;
        private StringBuilder earned;
        private StringBuilder balance;
        private StringBuilder discount;
        private StringBuilder redemption;
        private StringBuilder bonusPoolBlock;
        private StringBuilder midResp;
        private StringBuilder snResp;
        private StringBuilder addtionalMerchantNameResp;
        private StringBuilder additionalAddressResp;
        private StringBuilder cityResp;
        private StringBuilder phoneResp;
        private StringBuilder applicationNameResp;
        private StringBuilder cardExpiryDateResp;
        private StringBuilder posTerminalVersionResp;
        private StringBuilder paymentSpecsResp;
        private StringBuilder AID;
        private StringBuilder TC;
        private StringBuilder transactionType;
        private StringBuilder tokenResp;



        //Functons Prototypes
        private static StringBuilder host = null;
        /// <summary>
        /// Static, so host and port are shared by every EftPosCardlink instance; Initialize
        /// overwrites both from its own IpAddress and Port before calling init10.
        /// </summary>
        private static int port = 0;


        /// <summary>
        /// Sets up the native library with a host and a numeric port. All imports use ANSI
        /// marshaling, so text crosses as single-byte characters, and each bool result is marshaled
        /// as a four-byte Win32 BOOL by default.
        /// </summary>
        [DllImport("EcrDll.dll", CharSet = CharSet.Ansi)]
        static extern void init10(ref StringBuilder host, int port, bool flag);

        /// <summary>
        /// Alternative setup that takes a port name string, four integer line settings, a flag and
        /// a log directory instead of a host and numeric port.
        /// </summary>
        [DllImport("EcrDll.dll", CharSet = CharSet.Ansi)]
        static extern void comInit10(ref StringBuilder port, int speed, int parity, int stopBits, int byteSize, bool flag, ref StringBuilder logDir);

        /// <summary>
        /// The first six arguments and msgOpt through agreementDate are request values, and
        /// everything from sessionIdResp on is written by the library. Sale turns a false result
        /// into status and procCode "10".
        /// </summary>
        [DllImport("EcrDll.dll", CharSet = CharSet.Ansi)]
        static extern bool sale10(ref StringBuilder sessionId, ref StringBuilder msgType, ref StringBuilder msgCode, ref StringBuilder uniqueTxnId, ref StringBuilder amount, int amountLen,
                                    ref StringBuilder msgOpt, ref StringBuilder roomNumber, ref StringBuilder checkoutDate, ref StringBuilder agreementNum, ref StringBuilder agreementDate,
                                    ref StringBuilder sessionIdResp, ref StringBuilder msgTypeResp, ref StringBuilder msgCodeResp, ref StringBuilder respCodeResp, ref StringBuilder respMessageResp,
                                    ref StringBuilder cardTypeResp, ref StringBuilder accNumResp,
                                    ref StringBuilder refNumResp, ref StringBuilder authCodeResp, ref StringBuilder batchNumResp,
                                    ref StringBuilder amountResp, ref StringBuilder msgOptResp,
                                    ref StringBuilder tipAmountResp, ref StringBuilder foreignAmountResp, ref StringBuilder foreignCurrencyCodeResp, ref StringBuilder exchangeRateInclMarkupResp,
                                    ref StringBuilder dccMarkupPercentageResp, ref StringBuilder dccExchangeDateOfRatetResp, ref StringBuilder eftTidResp);

        /// <summary>
        /// Same argument list as sale10, under a different entry point.
        /// </summary>
        [DllImport("EcrDll.dll", CharSet = CharSet.Ansi)]
        static extern bool taxSale10(ref StringBuilder sessionId, ref StringBuilder msgType, ref StringBuilder msgCode, ref StringBuilder uniqueTxnId, ref StringBuilder amount, int amountLen,
                                    ref StringBuilder msgOpt, ref StringBuilder roomNumber, ref StringBuilder checkoutDate, ref StringBuilder agreementNum, ref StringBuilder agreementDate,
                                    ref StringBuilder sessionIdResp, ref StringBuilder msgTypeResp, ref StringBuilder msgCodeResp, ref StringBuilder respCodeResp, ref StringBuilder respMessageResp,
                                    ref StringBuilder cardTypeResp, ref StringBuilder accNumResp,
                                    ref StringBuilder refNumResp, ref StringBuilder authCodeResp, ref StringBuilder batchNumResp,
                                    ref StringBuilder amountResp, ref StringBuilder msgOptResp,
                                    ref StringBuilder tipAmountResp, ref StringBuilder foreignAmountResp, ref StringBuilder foreignCurrencyCodeResp, ref StringBuilder exchangeRateInclMarkupResp,
                                    ref StringBuilder dccMarkupPercentageResp, ref StringBuilder dccExchangeDateOfRatetResp, ref StringBuilder eftTidResp);

        /// <summary>
        /// Like sale10 but with checkinDate, cashierNum, tillNum and invoiceNum on the request
        /// side, and a much longer response list covering loyalty, installment, merchant and
        /// chip-card fields.
        /// </summary>
        [DllImport("EcrDll.dll", CharSet = CharSet.Ansi)]
        static extern bool loyaltySale10(ref StringBuilder sessionId, ref StringBuilder msgType, ref StringBuilder msgCode, ref StringBuilder uniqueTxnId, ref StringBuilder amount, int amountLen,
                                    ref StringBuilder msgOpt, ref StringBuilder roomNumber, ref StringBuilder checkinDate, ref StringBuilder checkoutDate, ref StringBuilder agreementNum,
                                    ref StringBuilder agreementDate, ref StringBuilder cashierNum, ref StringBuilder tillNum, ref StringBuilder invoiceNum,
                                    ref StringBuilder sessionIdResp, ref StringBuilder msgTypeResp, ref StringBuilder msgCodeResp, ref StringBuilder respCodeResp, ref StringBuilder respMessageResp,
                                    ref StringBuilder cardTypeResp, ref StringBuilder accNumResp,
                                    ref StringBuilder refNumResp, ref StringBuilder authCodeResp, ref StringBuilder batchNumResp,
                                    ref StringBuilder amountResp, ref StringBuilder msgOptResp,
                                    ref StringBuilder tipAmountResp, ref StringBuilder foreignAmountResp, ref StringBuilder foreignCurrencyCodeResp, ref StringBuilder exchangeRateInclMarkupResp,
                                    ref StringBuilder dccMarkupPercentageResp, ref StringBuilder dccExchangeDateOfRatetResp, ref StringBuilder bankId, ref StringBuilder aquirerName,
                                    ref StringBuilder numOfInstallmentsResp, ref StringBuilder numOfPostdateInstallments, ref StringBuilder earned, ref StringBuilder balance,
                                    ref StringBuilder discount, ref StringBuilder redemption, ref StringBuilder bonusPoolBlock, ref StringBuilder eftTidResp, ref StringBuilder mid, ref StringBuilder sn, ref StringBuilder merchantName,
                                    ref StringBuilder address, ref StringBuilder city, ref StringBuilder phone, ref StringBuilder applicationName, ref StringBuilder cardExpiryDate, ref StringBuilder posApplicationVersion,
                                    ref StringBuilder paymentSpecs, ref StringBuilder AID, ref StringBuilder TC, ref StringBuilder transactionType);


        /// <summary>
        /// Refund counterpart of sale10; its response list has no tip amount and no DCC markup
        /// percentage or rate-date buffer.
        /// </summary>
        [DllImport("EcrDll.dll", CharSet = CharSet.Ansi)]
        static extern bool refund10(ref StringBuilder sessionId, ref StringBuilder msgType, ref StringBuilder msgCode, ref StringBuilder uniqueTxnId, ref StringBuilder amount, int amountLen,
                                    ref StringBuilder msgOpt, ref StringBuilder roomNumber, ref StringBuilder checkoutDate, ref StringBuilder agreementNum, ref StringBuilder agreementDate,
                                    ref StringBuilder sessionIdResp, ref StringBuilder msgTypeResp, ref StringBuilder msgCodeResp, ref StringBuilder respCodeResp, ref StringBuilder respMessageResp,
                                    ref StringBuilder cardTypeResp, ref StringBuilder accNumResp,
                                    ref StringBuilder refNumResp, ref StringBuilder authCodeResp, ref StringBuilder batchNumResp,
                                    ref StringBuilder amountResp, ref StringBuilder msgOptResp,
                                    ref StringBuilder foreignAmountResp, ref StringBuilder foreignCurrencyCodeResp, ref StringBuilder exchangeRateInclMarkupResp,
                                    ref StringBuilder eftTidResp);

        /// <summary>
        /// Takes the same leading request fields and amountLen as sale10 plus refNum, and returns
        /// only the header fields, response code and message, reference number and terminal id.
        /// </summary>
        [DllImport("EcrDll.dll", CharSet = CharSet.Ansi)]
        static extern bool Void10(ref StringBuilder sessionId, ref StringBuilder msgType, ref StringBuilder msgCode, ref StringBuilder uniqueTxnId, ref StringBuilder amount, int amountLen,
                                    ref StringBuilder refNum, ref StringBuilder sessionIdResp, ref StringBuilder msgTypeResp,
                                    ref StringBuilder msgCodeResp, ref StringBuilder respCodeResp, ref StringBuilder respMessageResp, ref StringBuilder refNumResp, ref StringBuilder eftTidResp);

        /// <summary>
        /// Unlike the other sale-style calls it takes no msgType, msgCode or amountLen. It adds
        /// refNum, authCode, pan, expirationDate, cvv2 and token to the request and returns
        /// tokenResp among its responses.
        /// </summary>
        [DllImport("EcrDll.dll", CharSet = CharSet.Ansi)]
        static extern bool preAuthCompletion10(ref StringBuilder sessionId, ref StringBuilder uniqueTxnId, ref StringBuilder refNum,
                                                ref StringBuilder authCode, ref StringBuilder amount, ref StringBuilder msgOpt, ref StringBuilder roomNumber, ref StringBuilder checkinDate, ref StringBuilder checkoutDate, ref StringBuilder agreementNum,
                                                ref StringBuilder agreementDate, ref StringBuilder cashierNum, ref StringBuilder tillNum, ref StringBuilder invoiceNum, ref StringBuilder pan, ref StringBuilder expirationDate, ref StringBuilder cvv2,
                                                ref StringBuilder token,
                                                ref StringBuilder sessionIdResp, ref StringBuilder respCodeResp, ref StringBuilder respMessageResp, ref StringBuilder cardTypeResp, ref StringBuilder accNumResp,
                                                ref StringBuilder refNumResp, ref StringBuilder authCodeResp, ref StringBuilder batchNumResp,
                                                ref StringBuilder amountResp, ref StringBuilder msgOptResp,
                                                ref StringBuilder foreignAmountResp, ref StringBuilder foreignCurrencyCodeResp, ref StringBuilder exchangeRateInclMarkupResp,
                                                ref StringBuilder dccMarkupPercentageResp, ref StringBuilder dccExchangeDateOfRatetResp, ref StringBuilder bankId, ref StringBuilder aquirerName,
                                                ref StringBuilder numOfInstallmentsResp, ref StringBuilder numOfPostdateInstallments, ref StringBuilder earned, ref StringBuilder balance,
                                                ref StringBuilder discount, ref StringBuilder redemption, ref StringBuilder bonusPoolBlock, ref StringBuilder eftTidResp, ref StringBuilder mid, ref StringBuilder sn, ref StringBuilder merchantName,
                                                ref StringBuilder address, ref StringBuilder city, ref StringBuilder phone, ref StringBuilder applicationName, ref StringBuilder cardExpiryDate, ref StringBuilder posApplicationVersion,
                                                ref StringBuilder paymentSpecs, ref StringBuilder AID, ref StringBuilder TC, ref StringBuilder transactionType, ref StringBuilder tokenResp);

        /// <summary>
        /// Sale calls this as its last native step.
        /// </summary>
        [DllImport("EcrDll.dll", CharSet = CharSet.Ansi)]
        static extern void destroy();

        [DllImport("EcrDll.dll", CharSet = CharSet.Ansi)]
        static extern bool logFunc(ref StringBuilder str);


        /// <summary>
        /// Adds no state of its own; the library is not set up until Initialize runs.
        /// </summary>
        public EftPosCardlink(string IpAddress, int Port, EftPosType Type, LogLevel LogLevel) : base(IpAddress, Port, Type, LogLevel)
        {

        }

        /// <summary>
        /// Builds the transaction id as a fixed 32-character field: the local time to the
        /// millisecond gives 17 digits, left-padded with spaces.
        /// </summary>
        private void generateUniquId()
        {
            DateTime dateTime = DateTime.Now;
            // Invariant culture keeps the digits independent of regional settings; with a
            // four-digit year this format is 17 characters long.
            var strMili = dateTime.ToString("yyyyMMddHHmmssfff", System.Globalization.CultureInfo.InvariantCulture);
            // 32 - 17 = 15, and PadRight(15) on a one-space string gives exactly 15 spaces, so
            // appending the 17 digits yields 32 characters.
            uniqueTxnId = new StringBuilder(' '.ToString().PadRight(32 - strMili.Length, ' '));
            uniqueTxnId.Append(strMili);
        }

        /// <summary>
        /// Reallocates every response buffer, including those only loyaltySale10 or
        /// preAuthCompletion10 take. Widths come from the padded literals, e.g. respMessageResp 60,
        /// accNumResp 23, amountResp 13.
        /// </summary>
        private void clearFields()
        {
            // Literal spaces set the width: six here, three for msgTypeResp, and two for
            // msgCodeResp and respCodeResp.
            sessionIdResp = new StringBuilder("      ");
            msgTypeResp = new StringBuilder("   ");
            msgCodeResp = new StringBuilder("  ");
            respCodeResp = new StringBuilder("  ");
            respMessageResp = new StringBuilder(' '.ToString().PadRight(60, ' '));
            cardTypeResp = new StringBuilder(' '.ToString().PadRight(16, ' '));
            accNumResp = new StringBuilder(' '.ToString().PadRight(23, ' '));
            refNumResp = new StringBuilder("      ");
            authCodeResp = new StringBuilder("      ");
            batchNumResp = new StringBuilder("      ");
            amountResp = new StringBuilder(' '.ToString().PadRight(13, ' '));
            msgOptResp = new StringBuilder("    ");
            tipAmountResp = new StringBuilder(' '.ToString().PadRight(10, ' '));
            foreignAmountResp = new StringBuilder(' '.ToString().PadRight(13, ' '));
            foreignCurrencyCodeResp = new StringBuilder(' '.ToString().PadRight(3, ' '));
            exchangeRateInclMarkupResp = new StringBuilder(' '.ToString().PadRight(9, ' '));
            dccMarkupPercentageResp = new StringBuilder(' '.ToString().PadRight(8, ' '));
            dccExchangeDateOfRatetResp = new StringBuilder("    ");
            merchantNameResp = new StringBuilder(' '.ToString().PadRight(24, ' '));
            addressResp = new StringBuilder(' '.ToString().PadRight(30, ' '));
            postalCodeResp = new StringBuilder(' '.ToString().PadRight(10, ' '));
            townResp = new StringBuilder(' '.ToString().PadRight(24, ' '));
            vatRegNoResp = new StringBuilder(' '.ToString().PadRight(9, ' '));
            mccResp = new StringBuilder("    ");
            ecrRefNumResp = new StringBuilder("      ");
            eftRefNumResp = new StringBuilder(' '.ToString().PadRight(12, ' '));
            batchNetAmountResp = new StringBuilder(' '.ToString().PadRight(13, ' '));
            batchOrigAmountResp = new StringBuilder(' '.ToString().PadRight(13, ' '));
            batchTotalCounterResp = new StringBuilder("    ");
            // The widest buffers, 1004 characters each, are batchTotalsResp and bonusPoolBlock.
            batchTotalsResp = new StringBuilder(' '.ToString().PadRight(1004, ' '));
            reconciliationModeResp = new StringBuilder(" ");
            printResultResp = new StringBuilder("  ");
            numOfInstallmentsResp = new StringBuilder("  ");
            numOfPostdateInstallments = new StringBuilder("    ");
            // Twelve characters wide; Sale copies it into the response as the TID.
            eftTidResp = new StringBuilder("            ");
            bankId = new StringBuilder("   ");
            aquirerName = new StringBuilder("          ");
            earned = new StringBuilder("      ");
            balance = new StringBuilder(' '.ToString().PadRight(13, ' '));
            discount = new StringBuilder(' '.ToString().PadRight(13, ' '));
            redemption = new StringBuilder(' '.ToString().PadRight(13, ' '));
            bonusPoolBlock = new StringBuilder(' '.ToString().PadRight(1004, ' '));
            midResp = new StringBuilder(' '.ToString().PadRight(12, ' '));
            snResp = new StringBuilder(' '.ToString().PadRight(12, ' '));
            addtionalMerchantNameResp = new StringBuilder(' '.ToString().PadRight(40, ' '));
            additionalAddressResp = new StringBuilder(' '.ToString().PadRight(40, ' '));
            cityResp = new StringBuilder(' '.ToString().PadRight(40, ' '));
            phoneResp = new StringBuilder(' '.ToString().PadRight(25, ' '));
            applicationNameResp = new StringBuilder(' '.ToString().PadRight(16, ' '));
            cardExpiryDateResp = new StringBuilder("    ");
            posTerminalVersionResp = new StringBuilder("         ");
            paymentSpecsResp = new StringBuilder("   ");
            AID = new StringBuilder(' '.ToString().PadRight(20, ' '));
            TC = new StringBuilder(' '.ToString().PadRight(16, ' '));
            transactionType = new StringBuilder(' '.ToString().PadRight(20, ' '));
            tokenResp = new StringBuilder(' '.ToString().PadRight(60, ' '));
        }

        /// <summary>
        /// Runs one card sale with the library set up by Initialize. It sets the request fields,
        /// creates a new transaction id and resets the response buffers, then makes a single native
        /// call and maps the buffers to a SaleResponse.
        /// </summary>
        public override SaleResponse Sale(SaleRequest Request)
        {
            // Sale
            sessionId = new StringBuilder("000000");
            // Fixed header values for a sale; sessionId is six zeros, the same width as the
            // six-character sessionIdResp buffer.
            msgType = new StringBuilder("200");
            msgCode = new StringBuilder("00");
            // The request amount text is passed through unchanged; a null Request.amount gives an
            // empty builder and amountLen 0.
            amount = new StringBuilder(Request.amount);
            amountLen = amount.Length;
            msgOpt = new StringBuilder("0013");

            // Both steps must run before sale10, which reads uniqueTxnId and writes into the
            // buffers clearFields creates.
            generateUniquId();

            clearFields();


            //sale10
            bool successful = sale10(ref sessionId, ref msgType, ref msgCode, ref uniqueTxnId, ref amount, amountLen,
                                                 ref msgOpt, ref roomNumber, ref checkoutDate, ref agreementNum, ref agreementDate,
                                                 ref sessionIdResp, ref msgTypeResp, ref msgCodeResp, ref respCodeResp, ref respMessageResp,
                                                 ref cardTypeResp, ref accNumResp, ref refNumResp, ref authCodeResp, ref batchNumResp,
                                                 ref amountResp, ref msgOptResp,
                                                 ref tipAmountResp, ref foreignAmountResp, ref foreignCurrencyCodeResp, ref exchangeRateInclMarkupResp,
                                                 ref dccMarkupPercentageResp, ref dccExchangeDateOfRatetResp, ref eftTidResp);

            // Buffers are copied to strings here, and the ?? fallbacks only matter for a null
            // buffer, because clearFields gives every buffer read here a value. A failed call
            // gives status and procCode "10". Success with code "00" gives status "000" and
            // procCode "00", and success with "05" gives "05" for both. STAN and sessionNo both
            // come from sessionIdResp; amount is the requested text and amountFinal the
            // terminal's.
            SaleResponse response = new SaleResponse
            {
                amount = amount?.ToString() ?? string.Empty,
                amountFinal = amountResp?.ToString() ?? string.Empty,
                authCode = authCodeResp?.ToString() ?? string.Empty,
                bankId = bankId?.ToString() ?? string.Empty,
                PAN = accNumResp?.ToString() ?? string.Empty,
                STAN = sessionIdResp?.ToString() ?? string.Empty,
                batchNo = batchNumResp?.ToString() ?? string.Empty,
                cardType = cardTypeResp?.ToString() ?? string.Empty,
                RRN = refNumResp?.ToString() ?? string.Empty,
                sessionNo = sessionIdResp?.ToString() ?? string.Empty,
                // "000" only for an approved sale; "10" when the terminal was not reached, else its response code
                status = (!successful) ? "10" : (respCodeResp?.ToString() == "00") ? "000" : respCodeResp?.ToString() ?? string.Empty,
                TID = eftTidResp?.ToString() ?? string.Empty,
                timestamp = DateTime.Now.ToString(),
                procCode = (successful) ? respCodeResp?.ToString() ?? string.Empty : "10"
            };

            // No branch on the sale result precedes this, so destroy runs whether sale10 returned
            // true or false.
            destroy();

            return response;
        }

        public override SaleResponse Refund(SaleRequest Request)
        {
            return new SaleResponse();
        }


        /// <summary>
        /// Sends this instance's address and port to init10 with its flag set to true; Sale relies
        /// on this having run.
        /// </summary>
        public override void Initialize()
        {
            // Written to the static fields, so calling this on another instance replaces the
            // values held for all instances.
            host = new StringBuilder(this.IpAddress);
            port = this.Port;

            EftPosCardlink.init10(ref host, port, true);
        }

        public override bool CheckHealth(string Message)
        {
            return false;
        }
    }
}
