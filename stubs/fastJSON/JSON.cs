// Stand-in for the fastJSON library (not served): the members the code calls, handed on to
// Newtonsoft.Json. It round-trips its own files; it does not read real fastJSON's DataSet layout.
using Newtonsoft.Json;

namespace fastJSON
{
    public class JSONParameters
    {
        public bool UseEscapedUnicode = true;

        internal JsonSerializerSettings Settings()
        {
            return new JsonSerializerSettings
            {
                StringEscapeHandling = UseEscapedUnicode ? StringEscapeHandling.EscapeNonAscii : StringEscapeHandling.Default
            };
        }
    }

    public static class JSON
    {
        public static string ToJSON(object obj, JSONParameters param)
        {
            return JsonConvert.SerializeObject(obj, param.Settings());
        }

        public static T ToObject<T>(string json)
        {
            return ToObject<T>(json, new JSONParameters());
        }

        public static T ToObject<T>(string json, JSONParameters param)
        {
            return JsonConvert.DeserializeObject<T>(json, param.Settings());
        }
    }
}
