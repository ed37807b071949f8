/*
 * Extension helpers for the EFT/POS layer. They copy marshalled structures into and out of
 * unmanaged global memory, turn terminal status and response codes into display text for each
 * terminal type, and make a session number. ToIntPtr allocates a block that the caller owns. The
 * To*Response readers either free that block themselves or leave it to the caller, as EftPosMellon
 * does when it frees both pointers after reading.
 */
using System;
using System.Runtime.InteropServices;

namespace SmartPark.Services.EftPos
{
    public static class EftPosExtentionMethods
    {

        /// <summary>
        /// Copies the unmanaged block at Pointer into a new SaleResponse. With ReleaseSourceMemory
        /// true, the block is freed after the copy, so it must have come from AllocHGlobal (as
        /// ToIntPtr does) and the caller must not use or free it again.
        /// </summary>
        public static SaleResponse ToSaleResponse(this IntPtr Pointer, bool ReleaseSourceMemory)
        {
            SaleResponse response = (SaleResponse)Marshal.PtrToStructure(Pointer, typeof(SaleResponse));
            if (ReleaseSourceMemory) Marshal.FreeHGlobal(Pointer);
            return response;
        }

        /// <summary>
        /// Same copy-then-optionally-free pattern as ToSaleResponse, so the returned value no
        /// longer depends on the unmanaged block.
        /// </summary>
        public static EchoResponse ToEchoResponse(this IntPtr Pointer, bool ReleaseSourceMemory)
        {
            EchoResponse response = (EchoResponse)Marshal.PtrToStructure(Pointer, typeof(EchoResponse));
            if (ReleaseSourceMemory) Marshal.FreeHGlobal(Pointer);
            return response;
        }

        /// <summary>
        /// Allocates exactly Marshal.SizeOf bytes and marshals the structure in. fDeleteOld is
        /// false because the fresh block holds nothing to release. The caller owns the pointer and
        /// frees it with Marshal.FreeHGlobal or through a To*Response call with ReleaseSourceMemory
        /// true.
        /// </summary>
        public static IntPtr ToIntPtr(this object Structure)
        {
            IntPtr pointer = Marshal.AllocHGlobal(Marshal.SizeOf(Structure));
            Marshal.StructureToPtr(Structure, pointer, false);
            return pointer;
        }

        /// <summary>
        /// Matching is exact and case-sensitive, so "0" or " 000" fall to the unknown-code text,
        /// and a null code also lands in the default branch. "10" is the status that
        /// EftPosMellon.Sale writes itself when the native call fails.
        /// </summary>
        public static string GetStatusMessage(this string StatusCode, EftPosType Type)
        {
            switch (Type)
            {
                case EftPosType.Mellon:
                    switch (StatusCode)
                    {
                        case "000":
                            return "Επιτυχής συναλλαγή";
                        case "001":
                            return "Το πρωτόκολλο δεν υποστηρίζεται";
                        case "002":
                            return "Διαπιστόθηκε διπλή αίτηση";
                        case "003":
                            return "Η συναλλαγή απέτυχε λόγω προβλήματος στο τερματικό";
                        case "004":
                            return "Μη υποστηριζόμενο νόμισμα";
                        case "10":
                            return "Απέτυχε η επικοινωνία με το τερματικό";
                        case "100":
                            return "Πρόβλημα στο τερματικό";
                        case "301":
                            return "Λάθος τύπος αίτησης";
                        case "320":
                            return "Λάθος αριθμός πεδίων";
                        case "330":
                            return "Λείπει πεδίο";
                        default:
                            return "Άγνωστος κωδικός σφάλματος";
                    }
                // Cardlink has no status table here: every code yields the literal "Cardlink".
                case EftPosType.Cardlink:
	                return "Cardlink";
            }

            // Reached for any EftPosType other than Mellon and Cardlink.
            return "Άγνωστος Τύπος μοντέλου";
        }
        
        /// <summary>
        /// Response codes are two characters, unlike the mostly three-digit Mellon status codes.
        /// Cardlink entries mix Greek and English, and LC, TO and CE share one message.
        /// </summary>
        public static string GetResponseMessage(this string ResponseCode, EftPosType Type)
        {
            switch (Type)
            {
                case EftPosType.Mellon:
                    switch (ResponseCode)
                    {
                        case "00":
                            return "Επιτυχής συναλλαγή";
                        case "10":
                            return "Απέτυχε η επικοινωνία με το τερματικό";
                        case "33":
                            return "Η συναλλαγή απέτυχε";
                        case "66":
                            return "Η συναλλαγή απέτυχε λόγω προβλήματος στο τερματικό";
                        default:
                            return "Άγνωστος κωδικός σφάλματος";
                    }
                case EftPosType.Cardlink:
                    switch (ResponseCode)
                    {
                        case "00":
                            return "Επιτυχής συναλλαγή";
                        case "10":
                            return "Απέτυχε η επικοινωνία με το τερματικό";
                        case "51":
                            return "Απορρίφθηκε απο τον πάροχο";
                        case "DC":
                            return "Απορρίφθηκε απο την κάρτα";
                        case "UD":
                            return "Μη υποστηριζόμενη κάρτα";
                        case "UC":
                            return "Ακυρώθηκε απο τον χρήστη";
                        case "LC":
                            return "Χάθηκε η επικοινωνία";
                        case "TO":
                            return "Χάθηκε η επικοινωνία";
                        case "CE":
                            return "Χάθηκε η επικοινωνία";
                        case "ND":
                            return "Δεν παραδώθηκε";
                        case "NA":
                            return "Ο πάροχος δεν είναι διαθέσιμος";
                        case "IM":
                            return "Λάθος MAC";
                        case "JF":
                            return "Journal Full – batch is need to be settled";
                        case "UN":
                            return "Error – Wrong Transaction";
                        case "IS":
                            return "Invalid Sequence Number";
                        case "ID":
                            return "Invalid Transaction Data (Void)";
                        case "IB":
                            return "Invalid Batch Number";
                        case "EC":
                            return "Expired Card";
                        case "WC":
                            return "Wrong Card (Invalid card used for Void)";
                        case "VT":
                            return "Transaction already voided (Void)";
                        case "XC":
                            return "Transaction is approved however EMV Fail appears on 2nd GenAC, auto - reversal is generated (EMV)";
                        case "RC":
                            return "Error occurred during chip card reading or card was removed before whole chip checking performed.";
                        case "CL":
                            return "Connection Lost. Sends when DLL received at least one hold on from POS but after timeout no other message has been received from POS";
                        case "Y1":
                            return "Offline approved. Special response code for the interaction with the chip card.";
                        case "Y2":
                            return "Approval (after card-initiated referral). Special response code for the interaction with the chip card.";
                        case "Y3":
                            return "Unable to go online, offline approved. Special response code for the interaction with the chip card.";
                        case "Z1":
                            return "Offline declined. Special response code for the interaction with the chip card.";
                        case "Z2":
                            return "Decline (after card-initiated referral). Special response code for the interaction with the chip card.";
                        case "Z3":
                            return "Unable to go online, offline declined. Special response code for the interaction with the chip card.";
                        case "EA":
                            return "Unknown authorization code";
                        case "NT":
                            return "No Transaction found in journal to provide transaction details code";
                        // Unknown Cardlink codes get this English fallback, while unknown Mellon
                        // codes get the Greek one above.
                        default:
                            return "Unknown Response Code";
                    }
            }

            return "Unkown Model Type";
        }

        /// <summary>
        /// Returns a decimal string from 0 to 999998, since Random.Next excludes its upper bound.
        /// The string is not zero-padded, so 42 gives "42".
        /// </summary>
        public static string GetRandomSession()
        {
            Random generator = new Random();
            return generator.Next(0, 999999).ToString();
        }

    }
}
