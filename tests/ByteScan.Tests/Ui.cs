using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ByteScan.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ByteScan.Tests
{
    /// <summary>
    /// Drives a shown LoadForm as a user would: clicks its buttons and answers each modal window
    /// that a click opens from a timer tick. Files go into a fresh folder.
    /// </summary>
    public class Ui : IDisposable
    {
        public readonly LoadForm form = new LoadForm();
        public readonly string dir = Path.Combine(Path.GetTempPath(), "ByteScan.Tests", Guid.NewGuid().ToString("N"));

        public Ui()
        {
            Directory.CreateDirectory(dir);
            // Where a dialog's folder is missing, Mono opens the folder it remembers from an earlier
            // run, or a Desktop that may not exist, and then refuses the typed path with a message
            // of its own. File 1... and File 2... start in these folders; the save and load
            // buttons' folders exist under MONO_IOMAP=all, which the test command sets.
            Settings.Default.lastPath1 = dir;
            Settings.Default.lastPath2 = dir;
            form.Show();
        }

        public T get<T>(string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        public string file(string name, byte[] content)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllBytes(path, content);
            return path;
        }

        /// <summary>
        /// Clicks the button. The n-th modal window that opens gets answers[n] typed into its
        /// file name box, where it has one, and is accepted. Returns what each message box said.
        /// </summary>
        public List<string> click(string button, params string[] answers)
        {
            List<Form> answered = new List<Form>();
            List<string> said = new List<string>();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form modal = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && !answered.Contains(f));
                if (modal == null) return;
                answered.Add(modal);
                FieldInfo message = modal.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                if (message != null) said.Add((string)message.GetValue(modal));
                ComboBox fileName = controls(modal).OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                if (fileName != null) fileName.Text = answers[answered.Count - 1];
                if (modal.AcceptButton != null) modal.AcceptButton.PerformClick();
                else modal.Close();
            };
            timer.Start();
            get<Button>(button).PerformClick();
            timer.Dispose();
            return said;
        }

        static IEnumerable<Control> controls(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(controls(c)));
        }

        public static byte[] random(int seed, int length)
        {
            byte[] bytes = new byte[length];
            new Random(seed).NextBytes(bytes);
            return bytes;
        }

        public void Dispose()
        {
            form.Dispose();
        }
    }
}
