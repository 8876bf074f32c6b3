/*
 * Converts int, UInt16, UInt32, Int64, float and double values between the host's byte order and
 * big- or little-endian order. Each public method checks BitConverter.IsLittleEndian and either
 * returns the value unchanged or passes it to a private swapByteOrder overload. Reversing bytes
 * twice gives back the original, so one call converts in either direction.
 */
using System;

public class Converter
{
    public static int GetBigEndian(int value)
    {
        // On a little-endian host the bytes must be reversed to get big-endian order, while on a
        // big-endian host the value is already in that order.
        if (BitConverter.IsLittleEndian)
            return swapByteOrder(value);
        return value;
    }

    public static System.UInt16 GetBigEndian(System.UInt16 value)
    {
        if (BitConverter.IsLittleEndian)
            return swapByteOrder(value);
        return value;
    }

    public static UInt32 GetBigEndian(UInt32 value)
    {
        if (BitConverter.IsLittleEndian)
            return swapByteOrder(value);
        return value;
    }

    public static Int64 GetBigEndian(Int64 value)
    {
        if (BitConverter.IsLittleEndian)
            return swapByteOrder(value);
        return value;
    }

    public static double GetBigEndian(double value)
    {
        if (BitConverter.IsLittleEndian)
            return swapByteOrder(value);
        return value;
    }

    public static float GetBigEndian(float value)
    {
        // There is no float swap overload, so the float's bits are reinterpreted as an int,
        // swapped, and reinterpreted back.
        if (BitConverter.IsLittleEndian)
            return BitConverter.Int32BitsToSingle(swapByteOrder(BitConverter.SingleToInt32Bits(value)));
        return value;
    }

    public static int GetLittleEndian(int value)
    {
        if (BitConverter.IsLittleEndian)
            return value;
        return swapByteOrder(value);
    }

    public static UInt32 GetLittleEndian(UInt32 value)
    {
        if (BitConverter.IsLittleEndian)
            return value;
        return swapByteOrder(value);
    }

    public static System.UInt16 GetLittleEndian(System.UInt16 value)
    {
        if (BitConverter.IsLittleEndian)
            return value;
        return swapByteOrder(value);
    }

    public static double GetLittleEndian(double value)
    {
        if (BitConverter.IsLittleEndian)
            return value;
        return swapByteOrder(value);
    }

    private static int swapByteOrder(int value)
    {
        // Each mask keeps one byte after shifting it to its mirrored position, so 0x11223344
        // becomes 0x44332211. The masks also drop the sign bits that the right shift of a negative
        // int fills in.
        int swapped = (int)((0x000000FF) & (value >> 24)
                         | (0x0000FF00) & (value >> 8)
                         | (0x00FF0000) & (value << 8)
                         | (0xFF000000) & (value << 24));
        return swapped;
    }

    private static Int64 swapByteOrder(Int64 value)
    {
        // The cast to ulong makes the right shifts fill with zeros rather than copy the sign bit.
        ulong ulvalue = (ulong)value;
        ulong swapped = (0x00000000000000FF) & (ulvalue >> 56)
                     | (0x000000000000FF00) & (ulvalue >> 40)
                     | (0x0000000000FF0000) & (ulvalue >> 24)
                     | (0x00000000FF000000) & (ulvalue >> 8)
                     | (0x000000FF00000000) & (ulvalue << 8)
                     | (0x0000FF0000000000) & (ulvalue << 24)
                     | (0x00FF000000000000) & (ulvalue << 40)
                     | (0xFF00000000000000) & (ulvalue << 56);
        return (Int64)swapped;
    }

    private static UInt16 swapByteOrder(UInt16 value)
    {

        // The operands are promoted to int before the shifts, so the casts truncate back to 16
        // bits: 0x1234 becomes 0x3412.
        return (System.UInt16)((System.UInt16)(0x00FF & (value >> 8))
                               | (System.UInt16)(0xFF00 & (value << 8)));
    }

    private static System.UInt32 swapByteOrder(System.UInt32 value)
    {
        uint swapped = (System.UInt32)((0x000000FF) & (value >> 24)
                         | (0x0000FF00) & (value >> 8)
                         | (0x00FF0000) & (value << 8)
                         | (0xFF000000) & (value << 24));
        return swapped;
    }

    private static double swapByteOrder(double value)
    {
        byte[] bValue = BitConverter.GetBytes(value);
        // Reversing all eight bytes of the double's representation mirrors its byte order.
        Array.Reverse(bValue, 0, bValue.Length);
        return BitConverter.ToDouble(bValue, 0);
    }
}
