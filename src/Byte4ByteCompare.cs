/*
 * Compares two file streams byte by byte, looking for long stretches where they agree. Each step
 * is split across calls that share the fields below: getByteI and getByteJ read one byte from each
 * stream, setMatch or setMismatch records the outcome, and scrubStream updates run statistics.
 * Runs made of one padding byte repeated too often are cut, so filler does not count as agreement.
 * In a detailed scan, if matching stays unsteady for a whole trial window, both streams are
 * rewound and the second is shifted one byte further ahead to try a new alignment.
 */
using System;
using System.IO;

namespace ByteScan
{
    public class Byte4ByteCompare
    {
        /// <summary>
        /// consistency rises by one per match up to consistencyDefiner, a hundredth of the first
        /// file's length, falls by one per mismatch, and restarts from consistencyReset at each new
        /// alignment.
        /// </summary>
        long consistencyReset;
        long consistency;
        long consistencyDefiner;

        uint match;
        uint currentMatchRun;
        uint longestMatchRun;

        long trialBytes;
        long trialReset;

        /// <summary>
        /// paddingRun counts repeats in a row of the same padding byte; once paddingLimit is
        /// reached, each further such match zeroes the current run instead of extending it.
        /// </summary>
        int paddingRun;
        long paddingLimit = 15;
        long lastPadded = 3;

        long goodMatch;
        long goodMatchDecider;
        long goodMatchMultiple = 1;

        long currentPos;
        long currentPosI;

        FileStream f1;
        FileStream f2;

        bool scanComplete;

        PaddingValues paddingValues;

        public Byte4ByteCompare(FileStream f1, FileStream f2, PaddingValues paddingValues)
        {
            
            consistencyDefiner = f1.Length / 100;
            goodMatchDecider = f1.Length / 100;

            this.f1 = f1;
            this.f2 = f2;
            this.paddingValues = paddingValues;

            // Progress prints each time the second stream passes the next multiple of currentPos;
            // for a 10000-byte first file that is at 100, 200, 300 and so on.
            currentPos = f1.Length / 100;
            currentPosI = 1;

            trialReset = f1.Length / 10;
            trialBytes = trialReset;

            consistencyReset = 0;
            consistency = consistencyReset;
        }

        

        public bool allBytesScanned()
        {
            return scanComplete;
        }

        public void setMatch(int i, int j)
        {
          
            if (paddingValues.checkIfPadding(i) && i == lastPadded)
            {
                paddingRun++;
                if (paddingRun >= paddingLimit)
                {
                    currentMatchRun = 0;
                    return;
                }
            }
            else
            {
                paddingRun = 0;
            }
            lastPadded = i;

            currentMatchRun++;

            if (consistency < consistencyDefiner)
            {
                consistency++;
            }
            else
            {
                trialBytes = trialReset;
            }             
        }

        public void setMismatch()
        {
            if (consistency > 0)
            {
                consistency--;
            }
            
            currentMatchRun = 0;

            goodMatchMultiple = 1;

        }

        public void scrubStream(bool detailedScan, int i)
        {

            if (currentMatchRun > longestMatchRun)
            {
                longestMatchRun = currentMatchRun;
            }


            // A single run is counted again at each further multiple of the threshold: with a
            // threshold of 100 it counts at 100, 200 and so on, until a mismatch resets the
            // multiple to 1. Under 100 bytes the threshold is zero, so each call counts.
            if (currentMatchRun >= (goodMatchDecider * goodMatchMultiple))
            {
                goodMatch++;
                goodMatchMultiple++;
            }

            if (detailedScan == true)
            {
                // trialBytes reaches zero only when trialReset steps pass without consistency
                // hitting its cap. f2 goes back one byte less than f1: with trialReset 1000, f1
                // rewinds 1000 and f2 999, so the byte pairing moves by one.
                if (trialBytes <= 0)
                {
                    consistency = consistencyReset;

                    f1.Seek(-trialReset, SeekOrigin.Current);
                    f2.Seek((-trialReset+1), SeekOrigin.Current);

                    trialBytes = trialReset;
                    newMarker(i);
                }

                if (trialBytes > 0)
                {
                    trialBytes--;
                }
            }
        }



        private void newMarker(int i)
        {
            if (f2.Position >= (currentPos * currentPosI))
            {
                Console.Write((Math.Round(((double)f2.Position / f2.Length) * 100)) + " % > ");

                Console.WriteLine("longest Run  : " + (Math.Round((double)longestMatchRun / f1.Length * 100)) + " %");
                currentPosI++;
            }

            // -1 is what ReadByte returns at end of stream, so scanComplete is set only at a
            // rewind that receives it.
            if (i == -1)
                scanComplete = true;


        }

        ///////////////////////
        public int getByteI()
        {                    
            return f1.ReadByte();                        
        }

        public int getByteJ()
        {           
            return f2.ReadByte();            
        }

        public void intRep()
        {
            Console.WriteLine("----------------------------------------------");

            Console.WriteLine("> z80 | i origin {0:X}", f1.Seek(0, SeekOrigin.Current));
            int valueI = f1.ReadByte();
            Console.WriteLine("i value                                      {0:X}", valueI);
            // Peeks the next byte and steps back so the read position is unchanged; at end of
            // stream nothing was consumed, so there is no step back.
            if (valueI != -1) f1.Seek(-1, SeekOrigin.Current);
            Console.WriteLine("");
            Console.WriteLine("> tzx | j origin {0:X}", f2.Seek(0, SeekOrigin.Current));
            int valueJ = f2.ReadByte();
            Console.WriteLine("j value                                      {0:X}", valueJ);
            if (valueJ != -1) f2.Seek(-1, SeekOrigin.Current);
            Console.WriteLine("");
           
            Console.WriteLine("trial: " + trialBytes);

            Console.WriteLine("cons : " + consistency);

            Console.ReadKey();
            Console.WriteLine("");
            Console.WriteLine("");
        }

        public void report()
        {
            Console.WriteLine("");
            Console.WriteLine("Matches      : " + goodMatch +" %");
            Console.WriteLine("longest Run  : " + (Math.Round((double)longestMatchRun / f1.Length * 100)) + " %");
            Console.WriteLine("longest Run  : " + longestMatchRun);

        }

    }
}
