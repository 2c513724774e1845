/*
 * Options for the UploadWebExpl verb, which adds nothing and accepts only the inherited logon
 * options.
 */
using System.Data.SqlClient;

using System.Windows.Forms;

using CommandLine;
using CommandLine.Text;

using Pellavo.Data.Rules;
using Pellavo.Data.Common;

namespace CalviTix
{
    public class UploadWebExplSubOptions : LogonSubOptions
    {
        public UploadWebExplSubOptions()
        {
        }
    }
}
