/*
 * Holds one DCL call's outcome: the HTTP status, the raw reply, the parsed payload, a business
 * verdict and any code/message error pairs.
 */
using System.Collections.Generic;

namespace SmartPark.Dcl
{
    public sealed class DclApiResult<T>
    {
        public int HttpStatusCode { get; set; }
        public string RawXml { get; set; }
        public T Payload { get; set; }

        public bool IsBusinessSuccess { get; set; }
        public List<(string Code, string Message)> BusinessErrors { get; set; } = new List<(string, string)>();
    }
}
