using System;
using System.Collections.Generic;

namespace Perpetuum.Manager
{
    /// <summary>
    /// Estimates a password's strength in bits: each character is worth log2 of the size of the
    /// character classes the password uses, a character that repeats or continues its
    /// predecessor (aa, ab, 12) half of that, and a character met before less each time.
    /// </summary>
    public static class QualityEstimation
    {
        public static uint EstimatePasswordBits(char[] password)
        {
            if (password == null || password.Length == 0)
            {
                return 0;
            }

            bool lower = false, upper = false, digit = false, symbol = false, other = false;
            foreach (var c in password)
            {
                if (c >= 'a' && c <= 'z') lower = true;
                else if (c >= 'A' && c <= 'Z') upper = true;
                else if (c >= '0' && c <= '9') digit = true;
                else if (c >= ' ' && c <= '~') symbol = true;
                else other = true;
            }

            var pool = (lower ? 26 : 0) + (upper ? 26 : 0) + (digit ? 10 : 0) + (symbol ? 33 : 0) + (other ? 100 : 0);
            var bitsPerChar = Math.Log(pool, 2);

            var seen = new Dictionary<char, int>();
            double bits = 0;
            for (int i = 0; i < password.Length; i++)
            {
                var c = password[i];
                var weight = i > 0 && Math.Abs(c - password[i - 1]) <= 1 ? 0.5 : 1.0;

                int count;
                seen.TryGetValue(c, out count);
                seen[c] = count + 1;

                bits += weight * bitsPerChar / (count + 1);
            }

            return (uint)bits;
        }
    }
}
