/*
 * Formats one to four IConvertible arguments through a single shared static StringBuilder. Each
 * overload empties the builder, calls the four-argument ConcatFormat and returns the builder's
 * text as a new string.
 */
using System;
using System.Text;
public static class StrExt
{
    /// <summary>
    /// Capacity and maximum capacity are both 50, so the builder cannot hold more than 50
    /// characters of formatted text.
    /// </summary>
    static StringBuilder s_StringBuilder = new StringBuilder(50, 50);
    public static string Format<A>(string format_string, A arg1) where A : IConvertible
    {
        // The unused slots are filled with int zeros so that one four-type-parameter ConcatFormat
        // serves every overload, and ToString copies the text out before the next call reuses the
        // builder.
        s_StringBuilder.Empty().ConcatFormat<A, int, int, int>(format_string, arg1, 0, 0, 0);
        return s_StringBuilder.ToString();
    }
    public static string Format<A, B>(string format_string, A arg1, B arg2) where A : IConvertible where B : IConvertible
    {
        s_StringBuilder.Empty().ConcatFormat<A, B, int, int>(format_string, arg1, arg2, 0, 0);
        return s_StringBuilder.ToString();
    }
    public static string Format<A, B, C>(string format_string, A arg1, B arg2, C arg3) where A : IConvertible where B : IConvertible where C : IConvertible
    {
        s_StringBuilder.Empty().ConcatFormat<A, B, C, int>(format_string, arg1, arg2, arg3, 0);
        return s_StringBuilder.ToString();
    }
    public static string Format<A, B, C, D>(string format_string, A arg1, B arg2, C arg3, D arg4) where A : IConvertible where B : IConvertible where C : IConvertible where D : IConvertible
    {
        s_StringBuilder.Empty().ConcatFormat<A, B, C, D>(format_string, arg1, arg2, arg3, arg4);
        return s_StringBuilder.ToString();
    }
}
