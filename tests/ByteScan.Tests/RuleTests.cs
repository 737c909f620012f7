/*
 * Checks two building blocks on their own: DTHasher's MD5 digests of small files, and the counts
 * and flags BlockBreakdown reports for fixed-size blocks read from a stream.
 */
using System.IO;
using Xunit;

namespace ByteScan.Tests
{
    public class RuleTests
    {
        [Fact]
        public void hasherTellsEqualFilesFromDifferentOnes()
        {
            using (Ui ui = new Ui())
            {
                string abc = ui.file("abc", new byte[] { 0x61, 0x62, 0x63 });
                string same = ui.file("same", new byte[] { 0x61, 0x62, 0x63 });
                string other = ui.file("other", new byte[] { 0x61, 0x62, 0x64 });

                // The digest is upper-cased before comparing, so the hasher's letter case does not
                // matter.
                Assert.Equal("900150983CD24FB0D6963F7D28E17F72", DTHasher.GetMD5Hash(abc).ToUpper());
                Assert.Equal(DTHasher.GetMD5Hash(abc), DTHasher.GetMD5Hash(same));
                Assert.NotEqual(DTHasher.GetMD5Hash(abc), DTHasher.GetMD5Hash(other));
            }
        }

        [Fact]
        public void blockIsIncompleteAtTheStreamsEndAndPaddingPastTheTolerance()
        {
            using (Ui ui = new Ui())
            {
                // 9 of 10 bytes zero is 90%, past 80%; 8 of 10 is not; the last 5 bytes run out.
                string path = ui.file("blocks", new byte[] { 0, 0, 0, 0, 0, 0, 0, 0, 0, 7, 0, 0, 0, 0, 0, 0, 0, 0, 7, 7, 1, 2, 3, 4, 5 });

                using (FileStream stream = File.OpenRead(path))
                {
                    // All three read from the same open stream, and the test relies on each taking
                    // the next 10 bytes, so construction order decides which block each gets; 20
                    // is the padding tolerance.
                    BlockBreakdown padded = new BlockBreakdown(stream, 10, 20);
                    BlockBreakdown atLimit = new BlockBreakdown(stream, 10, 20);
                    BlockBreakdown last = new BlockBreakdown(stream, 10, 20);

                    // Byte 0 occurs nine times in the first block, because its tenth byte is 7.
                    Assert.Equal(9, padded.getByteOccurrences(0));
                    Assert.True(padded.getBlockPadding());
                    Assert.False(padded.getBlockIncomplete());
                    Assert.False(atLimit.getBlockPadding());
                    Assert.False(atLimit.getBlockIncomplete());
                    // Only five bytes remain for the third block.
                    Assert.True(last.getBlockIncomplete());
                }
            }
        }
    }
}
