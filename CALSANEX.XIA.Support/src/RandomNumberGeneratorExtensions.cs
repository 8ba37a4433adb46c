using System;
using System.Security.Cryptography;

namespace CALSANEX.XIA.Support
{
    public static class RandomNumberGeneratorExtensions
    {
        /// <summary>
        /// Returns a value from min to max, both included: with min 1 and max 6 the range is 6. The
        /// double modulo keeps negative raw values inside the range.
        /// </summary>
        public static Int32 Next(this RandomNumberGenerator generator, Int32 min, Int32 max)
        {
            Byte[] buffer = new Byte[4];
            // Every byte value is allowed, so each raw value can occur.
            generator.GetBytes(buffer);

            Int32 range = max - min + 1;
            return ((BitConverter.ToInt32(buffer, 0) - min) % range + range) % range + min;
        }
    }
}
