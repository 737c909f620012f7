using System;
using System.IO;
using System.Windows.Forms;

namespace ByteScan
{
    /// <summary>
    /// Scans one pair of files: matches file 1's blocks against file 2's over several checks,
    /// walks both files byte by byte, and reports to the Scan and Log windows.
    /// </summary>
    public class CompareImages
    {
        public CompareImages(long streamDivision, string path1, string path2, long headerOffset1, long headerOffset2, long paddingTolerance, long blockMax, long blockMin, long partition, long tolerance, RichTextBox scanWin, LoadForm form, ProgressBar prog, string name1, string name2, RichTextBox logWin, long index)
        {
            using (FileStream f1 = new FileStream(path1, FileMode.Open, FileAccess.Read))
            using (FileStream f2 = new FileStream(path2, FileMode.Open, FileAccess.Read))
            {
                // File 1 past its header is divided into streamDivision blocks, each kept within
                // blockMin and blockMax.
                long blockSize = (f1.Length - headerOffset1) / streamDivision;

                if (blockSize < blockMin) blockSize = blockMin;
                if (blockSize > blockMax) blockSize = blockMax;

                form.output("Block Size        : " + blockSize + "\n");
                form.output("Number of Blocks  : " + streamDivision + "\n");
                form.output("Match Tolerance   : " + tolerance + "\n");
                form.output("Padding Tolerance : " + paddingTolerance + "\n");
                form.output("Number of Checks  : " + partition + "\n");
                form.output("Header 1 Offset   : " + headerOffset1 + "\n");
                form.output("Header 2 Offset   : " + headerOffset2 + "\n\n");
                form.output("----- Scan Results ----------------------------" + "\n\n");

                f1.Seek(headerOffset1, SeekOrigin.Begin);
                ImageBreakdown image1 = new ImageBreakdown(f1, paddingTolerance, blockSize);

                prog.Value = 0;
                prog.Maximum = (int)(image1.getBlockCount() * partition);

                long bestMatches = 0;
                long deadBlocks2 = 0;

                // Each check starts file 2 a further fraction of a block along, so that blocks
                // which straddle file 1's block boundaries can still line up.
                for (long k = 0; k < partition; k++)
                {
                    long offset = headerOffset2 + k * blockSize / partition;

                    f2.Seek(offset, SeekOrigin.Begin);
                    ImageBreakdown image2 = new ImageBreakdown(f2, paddingTolerance, blockSize);

                    for (long i = 0; i < image1.getBlockCount(); i++)
                    {
                        image1.compare(image2, i, tolerance, blockSize);
                        prog.Increment(1);
                    }
                    prog.Update();

                    form.output("Check " + (k + 1) + " Offset    : " + offset + "\n");
                    form.output("Check " + (k + 1) + " Matches   : " + image2.getTotalMatches() + " / " + image1.getBlockCount() + "\n\n");

                    if (image2.getTotalMatches() > bestMatches) bestMatches = image2.getTotalMatches();
                    if (k == 0) deadBlocks2 = image1.calculateDeadBlocks(image2);
                }

                // Byte-for-byte pass over both files from their header offsets; report() prints
                // the match runs on the console.
                f1.Seek(headerOffset1, SeekOrigin.Begin);
                f2.Seek(headerOffset2, SeekOrigin.Begin);
                Byte4ByteCompare byte4Byte = new Byte4ByteCompare(f1, f2, new PaddingValues(new long[] { 0x00, 0xFF }));

                int byteI = byte4Byte.getByteI();
                int byteJ = byte4Byte.getByteJ();

                while (byteI != -1 && byteJ != -1)
                {
                    if (byteI == byteJ) byte4Byte.setMatch(byteI, byteJ);
                    else byte4Byte.setMismatch();

                    byte4Byte.scrubStream(false, byteI);

                    byteI = byte4Byte.getByteI();
                    byteJ = byte4Byte.getByteJ();
                }

                byte4Byte.report();

                double matchPercent = Math.Round((double)bestMatches / image1.getBlockCount() * 100);

                form.output("Dead Blocks 1     : " + image1.calculateDeadBlocks(image1) + "\n");
                form.output("Dead Blocks 2     : " + deadBlocks2 + "\n");
                form.output("Best Match        : " + matchPercent + " %" + "\n");

                logWin.AppendText("Scan No. " + index + " : " + name1 + " ~ " + name2 + " : " + matchPercent + " %" + "\n");
            }
        }
    }
}
