/*
 * Abstract base for payment terminals reached by IP address and port. The constructor stores
 * address, port, terminal type and log level in read-only properties, and subclasses implement
 * sale, refund, initialization and health check.
 */
using System;

namespace SmartPark.Services.EftPos
{
    public abstract class EftPos
    {
        public EftPosType Type { get; private set; }

        public string IpAddress { get; private set; }

        public int Port { get; private set; }

        public LogLevel LogLevel { get; private set; }

        public abstract SaleResponse Sale(SaleRequest Request);
        public abstract SaleResponse Refund(SaleRequest Request);

        public abstract void Initialize();

        public abstract bool CheckHealth(string Message);

        public EftPos(string IpAddress, int Port, EftPosType Type, LogLevel LogLevel)
        {
            this.IpAddress = IpAddress;

            this.Port = Port;

            this.Type = Type;

            this.LogLevel = LogLevel;
        }
    }
}
