/*
 * StringBuilder helpers that append without string.Format. Empty clears a builder for reuse.
 * ConcatFormat appends a small format string with up to four IConvertible arguments. It scans the
 * format once and copies the literal runs between format items.
 */
using System;
using System.Globalization;
using System.Text;

public static class StringBuilderExt
{
    //清空并返回自身（容量上限不变）
    public static StringBuilder Empty(this StringBuilder builder)
    {
        builder.Clear();
        return builder;
    }

    /// <summary>
    /// Appends format with {0}..{3} replaced by the arguments (invariant culture); "{{" and "}}"
    /// give braces. Everything goes straight into the builder, so its max capacity still holds.
    /// </summary>
    public static StringBuilder ConcatFormat<A, B, C, D>(this StringBuilder builder, string format, A arg0, B arg1, C arg2, D arg3)
        where A : IConvertible where B : IConvertible where C : IConvertible where D : IConvertible
    {
        int start = 0;
        int i = 0;
        while (i < format.Length)
        {
            char c = format[i];
            if (c != '{' && c != '}')
            {
                i++;
                continue;
            }
            // Flushes the literal text since the last item before the brace is handled.
            builder.Append(format, start, i - start);
            if (i + 1 < format.Length && format[i + 1] == c)
            {
                // "{{" or "}}"
                builder.Append(c);
                i += 2;
            }
            else if (c == '{' && i + 2 < format.Length && format[i + 2] == '}' && format[i + 1] >= '0' && format[i + 1] <= '3')
            {
                switch (format[i + 1])
                {
                    case '0': AppendArg(builder, arg0); break;
                    case '1': AppendArg(builder, arg1); break;
                    case '2': AppendArg(builder, arg2); break;
                    default: AppendArg(builder, arg3); break;
                }
                i += 3;
            }
            else
            {
                throw new FormatException("bad format item at " + i + ": " + format);
            }
            // The next literal run starts after the consumed brace pair or item.
            start = i;
        }
        builder.Append(format, start, format.Length - start);
        return builder;
    }

    private static void AppendArg<T>(StringBuilder builder, T arg) where T : IConvertible
    {
        // A null reference argument, such as a null string, appends nothing.
        if (arg != null)
        {
            builder.Append(arg.ToString(CultureInfo.InvariantCulture));
        }
    }
}
