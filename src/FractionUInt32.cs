using System;

namespace uTubeGrabber
{
    /// <summary>
    /// A fraction N / D of unsigned 32-bit integers, such as a frame rate of 30000 / 1001.
    /// </summary>
    public struct FractionUInt32
    {
        public UInt32 N;
        public UInt32 D;

        public FractionUInt32(UInt32 n, UInt32 d)
        {
            N = n;
            D = d;
        }

        /// <summary>
        /// Divides N and D by their greatest common divisor, so 99000 / 3960 becomes 25 / 1.
        /// </summary>
        public void Reduce()
        {
            UInt32 a = N;
            UInt32 b = D;
            while (b != 0)
            {
                UInt32 r = a % b;
                a = b;
                b = r;
            }
            // a is 0 only when N and D are both 0, which stays as it is.
            if (a > 1)
            {
                N /= a;
                D /= a;
            }
        }
    }
}
