/*
 * Converts 16-, 32- and 64-bit integers between big-endian and little-endian byte order by
 * reversing their bytes. Each overload shifts every byte to its mirrored position and masks away
 * the bits that spill into other bytes. The signed overloads reinterpret the value as unsigned,
 * swap it the same way, and reinterpret the result back.
 */
using System;

namespace uTubeGrabber
{
    public static class ByteOrder
    {
        /// <summary>
        /// Byte k moves to byte 7-k, so 0x0102030405060708 becomes 0x0807060504030201; applying it
        /// twice returns the input.
        /// </summary>
        public static UInt64 Reverse(UInt64 x)
        {
            return (
                ((x >> 56) & 0x000000FF) |
                ((x >> 40) & 0x0000FF00) |
                ((x >> 24) & 0x00FF0000) |
                ((x >> 8) & 0xFF000000) |
                ((x << 8) & 0x000000FF00000000) |
                ((x << 24) & 0x0000FF0000000000) |
                ((x << 40) & 0x00FF000000000000) |
                ((x << 56) & 0xFF00000000000000));
        }

        public static Int64 Reverse(Int64 x)
        {
            // Without unchecked, a checked build would throw OverflowException when casting a
            // negative value such as -1 to UInt64, or a swapped result above Int64.MaxValue back
            // to Int64.
            unchecked
            {
                UInt64 xu = (UInt64)x;
                return (Int64)(
                    ((xu >> 56) & 0x000000FF) |
                    ((xu >> 40) & 0x0000FF00) |
                    ((xu >> 24) & 0x00FF0000) |
                    ((xu >> 8) & 0xFF000000) |
                    ((xu << 8) & 0x000000FF00000000) |
                    ((xu << 24) & 0x0000FF0000000000) |
                    ((xu << 40) & 0x00FF000000000000) |
                    ((xu << 56) & 0xFF00000000000000));
            }
        }





        /// <summary>
        /// Swaps four bytes, so 0x11223344 becomes 0x44332211.
        /// </summary>
        public static UInt32 Reverse(UInt32 x)
        {
            return (
                ((x >> 24) & 0x000000FF) |
                ((x >> 8) & 0x0000FF00) |
                ((x << 8) & 0x00FF0000) |
                ((x << 24) & 0xFF000000));
        }

        public static Int32 Reverse(Int32 x)
        {
            unchecked
            {
                UInt32 xu = (UInt32)x;
                return (Int32)(
                    ((xu >> 24) & 0x000000FF) |
                    ((xu >> 8) & 0x0000FF00) |
                    ((xu << 8) & 0x00FF0000) |
                    ((xu << 24) & 0xFF000000));
            }
        }
     



        public static UInt16 Reverse(UInt16 x)
        {
            // The shifts promote to int, so the cast is required; the masks keep the result within
            // 0xFFFF, so 0x1234 becomes 0x3412 without overflow.
            return (UInt16)(
                ((x >> 8) & 0x00FF) |
                ((x << 8) & 0xFF00));
        }

        public static Int16 Reverse(Int16 x)
        {
            // The casts reinterpret the bits, so a negative Int16 such as -2 (0xFFFE) becomes
            // 0xFEFF and reads back as -257.
            unchecked
            {
                UInt16 xu = (UInt16)x;
                return (Int16)(
                    ((xu >> 8) & 0x00FF) |
                    ((xu << 8) & 0xFF00));
            }
        }
    }
}
