/*
 * A StringWriter that reports UTF-8 as its Encoding, which XML writers put in their declaration.
 */
using System.IO;
using System.Text;

namespace SmartPark.Heplers
{
    public sealed class Utf8StringWriter : StringWriter
    {
        public override Encoding Encoding
        {
            get { return Encoding.UTF8; }
        }
    }
}
