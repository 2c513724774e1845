/*
 * A StringWriter whose Encoding reports UTF-8, so an XmlWriter over it declares utf-8 instead of
 * utf-16.
 */
using System.Text;
using System.IO;

namespace QueryBuilder.Common
{
    public class Utf8StringWriter : StringWriter
    {
        public Utf8StringWriter()
            : base()
        {

        }

        /// <summary>
        /// Output is written into the given StringBuilder.
        /// </summary>
        public Utf8StringWriter(StringBuilder sb)
            : base(sb)
        {

        }

        public override Encoding Encoding
        {
            get
            {
                return Encoding.UTF8;
            }
        }
    }
}
