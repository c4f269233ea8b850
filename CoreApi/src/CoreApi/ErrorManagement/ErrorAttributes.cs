namespace CoreApi.ErrorManagement
{
    using System;

    /// <summary>
    /// An error a design check can report: its code, its level and the key of its message.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = true)]
    public class ErrorType : Attribute
    {
        public const int HighError = 1;

        public ErrorType(string code, int level, string messagekey)
        {
            Code = code;
            Level = level;
            MessageKey = messagekey;
        }

        public string Code { get; }

        public int Level { get; }

        public string MessageKey { get; }
    }

    /// <summary>
    /// A group of errors: its code, its level and how many errors belong to it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = true)]
    public class MethodGroupTree : Attribute
    {
        public MethodGroupTree(string code, int level, int count)
        {
            Code = code;
            Level = level;
            Count = count;
        }

        public string Code { get; }

        public int Level { get; }

        public int Count { get; }
    }
}
