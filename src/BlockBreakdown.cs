using System.IO;

namespace ByteScan
{
    /// <summary>
    /// One block of a stream: how often each byte value occurs in it, and whether it is
    /// incomplete, padding or already matched.
    /// </summary>
    public class BlockBreakdown
    {
        long[] byteOccurrences = new long[256];

        bool blockIncomplete;
        bool blockPadding;
        bool blockMatched;

        /// <summary>
        /// Reads the next blockSize bytes from the stream's current position. A block is padding
        /// when a single byte value fills more than (100 - paddingTolerance) percent of it, so
        /// with a tolerance of 20, more than 80%.
        /// </summary>
        public BlockBreakdown(FileStream fileStream, long blockSize, long paddingTolerance)
        {
            for (long i = 0; i < blockSize; i++)
            {
                int value = fileStream.ReadByte();

                // The stream ended before the block was full.
                if (value == -1)
                {
                    blockIncomplete = true;
                    break;
                }

                byteOccurrences[value]++;
            }

            for (long i = 0; i < 256; i++)
            {
                if (byteOccurrences[i] * 100 > blockSize * (100 - paddingTolerance))
                {
                    blockPadding = true;
                }
            }
        }

        public long getByteOccurrences(long value)
        {
            return byteOccurrences[value];
        }

        public bool getBlockIncomplete()
        {
            return blockIncomplete;
        }

        public bool getBlockPadding()
        {
            return blockPadding;
        }

        public bool isBlockMatched()
        {
            return blockMatched;
        }

        public void setBlockMatched()
        {
            blockMatched = true;
        }
    }
}
