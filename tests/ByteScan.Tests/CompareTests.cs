/*
 * Drives the comparison end to end, both through the form's buttons and by building CompareImages
 * directly, then reads results back from the scan window, the log window, standard output and
 * saved files. Helpers write test files into the Ui's folder, pick them with the file buttons and
 * press compare. Each fact runs inside its own Ui, which the using block disposes. Percentages are
 * pulled from the log by regular expressions keyed to the "Scan No. n : name1 ~ name2 : p %" line,
 * while block counts and offsets are matched as exact text in the scan report.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ByteScan.Properties;
using Xunit;

namespace ByteScan.Tests
{
    public class CompareTests
    {
        /// <summary>
        /// Builds a new array holding a followed by b, so test files can be assembled from random
        /// runs and zero padding.
        /// </summary>
        static byte[] join(byte[] a, byte[] b)
        {
            byte[] result = new byte[a.Length + b.Length];
            a.CopyTo(result, 0);
            b.CopyTo(result, a.Length);
            return result;
        }

        /// <summary>
        /// Scans one pair with the default settings, as compare_btn_Click does, and returns the
        /// pair's match percentage from the log.
        /// </summary>
        static int scan(Ui ui, byte[] content1, byte[] content2, long headerOffset2)
        {
            string a = ui.file("a.bin", content1);
            string b = ui.file("b.bin", content2);
            // The numbers are the default values of the form's fields, so between calls only file
            // 2's header offset changes; the log is read right after construction.
            new CompareImages(100, a, b, 0, headerOffset2, 20, 200, 128, 3, 10, ui.get<RichTextBox>("scanWin"), ui.form, ui.get<ProgressBar>("prog"), "a.bin", "b.bin", ui.get<RichTextBox>("logWin"), 1);
            // Groups[1] is the percentage; if the line is absent the empty group makes int.Parse
            // throw and the test fails.
            return int.Parse(Regex.Match(ui.get<RichTextBox>("logWin").Text, @"Scan No\. 1 : a\.bin ~ b\.bin : (\d+) %").Groups[1].Value);
        }

        /// <summary>
        /// Picks both files through the file buttons and presses compare; callers compare what the
        /// compare click yields against message texts.
        /// </summary>
        static string[] chooseAndCompare(Ui ui, byte[] content1, byte[] content2)
        {
            ui.click("file1_btn", ui.file("one.bin", content1));
            ui.click("file2_btn", ui.file("two.bin", content2));
            return ui.click("compare_btn").ToArray();
        }

        [Fact]
        public void compareReportsAHighMatchForFilesThatShareContent()
        {
            using (Ui ui = new Ui())
            {
                byte[] original = Ui.random(1, 20000);
                byte[] edited = (byte[])original.Clone();
                // Overwrites bytes 3000 to 4999, exactly blocks 15 to 24 of a hundred 200-byte
                // blocks, so about 90% should still match, with 85 to 95 leaving slack.
                Array.Copy(Ui.random(2, 2000), 0, edited, 3000, 2000);

                Assert.Equal(new[] { "Scan complete." }, chooseAndCompare(ui, original, edited));

                Match line = Regex.Match(ui.get<RichTextBox>("logWin").Text, @"Scan No\. (\d+) : one\.bin ~ two\.bin : (\d+) %");
                // One file pair means exactly one scan line.
                Assert.Single(Regex.Matches(ui.get<RichTextBox>("logWin").Text, "Scan No"));
                Assert.InRange(int.Parse(line.Groups[2].Value), 85, 95);
                // 20000 bytes over 100 divisions gives 200-byte blocks, inside the 128 to 200
                // range.
                Assert.Contains("Block Size        : 200", ui.get<RichTextBox>("scanWin").Text);
                Assert.True(ui.get<Button>("saveScan_btn").Enabled);
                Assert.True(ui.get<Button>("saveLog_btn").Enabled);
                Assert.True(ui.get<Button>("clear_btn").Enabled);
            }
        }

        [Fact]
        public void longPaddingRunsEndTheByteMatchRun()
        {
            using (Ui ui = new Ui())
            {
                // 300 random bytes, 3000 zeros, then 300 more random bytes: 3600 in all.
                byte[] content1 = join(join(Ui.random(1, 300), new byte[3000]), Ui.random(2, 300));
                byte[] content2 = (byte[])content1.Clone();
                // Flipping the low bit of the last byte keeps the files from being identical,
                // which the MD5 check would refuse, and leaves 3599 matching bytes.
                content2[content2.Length - 1] ^= 1;
                StringWriter console = new StringWriter();
                TextWriter standard = Console.Out;
                // The longest run is printed to standard output, so output is captured here and
                // restored in finally, even if the compare throws.
                Console.SetOut(console);
                try
                {
                    chooseAndCompare(ui, content1, content2);
                }
                finally
                {
                    Console.SetOut(standard);
                }

                // Without the padding rule the run would span all 3,599 matching bytes.
                Match run = Regex.Match(console.ToString(), @"longest Run  : (\d+)\s*$", RegexOptions.Multiline);
                // A run of about one 300-byte random section, plus slack, passes; a run reaching
                // through the zeros fails.
                Assert.InRange(int.Parse(run.Groups[1].Value), 300, 330);
            }
        }

        [Fact]
        public void unrelatedFilesMatchLow()
        {
            using (Ui ui = new Ui())
            {
                // Two independent random files should share no block, so the match is exactly 0.
                Assert.Equal(0, scan(ui, Ui.random(1, 20000), Ui.random(2, 20000), 0));
            }
        }

        [Fact]
        public void paddingBlocksCountAsDead()
        {
            using (Ui ui = new Ui())
            {
                // File 1 opens with 10000 zero bytes, which at 200 bytes a block is 50 padding
                // blocks; file 2 is all random, so it has none.
                scan(ui, join(new byte[10000], Ui.random(1, 10000)), Ui.random(2, 20000), 0);

                Assert.Contains("Dead Blocks 1     : 50\n", ui.get<RichTextBox>("scanWin").Text);
                Assert.Contains("Dead Blocks 2     : 0\n", ui.get<RichTextBox>("scanWin").Text);
            }
        }

        [Fact]
        public void headerAndCheckOffsetsRealignFile2()
        {
            byte[] original = Ui.random(1, 20000);

            using (Ui ui = new Ui())
            {
                // File 2 is file 1 behind a 100-byte random prefix; with no header offset the
                // default checks never line the copies up, so the match is 0.
                Assert.Equal(0, scan(ui, original, join(Ui.random(2, 100), original), 0));
            }
            using (Ui ui = new Ui())
            {
                // A header offset of 100 skips file 2's prefix and realigns the copies, giving
                // 100%.
                Assert.Equal(100, scan(ui, original, join(Ui.random(2, 100), original), 100));
            }
            using (Ui ui = new Ui())
            {
                // The second of three checks starts file 2 a third of a 200-byte block along.
                Assert.Equal(100, scan(ui, original, join(Ui.random(2, 66), original), 0));
                // Integer division gives 200 / 3 = 66, so a 66-byte prefix is absorbed by that
                // check.
                Assert.Contains("Check 2 Offset    : 66\n", ui.get<RichTextBox>("scanWin").Text);
            }
        }

        [Fact]
        public void saveScanAndSaveLogWriteTheWindows()
        {
            using (Ui ui = new Ui())
            {
                // Changing divisions to 50 makes the profile a new one, and the saved footer must
                // report both facts.
                ui.get<NumericUpDown>("streamDivision_txt").Value = 50;
                chooseAndCompare(ui, Ui.random(1, 20000), Ui.random(2, 20000));
                string scanFile = Path.Combine(ui.dir, "scan.txt");
                string logFile = Path.Combine(ui.dir, "log.txt");

                ui.click("saveScan_btn", scanFile);
                ui.click("saveLog_btn", logFile);

                string[] window = ui.get<RichTextBox>("scanWin").Lines;
                // The saved scan file starts with the window's lines and then adds a footer, so
                // only the leading lines are compared.
                Assert.Equal(window, File.ReadAllLines(scanFile).Take(window.Length));
                Assert.Equal(ui.get<RichTextBox>("logWin").Lines, File.ReadAllLines(logFile));
                string saved = File.ReadAllText(scanFile);
                // The footer begins at the "User Settings" heading; if the heading were absent,
                // IndexOf would return -1 and Substring would throw.
                string footer = saved.Substring(saved.IndexOf("User Settings"));
                Assert.Contains("Profile           : <New Profile>", footer);
                Assert.Contains("Number of Blocks  : 50", footer);
                Assert.EndsWith("EOF" + Environment.NewLine, footer);
            }
        }

        [Fact]
        public void savingToAFolderThatIsNotThereSaysSoAndKeepsTheScan()
        {
            using (Ui ui = new Ui())
            {
                chooseAndCompare(ui, Ui.random(1, 20000), Ui.random(2, 20000));
                string scan = ui.get<RichTextBox>("scanWin").Text;
                // A subfolder that is never created, so writing into it fails.
                string missing = Path.Combine(ui.dir, "missing");

                Assert.Equal(new[] { "Scan file not written. Please check Read / Write privileges." }, ui.click("saveScan_btn", Path.Combine(missing, "scan.txt")));
                Assert.Equal(new[] { "Log file not written. Please check Read / Write privileges." }, ui.click("saveLog_btn", Path.Combine(missing, "log.txt")));
                // Failed saves leave the scan window's text as it was.
                Assert.Equal(scan, ui.get<RichTextBox>("scanWin").Text);
            }
        }

        [Fact]
        public void theSameFileTwiceIsRefusedAndTheFormCleared()
        {
            using (Ui ui = new Ui())
            {
                byte[] content = Ui.random(1, 20000);

                // Identical content gives equal MD5 hashes, which compare refuses before scanning.
                Assert.Equal(new[] { "These files share the same MD5 Hash. Please select two distinct files." }, chooseAndCompare(ui, content, content));
                Assert.Equal("", ui.get<RichTextBox>("scanWin").Text);
                Assert.Equal("", ui.get<RichTextBox>("logWin").Text);
                // Compare stays enabled after the refusal.
                Assert.True(ui.get<Button>("compare_btn").Enabled);
            }
        }

        [Fact]
        public void folderModeScansEveryPairOfFiles()
        {
            using (Ui ui = new Ui())
            {
                // Three files make three pairs: f1~f2, f1~f3 and f2~f3.
                for (int i = 1; i <= 3; i++) ui.file("f" + i + ".bin", Ui.random(i, 5000));
                // The folder dialog opens on the folder chosen last time, as at a later start.
                Settings.Default.lastFolder1 = ui.dir;

                ui.get<RadioButton>("radioFolder").Checked = true;
                ui.click("folder_btn");
                Assert.Equal(ui.dir, ui.get<TextBox>("textFolder").Text);
                // The chosen folder alone satisfies readyToGo, with no single files picked.
                Assert.True(ui.form.readyToGo());

                Assert.Equal(new[] { "Scan complete." }, ui.click("compare_btn"));
                // Three pairs give three log lines; the single-digit patterns fit f1 to f3 and
                // scan numbers 1 to 3.
                Assert.Equal(3, Regex.Matches(ui.get<RichTextBox>("logWin").Text, @"Scan No\. \d : f\d\.bin ~ f\d\.bin : \d+ %").Count);
                Assert.Contains("Scan No. 3", ui.get<RichTextBox>("scanWin").Text);
            }
        }
    }
}
