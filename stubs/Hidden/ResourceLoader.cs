// Stand-in for hidden code (the obfuscator's ResourceLoader, called by DbConfig.rules.cs): the
// bodies it would run are hidden, so it runs none and decodes nothing. There is no hidden
// resource to open; each Invoke throws NotSupportedException naming the hidden token.
using System;
using System.IO;

namespace Pellavo.Data.Rules
{
    public sealed class ResourceLoader
    {
        private static readonly ResourceLoader instance = new ResourceLoader();

        private ResourceLoader()
        {
        }

        public static ResourceLoader GetInstance()
        {
            return instance;
        }

        public static Stream OpenResourceStream()
        {
            return Stream.Null;
        }

        public object Invoke(Stream resource, string token, object[] args)
        {
            throw Hidden(token);
        }

        public void InvokeVoid(Stream resource, string token, object[] args)
        {
            throw Hidden(token);
        }

        public object InvokeMethod(Stream resource, string token, object target, object arg1, object arg2, object[] args)
        {
            throw Hidden(token);
        }

        private static NotSupportedException Hidden(string token)
        {
            return new NotSupportedException("Hidden code not available: " + token);
        }
    }
}
