/*
 * Wraps fastJSON to convert objects to and from JSON text.
 */
using System;
using fastJSON;

namespace WinApp.Forms
{
    public static class JsonHelper
    {
        public static string Serialize(Object value)
        {
            JSONParameters param = new JSONParameters();
            param.UseEscapedUnicode = false;
            return JSON.ToJSON(value, param);
        }

        public static T Deserialize<T>(string json)
        {
            JSONParameters param = new JSONParameters();
            param.UseEscapedUnicode = false;
            return JSON.ToObject<T>(json);
        }
    }
}
