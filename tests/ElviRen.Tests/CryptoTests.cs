/*
 * Checks that CryptoForm encrypts a chosen file into bytes that Decryptor reads back line for
 * line, and that EncryptTest.CryptTest prints its three lines. The form is driven by timers that
 * tick inside the modal ShowDialog loop.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ElviRen.Tests
{
    public class CryptoTests
    {
        static string NewFolder()
        {
            // Uses a random name under the temp folder, so separate runs don't share files.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        static List<string> ReadBack(string path)
        {
            List<string> lines = new List<string>();
            Decryptor decryptor = new Decryptor(path);
            string line;
            while ((line = decryptor.ReadLine()) != null) lines.Add(line);
            decryptor.Close();
            return lines;
        }

        [Fact]
        public void CryptoForm_EncryptsTheChosenFileAndDecryptorReadsItsLinesBack()
        {
            string dir = NewFolder();
            string source = Path.Combine(dir, "plain.sql");
            string target = Path.Combine(dir, "secret.sql");
            // Includes a header line and an empty line, so the round trip must keep blank lines
            // and line order.
            string[] lines = { "-- CREATE TABLE : dbo.Student", "CREATE TABLE Student (Id int)", "", "GO" };
            File.WriteAllLines(source, lines);

            CryptoForm form = new CryptoForm();
            bool clicked = false;
            // The second timer closes the message box that the click opens.
            Timer closer = Ui.OnEachTick(() => Ui.CloseOthers(form));
            // Acts only on the first tick: it fills both paths, clicks Encrypt and closes the
            // form, which ends ShowDialog.
            Timer driver = Ui.OnEachTick(() =>
            {
                if (clicked) return;
                clicked = true;
                Ui.Control<TextBox>(form, "sourceTextBox").Text = source;
                Ui.Control<TextBox>(form, "targetTextBox").Text = target;
                Ui.Control<Button>(form, "encryptButton").PerformClick();
                form.Close();
            });
            try
            {
                form.ShowDialog();
            }
            finally
            {
                // Stopping both timers keeps them from ticking into later tests.
                driver.Stop();
                closer.Stop();
            }

            // Different bytes show that the target is not a plain copy of the source.
            Assert.NotEqual(File.ReadAllBytes(source), File.ReadAllBytes(target));
            Assert.Equal(lines, ReadBack(target));
        }

        [Fact]
        public void CryptTest_PrintsTheThreeLinesItWrote()
        {
            // Console output and the current directory are process-wide, so both are swapped for
            // the call and restored in finally.
            string cwd = Environment.CurrentDirectory;
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Environment.CurrentDirectory = NewFolder();
            Console.SetOut(output);
            try
            {
                new EncryptTest().CryptTest();
            }
            finally
            {
                Console.SetOut(console);
                Environment.CurrentDirectory = cwd;
            }
            string nl = Environment.NewLine;
            // Compares the exact text, including the final newline.
            Assert.Equal("Hello World." + nl + "Milky Way" + nl + "Stars." + nl, output.ToString());
        }
    }
}
