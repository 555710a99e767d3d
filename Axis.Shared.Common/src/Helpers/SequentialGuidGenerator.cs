/*
 * Builds GUIDs from ten random bytes and six bytes of a millisecond timestamp so that successive
 * values sort by creation time. The guidType argument picks whether the timestamp leads or trails
 * the random bytes. It also picks whether the leading bytes are swapped to suit Guid's
 * little-endian fields. Values made within the same millisecond share a timestamp and order only
 * by their random bytes.
 */
using System;
using System.Security.Cryptography;
using Axis.Shared.Common.Enums;

namespace Axis.Shared.Common.Helpers
{
    public static class SequentialGuidGenerator
    {
        private static readonly RNGCryptoServiceProvider Rng = new RNGCryptoServiceProvider();

        public static Guid NewSequentialGuid(SequentialGuidType guidType)
        {
            // We start with 10 bytes of cryptographically strong random data.
            var randomBytes = new byte[10];
            Rng.GetBytes(randomBytes);

            // Now we have the random basis for our GUID.  Next, we need to
            // create the six-byte block which will be appended to it.

            // We start with the number of milliseconds that have elapsed since
            // DateTime.MinValue. This will form the timestamp portion of the
            // sequential GUID.  Since we're looking for something that compares
            // like a timestamp, this is the first thing we put in the block.

            var timestamp = BitConverter.GetBytes(DateTime.UtcNow.Ticks / 10000);

            // SQL Server is little-endian, so we need to account for
            // this when generating sequential GUIDs, otherwise the values will
            // be unusable as sequential keys.
            if (BitConverter.IsLittleEndian)
                Array.Reverse(timestamp);

            // To finish up, we concat the bytes of the timestamp, with the random
            // bytes we got earlier.
            var guidBytes = new byte[16];

            switch (guidType)
            {
                case SequentialGuidType.SequentialAsString:
                case SequentialGuidType.SequentialAsBinary:
                    // Offset 2 skips the two high-order bytes of the big-endian millisecond count
                    // and keeps its low 48 bits, which grow with time. Placing them first makes a
                    // byte-by-byte comparison sort by time.
                    Buffer.BlockCopy(timestamp, 2, guidBytes, 0, 6);
                    Buffer.BlockCopy(randomBytes, 0, guidBytes, 6, 10);

                    // If formatting as a string, we have to compensate for the fact
                    // that .NET regards the Data1 and Data2 block as an Int32 and an Int16,
                    // respectively.  That means that it switches the order on little-endian
                    // systems.  So again, we have to reverse.
                    if (guidType == SequentialGuidType.SequentialAsString && BitConverter.IsLittleEndian)
                    {
                        // Only the string form is swapped, and the binary form keeps raw order for
                        // byte comparison.
                        Array.Reverse(guidBytes, 0, 4);
                        Array.Reverse(guidBytes, 4, 2);
                    }
                    break;

                case SequentialGuidType.SequentialAtEnd:
                    // The timestamp fills the last six bytes, which are the group SQL Server's
                    // uniqueidentifier ordering compares first.
                    Buffer.BlockCopy(randomBytes, 0, guidBytes, 0, 10);
                    Buffer.BlockCopy(timestamp, 2, guidBytes, 10, 6);
                    break;
            }

            return new Guid(guidBytes);
        }
    }
}
