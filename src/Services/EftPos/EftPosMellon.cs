/*
 * Drives a Mellon terminal through native melecr.dll calls. Initialize hands the IP, port and log
 * level to init10. CheckHealth and Sale marshal a request and a pre-filled response into unmanaged
 * blocks, let the DLL write the response, copy it back and free both blocks themselves.
 */
using System;
using System.Runtime.InteropServices;

namespace SmartPark.Services.EftPos
{
    public class EftPosMellon : EftPos
    {
        [DllImport(@"melecr.dll", EntryPoint = "init10", CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int init10(ref string ip, int port, int log);

        [DllImport(@"melecr.dll", EntryPoint = "sale", CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool sale(IntPtr req, IntPtr resp);

        [DllImport(@"melecr.dll", EntryPoint = "echo", CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool echo(IntPtr req, IntPtr resp);

        public EftPosMellon(string IpAddress, int Port, EftPosType Type, LogLevel LogLevel) : base(IpAddress, Port, Type, LogLevel)
        {
        }

        public override bool CheckHealth(string Message)
        {
            // An empty message is rejected. If the DLL wrote nothing, it would still equal the
            // empty-initialized response echoText and pass.
            if (string.IsNullOrEmpty(Message)) throw new ArgumentNullException(nameof(Message));

            var request = new EchoRequest()
            {
                echoText = Message
            };

            var response = new EchoResponse()
            {
                echoText = string.Empty,
                status = string.Empty
            };

            IntPtr requestPointer = request.ToIntPtr();
            IntPtr responsePointer = response.ToIntPtr();
            echo(requestPointer, responsePointer);
            // This is false because both blocks are freed explicitly below, and passing true would
            // free the response block twice.
            response = responsePointer.ToEchoResponse(false);
            Marshal.FreeHGlobal(requestPointer);
            Marshal.FreeHGlobal(responsePointer);
            // The terminal counts as healthy only when it echoes the exact text back, compared
            // ordinally and case-sensitively.
            return request.echoText.Equals(response.echoText);
        }

        public override void Initialize()
        {
            string ip = IpAddress;
            // init10 takes the address by ref, so a local copy is passed and IpAddress is not
            // rebound by the call.
            init10(ref ip, Port, (int)LogLevel);
        }

        public override SaleResponse Refund(SaleRequest Request)
        {
            return default(SaleResponse);
        }

        public override SaleResponse Sale(SaleRequest Request)
        {
            var response = new SaleResponse()
            {
                amount = string.Empty,
                amountFinal = string.Empty,
                authCode = string.Empty,
                PAN = string.Empty,
                STAN = string.Empty,
                bankId = string.Empty,
                batchNo = string.Empty,
                cardType = string.Empty,
                procCode = string.Empty,
                RRN = string.Empty,
                sessionNo = string.Empty,
                status = string.Empty,
                TID = string.Empty,
                timestamp = string.Empty

            };

            IntPtr requestPointer = Request.ToIntPtr();
            IntPtr responsePointer = response.ToIntPtr();
            bool result = sale(requestPointer, responsePointer);
            response = responsePointer.ToSaleResponse(false);

            // On native failure, status is overwritten with "10" whatever the DLL left in the
            // block. GetStatusMessage maps "10" to the same text as response code "10".
            if (!result) response.status = "10";
            Marshal.FreeHGlobal(requestPointer);
            Marshal.FreeHGlobal(responsePointer);
            return response;
        }
    }
}
