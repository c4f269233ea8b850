using System;

namespace ZENTEZO.Graphics.Drawing.Utility
{
    /// <summary>
    /// Array helpers the entities build their index buffers with.
    /// </summary>
    public static class Selector
    {
        /// <summary>
        /// An array of count items, item i being selector(i).
        /// </summary>
        public static T[] CreateArray<T>(int count, Func<int, T> selector)
        {
            var result = new T[count];
            for (int i = 0; i < count; i++)
                result[i] = selector(i);
            return result;
        }

        /// <summary>
        /// The items of first followed by those of second.
        /// </summary>
        public static T[] JoinArray<T>(T[] first, T[] second)
        {
            var result = new T[first.Length + second.Length];
            Array.Copy(first, result, first.Length);
            Array.Copy(second, 0, result, first.Length, second.Length);
            return result;
        }
    }
}
