/*
 * Checks the form's settings panel: its starting values, how an edit switches the profile label,
 * saving and loading a profile file, and when compare becomes enabled. The field names and the
 * defaults array are index-aligned. As a result, values and set read and write the eight
 * NumericUpDown controls in the same order in which every expected array lists them.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ByteScan.Tests
{
    public class LoadFormTests
    {
        /// <summary>
        /// This order fixes the order of every decimal array in this class.
        /// </summary>
        static readonly string[] fields = { "streamDivision_txt", "blockMin_txt", "blockMax_txt", "tolerance_txt", "paddingTolerance_txt", "partition_txt", "headerOffset1_txt", "headerOffset2_txt" };

        static decimal[] values(Ui ui)
        {
            decimal[] result = new decimal[fields.Length];
            for (int i = 0; i < fields.Length; i++) result[i] = ui.get<NumericUpDown>(fields[i]).Value;
            return result;
        }

        static void set(Ui ui, decimal[] settings)
        {
            // settings needs at least fields.Length entries, or indexing throws.
            for (int i = 0; i < fields.Length; i++) ui.get<NumericUpDown>(fields[i]).Value = settings[i];
        }

        /// <summary>
        /// Defaults by field: 100 divisions, block size 128 to 200, tolerance 10, padding tolerance
        /// 20, partition 3, and both header offsets 0.
        /// </summary>
        static readonly decimal[] defaults = { 100, 128, 200, 10, 20, 3, 0, 0 };

        [Fact]
        public void windowBuildsWithDefaults()
        {
            using (Ui ui = new Ui())
            {
                Assert.Equal("Byte Compare v0.1b", ui.form.Text);
                Assert.Equal(defaults, values(ui));
                Assert.Equal("<Def. Profile>", ui.get<TextBox>("profile_txt").Text);
                // No files are chosen yet, so compare starts disabled.
                Assert.False(ui.get<Button>("compare_btn").Enabled);
            }
        }

        [Fact]
        public void changingAFieldMarksANewProfileAndDefaultPutsItBack()
        {
            using (Ui ui = new Ui())
            {
                // Any field change marks the settings as a new, unsaved profile.
                ui.get<NumericUpDown>("tolerance_txt").Value = 25;
                Assert.Equal("<New Profile>", ui.get<TextBox>("profile_txt").Text);

                ui.click("default_btn");
                Assert.Equal(defaults, values(ui));
                Assert.Equal("<Def. Profile>", ui.get<TextBox>("profile_txt").Text);
            }
        }

        [Fact]
        public void saveWritesAProfileThatLoadReadsBack()
        {
            using (Ui ui = new Ui())
            {
                // Every value differs from its default, so a round trip that only restored
                // defaults could not pass.
                decimal[] settings = { 50, 150, 300, 5, 30, 4, 16, 32 };
                string path = Path.Combine(ui.dir, "mine.xml");
                set(ui, settings);

                Assert.Equal(new[] { "XML file saved." }, ui.click("save_btn", path));
                ui.click("default_btn");
                // A successful load shows no message, so the click yields nothing; the profile box
                // then ends with the loaded file's name.
                Assert.Empty(ui.click("load_btn", path));

                Assert.Equal(settings, values(ui));
                Assert.EndsWith("mine.xml", ui.get<TextBox>("profile_txt").Text);
            }
        }

        [Fact]
        public void saveToAFolderThatIsNotThereSaysSo()
        {
            using (Ui ui = new Ui())
            {
                string path = Path.Combine(ui.dir, "missing", "mine.xml");

                Assert.Equal(new[] { "XML file not written. Please check Read / Write privileges." }, ui.click("save_btn", path));
                // A failed save leaves the profile name unchanged.
                Assert.Equal("<Def. Profile>", ui.get<TextBox>("profile_txt").Text);
            }
        }

        [Fact]
        public void loadRefusesAFileThatIsNotXml()
        {
            using (Ui ui = new Ui())
            {
                // Plain text saved under an .xml name, so the extension alone does not make the
                // file loadable.
                string path = ui.file("broken.xml", System.Text.Encoding.ASCII.GetBytes("not a profile"));

                Assert.Equal(new[] { "XML format could not be loaded." }, ui.click("load_btn", path));
                Assert.Equal("<Def. Profile>", ui.get<TextBox>("profile_txt").Text);
            }
        }

        [Fact]
        public void choosingBothFilesEnablesCompare()
        {
            using (Ui ui = new Ui())
            {
                string a = ui.file("a.bin", Ui.random(1, 1000));
                string b = ui.file("b.bin", Ui.random(2, 1000));

                ui.click("file1_btn", a);
                // One chosen file is not enough to run a compare.
                Assert.False(ui.form.readyToGo());
                ui.click("file2_btn", b);

                Assert.Equal(a, ui.get<TextBox>("textBox1").Text);
                Assert.Equal(b, ui.get<TextBox>("textBox2").Text);
                Assert.True(ui.get<Button>("compare_btn").Enabled);
                Assert.True(ui.form.readyToGo());
            }
        }
    }
}
