/*
 * Recursive radix-2 FFT over System.Numerics.Complex. Transform zero-pads the input to the next
 * power of two. FftRecursive splits the samples into even and odd halves and merges the two
 * results with twiddle factors. The inverse flips the twiddle sign, and Transform divides by the
 * padded length once at the top.
 */
using System.Numerics;

namespace Common
{
    public class FFT1
    {
        // FFT 变换函数，自动补零
        public static Complex[] Transform(Complex[] input, bool inverse = false)
        {
            int n = input.Length;
            // N grows to the smallest power of two not below n, e.g. 5 samples give 8 and 8 stay
            // 8; empty input gives N = 1 and a single zero output.
            int N = 1;
            while (N < n) N <<= 1;  // 补零直到 2 的幂次
            Complex[] buffer = new Complex[N];
            System.Array.Copy(input, buffer, n);
            Complex[] result = FftRecursive(buffer, inverse);
            if (inverse)
            {
                // Scaling happens here rather than in the recursion, so the result is divided by N
                // exactly once; the returned length is N, not the caller's n.
                for (int i = 0; i < N; i++)
                    result[i] /= N;
            }
            return result;
        }

        // FFT 变换函数，递归实现
        private static Complex[] FftRecursive(Complex[] buffer, bool inverse)
        {
            int n = buffer.Length;
            if (n == 1)
            {
                return new Complex[] { buffer[0] };
            }

            Complex[] even = new Complex[n / 2];
            Complex[] odd = new Complex[n / 2];
            for (int i = 0; i < n / 2; i++)
            {
                even[i] = buffer[2 * i];
                odd[i] = buffer[2 * i + 1];
            }

            Complex[] evenResult = FftRecursive(even, inverse);
            Complex[] oddResult = FftRecursive(odd, inverse);

            Complex[] result = new Complex[n];

            for (int k = 0; k < n / 2; k++)
            {
                // Twiddle angle 2πk/n is negative for the forward transform and positive for the
                // inverse, and the upper half reuses it with a minus sign, e.g. for n = 2
                // result[0] = a + b and result[1] = a − b.
                double angle = 2 * System.Math.PI * k / n;
                Complex w = Complex.FromPolarCoordinates(1.0, inverse ? angle : -angle);
                result[k] = evenResult[k] + w * oddResult[k];
                result[k + n / 2] = evenResult[k] - w * oddResult[k];
            }

            return result;
        }

        // IFFT 函数
        public static Complex[] InverseTransform(Complex[] input)
        {
            return Transform(input, true);
        }
    }
}
