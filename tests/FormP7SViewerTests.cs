/*
 * Runs FormP7SViewer on signed sample files and on files written to a per-test temporary folder,
 * then reads its private controls by reflection to check what it shows. Where modal windows are
 * expected, a Modals helper answers them and its captions record which ones appeared. Tests that
 * change the PATH variable or the configuration file restore them in finally blocks.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography.Pkcs;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace P7SViewer.Tests
{
    /// <summary>
    /// Drives FormP7SViewer as Program starts it (with or without a file) and as a user clicks it.
    /// </summary>
    public class FormP7SViewerTests : IDisposable
    {
        private const string Content = "hello p7s\n";
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own empty folder,
        /// which Dispose deletes with its contents.
        /// </summary>
        private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        private static string Data(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", name);
        }

        private string Write(string name, byte[] bytes)
        {
            string file = Path.Combine(dir, name);
            File.WriteAllBytes(file, bytes);
            return file;
        }

        private static T Field<T>(FormP7SViewer form, string name)
        {
            // GetField returns null for a name the form lacks, so renaming one of these private
            // fields makes the tests fail with a NullReferenceException.
            return (T)typeof(FormP7SViewer).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static string[] Signers(FormP7SViewer form)
        {
            return Field<ComboBox>(form, "comboBoxSigners").Items.Cast<object>().Select(item => item.ToString()).ToArray();
        }

        private static ListView Rows(FormP7SViewer form)
        {
            return Field<ListView>(form, "listViewSignedFileProperties");
        }

        private static string Row(FormP7SViewer form, int index)
        {
            return Rows(form).Items[index].SubItems[1].Text;
        }

        private static string Details(FormP7SViewer form)
        {
            return Field<TextBox>(form, "textBoxCryptoErrors").Text;
        }

        private static bool UnsignedFileEnabled(FormP7SViewer form)
        {
            return Field<Button>(form, "buttonOpenUnsignedFile").Enabled && Field<Button>(form, "buttonSaveUnsignedFile").Enabled;
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ShowsDerAndBase64SignedFile(bool base64)
        {
            string file = Data("hello.txt.p7s");
            // The Base64 variant rewrites the same signature as ASCII text wrapped at 76
            // characters per line, and must show identical results.
            if (base64)
                file = Write("hello.txt.p7s", Encoding.ASCII.GetBytes(Convert.ToBase64String(File.ReadAllBytes(file), Base64FormattingOptions.InsertLineBreaks)));
            // A Modals with no answers closes any modal at once, and the empty Captions check
            // below proves none opened.
            using (Modals modals = new Modals())
            using (FormP7SViewer form = new FormP7SViewer(file))
            {
                Assert.Equal(new[] { "Test Signer 1" }, Signers(form));
                // Of the eight rows, index 0 holds the subject, 3 the algorithm, 4 the document
                // name and 7 the integrity result.
                Assert.Equal(8, Rows(form).Items.Count);
                Assert.Equal("Test Signer 1", Row(form, 0));
                Assert.Equal("RSA 1024", Row(form, 3));
                Assert.Equal("hello.txt", Row(form, 4));
                Assert.Equal(StringEN.messageIntegrityOK, Row(form, 7));
                Assert.StartsWith(StringEN.textBoxCryptoErrorsIntegrityInformation + StringEN.messageIntegrityOK, Details(form));
                Assert.True(UnsignedFileEnabled(form));
                Assert.Empty(modals.Captions);
            }
        }

        [Fact]
        public void ShowsEachOfTwoSigners()
        {
            using (FormP7SViewer form = new FormP7SViewer(Data("two.txt.p7s")))
            {
                Assert.Equal(new[] { "Test Signer 1", "Test Signer 2" }, Signers(form));
                Assert.Equal("Test Signer 1", Row(form, 1));
                // Setting SelectedIndex must refresh the rows: row 1 switches from the first
                // signer's name to the second's.
                Field<ComboBox>(form, "comboBoxSigners").SelectedIndex = 1;
                Assert.Equal("Test Signer 2", Row(form, 1));
                Assert.Contains(StringEN.textBoxCryptoErrorsNumberOfSigners + 2, Details(form));
            }
        }

        [Fact]
        public void ReportsFileThatIsNotSigned()
        {
            // Plain text is not a CMS message, so the form is expected to show one error box,
            // answered with OK, and leave the signer list empty.
            string file = Write("plain.txt.p7s", Encoding.ASCII.GetBytes("not signed"));
            using (Modals modals = new Modals(Modals.Click("OK")))
            using (FormP7SViewer form = new FormP7SViewer(file))
            {
                Assert.Equal(new[] { StringEN.MessageBoxError }, modals.Captions);
                Assert.Empty(Signers(form));
                Assert.StartsWith(StringEN.textBoxCryptoErrorsFileInformation + StringEN.signedFileInfoNotValid, Details(form));
                Assert.False(UnsignedFileEnabled(form));
            }
        }

        [Fact]
        public void ReportsContentChangedAfterSigning()
        {
            byte[] bytes = File.ReadAllBytes(Data("hello.txt.p7s"));
            // Replaces the first byte of the first copy of Content, turning hello into jello; if
            // the content is not stored in the file, IndexOf returns -1 and the write throws.
            bytes[Encoding.ASCII.GetString(bytes).IndexOf(Content)] = (byte)'j';
            using (FormP7SViewer form = new FormP7SViewer(Write("hello.txt.p7s", bytes)))
            {
                Assert.Equal(new[] { "Test Signer 1" }, Signers(form));
                Assert.NotEqual(StringEN.messageIntegrityOK, Row(form, 7));
                Assert.Equal(22, Rows(form).Items[7].ImageIndex);
                Assert.False(UnsignedFileEnabled(form));
            }
        }

        [Fact]
        public void DisablesUnsignedFileWhenDocumentNameIsUnknown()
        {
            // The bytes are those of hello.txt.p7s and only the file name differs, so row 4 and
            // the disabled buttons follow from the name alone.
            using (FormP7SViewer form = new FormP7SViewer(Write("nodot.p7s", File.ReadAllBytes(Data("hello.txt.p7s")))))
            {
                Assert.Equal(SignerStatus.InformationUnknown, Row(form, 4));
                Assert.False(UnsignedFileEnabled(form));
            }
        }

        [Fact]
        public void SelectsSignedFileInP7SFileDialog()
        {
            string fileTypes = null;
            using (FormP7SViewer form = new FormP7SViewer())
            using (Modals modals = new Modals(dialog =>
            {
                // The exact-type check skips ComboBox subclasses; this drop-down-list box shows
                // the selected file-type filter.
                fileTypes = Modals.Find<ComboBox>(dialog, c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDownList).Text;
                Modals.ChooseFile(Data("hello.txt.p7s"), "Open")(dialog);
            }))
            {
                form.Show();
                // PerformClick returns only after the dialog closes, because the Modals timer
                // keeps ticking in the dialog's own message loop.
                Field<Button>(form, "buttonSelectSource").PerformClick();
                Assert.Equal("P7S files (*.p7s)", fileTypes);
                Assert.Equal(new[] { "Test Signer 1" }, Signers(form));
            }
        }

        [Fact]
        public void SavesUnsignedFile()
        {
            string target = Path.Combine(dir, "saved.txt");
            using (FormP7SViewer form = new FormP7SViewer(Data("hello.txt.p7s")))
            using (Modals modals = new Modals(Modals.ChooseFile(target, "Save"), Modals.Click("OK")))
            {
                Field<Button>(form, "buttonSaveUnsignedFile").PerformClick();
                Assert.Equal(new[] { StringEN.saveP7SUnsignedFileTitle, StringEN.MessageBoxInformation }, modals.Captions);
                Assert.Equal(Content, File.ReadAllText(target));
            }
        }

        [Fact]
        public void OpensUnsignedFileWithDefaultProgram()
        {
            string given = Path.Combine(dir, "given");
            // A shell script named xdg-open, put first on PATH below, records the path it is
            // given; writing a .part file and renaming it keeps the poll from reading a
            // half-written file.
            string opener = Write("xdg-open", Encoding.ASCII.GetBytes("#!/bin/sh\nprintf %s \"$1\" > " + given + ".part && mv " + given + ".part " + given + "\n"));
            // WriteAllBytes sets no execute bit, so chmod must run and finish before the script
            // can be started.
            System.Diagnostics.Process.Start("chmod", "+x " + opener).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
            try
            {
                using (Modals modals = new Modals())
                using (FormP7SViewer form = new FormP7SViewer(Data("hello.txt.p7s")))
                {
                    Field<Button>(form, "buttonOpenUnsignedFile").PerformClick();
                    string written = Path.Combine(Path.GetTempPath(), "hello.txt");
                    Assert.Equal(Content, File.ReadAllText(written));
                    // The opener runs as a separate process, so this waits up to 100 polls of 100
                    // ms, about ten seconds.
                    for (int i = 0; i < 100 && !File.Exists(given); i++)
                        Thread.Sleep(100);
                    Assert.Equal(written, File.ReadAllText(given));
                    Assert.Empty(modals.Captions);
                }
            }
            finally
            {
                // PATH is process-wide, so it is restored even when an assertion fails.
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        [Fact]
        public void ShowsSelectedSignersCertificate()
        {
            SignedCms signed = new SignedCms();
            signed.Decode(File.ReadAllBytes(Data("two.txt.p7s")));
            string shown = null;
            using (FormP7SViewer form = new FormP7SViewer(Data("two.txt.p7s")))
            using (Modals modals = new Modals(window =>
            {
                shown = Modals.Find<TextBox>(window, box => true).Text;
                window.Close();
            }))
            {
                Field<ComboBox>(form, "comboBoxSigners").SelectedIndex = 1;
                Field<Button>(form, "buttonShowCertificate").PerformClick();
                Assert.Contains("CN=Test Signer 2", shown);
                Assert.Contains(signed.SignerInfos[1].Certificate.Thumbprint, shown);
                Assert.DoesNotContain(signed.SignerInfos[0].Certificate.Thumbprint, shown);
            }
        }

        [Fact]
        public void AboutBoxLinksToVendorSite()
        {
            string link = null;
            using (FormP7SViewer form = new FormP7SViewer())
            using (Modals modals = new Modals(window =>
            {
                link = Modals.Find<LinkLabel>(window, label => true).Text;
                Modals.Click("OK")(window);
            }))
            {
                form.Show();
                Field<Button>(form, "buttonAbout").PerformClick();
                Assert.Equal(StringEN.LinkGalnoLixDotCom, link);
            }
        }

        [Fact]
        public void ExpiredDemoOffersToBuyAndShowsNothing()
        {
            string config;
            // A throwaway form is built only to read the private configuration path.
            using (FormP7SViewer first = new FormP7SViewer())
                config = Field<string>(first, "_CONFIGURATION_FILE_");
            string before = File.Exists(config) ? File.ReadAllText(config) : null;
            try
            {
                // Stores the tick count of a moment 33 days back as decimal text, which the next
                // form is expected to read as an expired demo.
                File.WriteAllText(config, DateTime.Now.AddDays(-33).Ticks.ToString());
                // The expected information box is answered No, after which the form must show no
                // signers, no rows and disabled buttons.
                using (Modals modals = new Modals(Modals.Click("No")))
                using (FormP7SViewer form = new FormP7SViewer(Data("hello.txt.p7s")))
                {
                    Assert.Equal(new[] { StringEN.MessageBoxInformation }, modals.Captions);
                    Assert.Empty(Signers(form));
                    Assert.Empty(Rows(form).Items);
                    Assert.False(UnsignedFileEnabled(form));
                }
            }
            finally
            {
                // Leaves the file as the test found it: deleted if absent before, otherwise
                // rewritten.
                if (before == null)
                    File.Delete(config);
                else
                    File.WriteAllText(config, before);
            }
        }
    }
}
