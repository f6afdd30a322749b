using System;
using System.Buffers.Binary;
using System.IO;
using System.Text;

/// <summary>
/// Memory stream for the meta config layout: ints are 4 bytes little-endian, strings a 2-byte
/// length followed by UTF-8 bytes.
/// </summary>
public class Effect_MemoryStream : MemoryStream
{
    public Effect_MemoryStream()
    {
    }

    /// <summary>
    /// Wraps the buffer without copying, so bytes written into it later are read from here.
    /// </summary>
    public Effect_MemoryStream(byte[] buffer)
        : base(buffer, 0, buffer == null ? 0 : buffer.Length, true, true)
    {
    }

    public void WriteInt(int value)
    {
        Span<byte> bytes = stackalloc byte[4];
        BinaryPrimitives.WriteInt32LittleEndian(bytes, value);
        Write(bytes);
    }

    public int ReadInt()
    {
        Span<byte> bytes = stackalloc byte[4];
        ReadExactly(bytes);
        return BinaryPrimitives.ReadInt32LittleEndian(bytes);
    }

    //null 按空串写入
    public void WriteUTF8String(string value)
    {
        byte[] bytes = string.IsNullOrEmpty(value) ? Array.Empty<byte>() : Encoding.UTF8.GetBytes(value);
        Span<byte> head = stackalloc byte[2];
        BinaryPrimitives.WriteUInt16LittleEndian(head, (ushort)bytes.Length);
        Write(head);
        Write(bytes, 0, bytes.Length);
    }

    public string ReadUTF8String()
    {
        Span<byte> head = stackalloc byte[2];
        ReadExactly(head);
        int length = BinaryPrimitives.ReadUInt16LittleEndian(head);
        if (length == 0)
        {
            return string.Empty;
        }
        byte[] bytes = new byte[length];
        ReadExactly(bytes, 0, length);
        return Encoding.UTF8.GetString(bytes);
    }

    /// <summary>
    /// After the buffer was refilled from outside: read again from 0, over the first length bytes.
    /// </summary>
    public void ResetRead(int length)
    {
        int oldLength = (int)Length;
        if (length > oldLength)
        {
            // Growing the length zeroes the bytes it adds, but those hold the refilled data.
            byte[] kept = new byte[Math.Min(length, Capacity) - oldLength];
            Array.Copy(GetBuffer(), oldLength, kept, 0, kept.Length);
            SetLength(length);
            Array.Copy(kept, 0, GetBuffer(), oldLength, kept.Length);
        }
        else
        {
            SetLength(length);
        }
        Position = 0;
    }
}
