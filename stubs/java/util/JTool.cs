// Stand-in for the game's Java compatibility layer (java.util): Java's new int[a][b] as a jagged array.
using System;

namespace java.util
{
    public class JTool
    {
        /// <summary>A jagged array of type T with the given lengths, one a level: MakeArray&lt;int[][]&gt;(2, 3).</summary>
        public static T MakeArray<T>(params int[] lengths)
        {
            return (T)(object)Make(typeof(T), lengths, 0);
        }

        private static Array Make(Type type, int[] lengths, int level)
        {
            Type element = type.GetElementType();
            Array array = Array.CreateInstance(element, lengths[level]);
            if (level + 1 < lengths.Length)
            {
                for (int i = 0; i < lengths[level]; i++)
                {
                    array.SetValue(Make(element, lengths, level + 1), i);
                }
            }
            return array;
        }
    }
}
