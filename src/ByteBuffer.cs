using System;
using System.IO;
using System.Text;

/// <summary>
/// One message's bytes. Numbers are written and read in network byte order through Converter;
/// byte arrays and UTF-8 strings carry an int length before their bytes.
/// </summary>
public class ByteBuffer
{
    private MemoryStream stream;

    /// <summary>
    /// An empty buffer for the game to write a message into.
    /// </summary>
    public ByteBuffer()
    {
        stream = new MemoryStream();
    }

    /// <summary>
    /// Wraps received bytes; reads start at the first byte.
    /// </summary>
    public ByteBuffer(byte[] data)
    {
        stream = new MemoryStream();
        stream.Write(data, 0, data.Length);
        stream.Position = 0;
    }

    public void WriteInt(int value)
    {
        write(BitConverter.GetBytes(Converter.GetBigEndian(value)));
    }

    public void WriteUShort(ushort value)
    {
        write(BitConverter.GetBytes(Converter.GetBigEndian(value)));
    }

    public void WriteUInt(uint value)
    {
        write(BitConverter.GetBytes(Converter.GetBigEndian(value)));
    }

    public void WriteLong(long value)
    {
        write(BitConverter.GetBytes(Converter.GetBigEndian(value)));
    }

    public void WriteFloat(float value)
    {
        write(BitConverter.GetBytes(Converter.GetBigEndian(value)));
    }

    public void WriteDouble(double value)
    {
        write(BitConverter.GetBytes(Converter.GetBigEndian(value)));
    }

    public void WriteBytes(byte[] value)
    {
        WriteInt(value.Length);
        write(value);
    }

    public void WriteString(string value)
    {
        WriteBytes(Encoding.UTF8.GetBytes(value));
    }

    public int ReadInt()
    {
        return Converter.GetBigEndian(BitConverter.ToInt32(read(4), 0));
    }

    public ushort ReadUShort()
    {
        return Converter.GetBigEndian(BitConverter.ToUInt16(read(2), 0));
    }

    public uint ReadUInt()
    {
        return Converter.GetBigEndian(BitConverter.ToUInt32(read(4), 0));
    }

    public long ReadLong()
    {
        return Converter.GetBigEndian(BitConverter.ToInt64(read(8), 0));
    }

    public float ReadFloat()
    {
        return Converter.GetBigEndian(BitConverter.ToSingle(read(4), 0));
    }

    public double ReadDouble()
    {
        return Converter.GetBigEndian(BitConverter.ToDouble(read(8), 0));
    }

    public byte[] ReadBytes()
    {
        return read(ReadInt());
    }

    public string ReadString()
    {
        return Encoding.UTF8.GetString(ReadBytes());
    }

    /// <summary>
    /// Every byte of the message, whatever has been read so far.
    /// </summary>
    public byte[] ToBytes()
    {
        return stream.ToArray();
    }

    private void write(byte[] bytes)
    {
        stream.Write(bytes, 0, bytes.Length);
    }

    private byte[] read(int count)
    {
        // A read past the end is a malformed message, not a short value.
        if (count < 0 || stream.Length - stream.Position < count)
            throw new EndOfStreamException("ByteBuffer has fewer bytes than the read needs");
        byte[] bytes = new byte[count];
        stream.Read(bytes, 0, count);
        return bytes;
    }
}
