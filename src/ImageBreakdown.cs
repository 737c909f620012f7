/*
 * Splits a file into fixed-size blocks and matches blocks of one image against another by
 * comparing how often each byte value occurs in them. compare takes one block of this image and
 * marks the first unmatched, complete block of the other image that falls within tolerance, so
 * each block of the other image is matched at most once and the order of calls decides which pairs
 * form.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace ByteScan
{
    public class ImageBreakdown
    {

        BlockBreakdown [] blockBreakdown;

        long blocks;
        bool blocksCompared;
        long matchesFound;

        public ImageBreakdown(FileStream fileStream, long paddingTolerance, long blockSize)
        {            
            // Integer division drops any tail shorter than blockSize: a 10500-byte file with
            // 1000-byte blocks gives 10 blocks.
            blocks = fileStream.Length / blockSize;

            blockBreakdown = new BlockBreakdown[blocks];
                                            
            for (int i = 0; i < blocks; i++)
            {
                blockBreakdown[i] = new BlockBreakdown(fileStream, blockSize, paddingTolerance);               
            }

        }
              
        public void matchFound()
        {
            matchesFound++;
        }
                
        public void compare(ImageBreakdown otherImage, long thisIndex, long tolerance, long blockSize)
        {


            BlockBreakdown currentBlock = blockBreakdown[thisIndex];

            if (currentBlock.getBlockIncomplete()) return;

            for (long j = 0; j < otherImage.getBlockCount(); j++)
            {
                
                BlockBreakdown otherBlock = otherImage.fetchBlock(j);

                if ((otherImage.isBlockMatched(j) == false) && (otherBlock.getBlockIncomplete() == false) && (compareByte4byte(currentBlock, otherBlock, tolerance, blockSize) == true))                     { 
                    otherImage.setBlockMatched(j);
                    return;
                }
            }
         }

        /// <summary>
        /// Counts padding blocks in the image passed in, not in this one.
        /// </summary>
        public long calculateDeadBlocks(ImageBreakdown ib)
        {
            long deadBlocks = 0;
                        
            for(long i=0; i<ib.getBlockCount(); i++)
            {
                if(ib.fetchBlock(i).getBlockPadding() == true)
                    deadBlocks++;
            }

            return deadBlocks;
        }

        BlockBreakdown fetchBlock(long x)
        {
            return blockBreakdown[x];
        }

        bool compareByte4byte(BlockBreakdown thisBlock, BlockBreakdown otherBlock, long tolerance, long blockSize)
        {
            long sumDifference1 = 0;

            long char1;
            long char2;

            double percentDifference = 0;

            for (long i = 0; i < 256; i++)
            {
                char1 = thisBlock.getByteOccurrences(i);
                char2 = otherBlock.getByteOccurrences(i);

                if (char1 != char2)
                {
                    sumDifference1 = sumDifference1 + (Math.Abs(char1 - char2));
                }

            }
            
            // The sum counts each differing byte on both sides: if 10 bytes of 0x00 in one
            // 1000-byte block are 0xFF in the other, the sum is 20 and the difference 2 %, which
            // passes a tolerance of 5.
            percentDifference = ((double)sumDifference1 / blockSize) * 100;
            
            if (percentDifference > tolerance) return false;            

            return true;

        }


        public long getBlockCount()
        {
            return blocks;
        }

        public bool allBlocksCompared()
        {
            return blocksCompared;
        }

        public bool isBlockMatched(long i)
        {
            return blockBreakdown[i].isBlockMatched();
        }

        /// <summary>
        /// The count goes up on the image that owns the block, which in compare is the other image.
        /// </summary>
        public void setBlockMatched(long i)
        {
         
            blockBreakdown[i].setBlockMatched();
            matchesFound++;
           
        }

        public long getTotalMatches()
        {
            return matchesFound;
        }

    }
}
