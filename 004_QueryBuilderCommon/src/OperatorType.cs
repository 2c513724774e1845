using System.ComponentModel;

namespace QueryBuilder.Common
{
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum OperatorType : long
    {
        None = 0,
        Equal = 1,
        NotEqual = 2,
        Like = 4,
        NotLike = 8,
        In = 16,
        NotIn = 32,
        Between = 64,
        NotBetween = 128,
        Greater = 256,
        GreaterEqual = 512,
        Smaller = 1024,
        SmallerEqual = 2048,
        FullLike = 4096,
        PatternLike = 8192,
        IsNull = 16384,
        IsNotNull = 32768,
        IsNull_Or_Equal = 65536,
        IsNull_Or_Like = 131072,
        IsNull_Or_In = 262144,
        IsNull_Or_NotEqual = 524288,
        IsNull_Or_NotLike = 1048576,
        IsNull_Or_NotIn = 2097152
    }
}
