using System;
using System.Security.Cryptography;

namespace CALSANEX.Support
{
    /// <summary>
    /// Provides extension methods to a <see cref="RandomNumberGenerator"/> class.
    /// </summary>
    public static class RandomNumberGeneratorExtensions
    {
        /// <summary>
        /// Returns a random number within a range.
        /// </summary>
        /// <param name="generator"><see cref="RandomNumberGenerator"/></param>
        /// <param name="min">The inclusive lower bound of the random number returned.</param>
        /// <param name="max">The inclusive upper bound of the random number returned. The range is [<paramref name="min"/>, <paramref name="max"/>]), i.e. "max" is inclusive.</param>
        /// <returns>A 32-bit signed integer that is greater than or equal to <paramref name="min"/> and less than or equal to <paramref name="max"/>; that is, the range of return values includes <paramref name="min"/> and <paramref name="max"/>.</returns>
        public static int Next(this RandomNumberGenerator generator, int min, int max)
        {
            var randomValue = new byte[4];

            generator.GetBytes(randomValue);

            return ((BitConverter.ToInt32(randomValue, 0) - min) % (max - min + 1) + (max - min + 1)) % (max - min + 1) + min;
        }
    }
}
