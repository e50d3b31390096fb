/*
 * Iterative radix-2 FFT with the same public contract as the recursive version. Transform
 * zero-pads to a power of two. FftIterative reorders the samples by bit-reversed index and then
 * runs in-place butterfly passes of doubling size. The inverse transform divides by the padded
 * length at the end.
 */
using System;
using System.Numerics;

namespace Common
{
    public class IterativeFFT
    {
        // FFT 变换函数，自动补零
        public static System.Numerics.Complex[] Transform(System.Numerics.Complex[] input, bool inverse = false)
        {
            int n = input.Length;
            int N = 1;
            while (N < n) N <<= 1;  // 补零直到 2 的幂次
            System.Numerics.Complex[] buffer = new System.Numerics.Complex[N];
            System.Array.Copy(input, buffer, n);
            return FftIterative(buffer, inverse);
        }

        // FFT 变换函数，迭代实现
        private static System.Numerics.Complex[] FftIterative(System.Numerics.Complex[] input, bool inverse)
        {
            int n = input.Length;
            // The butterflies below work in place on this reordered copy, so the padded buffer is
            // left as it was.
            System.Numerics.Complex[] buffer = BitReverseCopy(input);

            // One pass per level, log2(n) passes in all, e.g. n = 8 runs block sizes 2, 4 and 8.
            for (int len = (int)Math.Log(n, 2), level = 1; level <= len; level++)
            {
                int size = 1 << level;
                double angle = (inverse ? 1 : -1) * 2 * System.Math.PI / size;
                // wLen is the unit root for this block size, and w steps through its powers by
                // repeated multiplication within each block.
                System.Numerics.Complex wLen = new System.Numerics.Complex(System.Math.Cos(angle), System.Math.Sin(angle));
                for (int i = 0; i < n; i += size)
                {
                    System.Numerics.Complex w = System.Numerics.Complex.One;
                    for (int j = 0; j < size / 2; j++)
                    {
                        // Butterfly: the upper half of each block is multiplied by w, then added
                        // to and subtracted from the lower half.
                        var temp = w * buffer[i + j + size / 2];
                        var ret = buffer[i + j];
                        buffer[i + j] = ret + temp;
                        buffer[i + j + size / 2] = ret - temp;
                        w *= wLen;
                    }
                }
            }

            if (inverse)
            {
                for (int i = 0; i < n; i++)
                {
                    buffer[i] /= n;
                }
            }

            return buffer;
        }

        // 位反序复制
        private static System.Numerics.Complex[] BitReverseCopy(System.Numerics.Complex[] input)
        {
            int n = input.Length;
            System.Numerics.Complex[] output = new System.Numerics.Complex[n];
            int bitsLength = (int)Math.Log(n, 2);
            for (int i = 0; i < n; i++)
            {
                // Element i moves to its bit-reversed index, e.g. with n = 8 index 1 (001) goes to
                // 4 (100) and index 3 (011) goes to 6 (110).
                int rev = ReverseBits(i, bitsLength);
                output[rev] = input[i];
            }
            return output;
        }

        // 位反序
        private static int ReverseBits(int number, int bitsLength)
        {
            int reverse = 0;
            for (int i = 0; i < bitsLength; i++)
            {
                // Shifts the lowest bit of number into reverse, bitsLength times.
                reverse = (reverse << 1) | (number & 1);
                number >>= 1;
            }
            return reverse;
        }

        // IFFT 函数
        public static System.Numerics.Complex[] InverseTransform(System.Numerics.Complex[] input)
        {
            return Transform(input, true);
        }
    }

}
