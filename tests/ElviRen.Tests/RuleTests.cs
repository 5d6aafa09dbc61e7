/*
 * Tests the Persian date conversion and RefreshDatabaseForm.ReadSqlFile, which reads an encrypted
 * script and files each block by the kind named in its header line.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using Xunit;

namespace ElviRen.Tests
{
    public class RuleTests
    {
        [Fact]
        public void Miladi2Shamsi_GivesThePersianDateAsYearMonthDay()
        {
            // The expected values pack year, month and day as yyyymmdd digits.
            Assert.Equal(14000101, HejriShamsiDate.Miladi2Shamsi(new DateTime(2021, 3, 21)));
            Assert.Equal(14030420, HejriShamsiDate.Miladi2Shamsi(new DateTime(2024, 7, 10)));
        }

        [Fact]
        public void ReadSqlFile_SortsEncryptedBlocksByTheirHeadersAndCutsTheNames()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Encryptor encryptor = new Encryptor(path);
            // Blocks start at "-- KIND : name" headers and are separated by "IF 1 = 1" lines. The
            // two index headers differ in case, and only something2 is expected to be kept.
            foreach (string line in new string[] {
                "-- CREATE TABLE : dbo.Student",
                "CREATE TABLE Student (Id int)",
                "IF 1 = 1",
                "-- Create Index : something2",
                "CREATE INDEX something2 ON Student (Id)",
                "IF 1 = 1",
                "-- CREATE INDEX : other",
                "CREATE INDEX other ON Student (Id)",
                "IF 1 = 1",
                "-- CREATE VIEW : dbo.vStudent",
                "CREATE VIEW vStudent",
                "AS SELECT Id FROM Student",
                "IF 1 = 1",
                "-- CREATE TRIGGER : dbo.tStudent",
                "CREATE TRIGGER tStudent ON Student AFTER INSERT AS SET NOCOUNT ON" })
                encryptor.WriteLine(line);
            encryptor.Close();

            SortedList index = new SortedList(), tables = new SortedList(), views = new SortedList(), triggers = new SortedList();
            // ReadSqlFile is private and static, so it is reached by reflection with a null target
            // and the lists passed in the order index, tables, views, triggers.
            typeof(RefreshDatabaseForm).GetMethod("ReadSqlFile", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { path, index, tables, views, triggers });

            // Indexes are keyed by their bare name, and the index named other is left out.
            Assert.Equal(new object[] { "something2" }, index.Keys);
            Assert.Equal("CREATE INDEX something2 ON Student (Id)", index["something2"]);
            // Tables, views and triggers are keyed "[1] - " plus the header name, and the
            // separator line is not part of the value.
            Assert.Equal("CREATE TABLE Student (Id int)", tables["[1] - dbo.Student"]);
            // A block of several lines is joined with CRLF.
            Assert.Equal("CREATE VIEW vStudent\r\nAS SELECT Id FROM Student", views["[1] - dbo.vStudent"]);
            Assert.Equal("CREATE TRIGGER tStudent ON Student AFTER INSERT AS SET NOCOUNT ON", triggers["[1] - dbo.tStudent"]);
            Assert.Equal(new int[] { 1, 1, 1 }, new int[] { tables.Count, views.Count, triggers.Count });

            // A file that ends with an index block files it as the loop does: a listed name under
            // its bare name, an unlisted one not at all.
            foreach (string last in new string[] { "something3", "other" })
            {
                // Each pass writes a file that holds one index block with no separator line after
                // it.
                encryptor = new Encryptor(path);
                encryptor.WriteLine("-- CREATE INDEX : " + last);
                encryptor.WriteLine("CREATE INDEX " + last + " ON Student (Id)");
                encryptor.Close();
                index = new SortedList();
                typeof(RefreshDatabaseForm).GetMethod("ReadSqlFile", BindingFlags.NonPublic | BindingFlags.Static)
                    .Invoke(null, new object[] { path, index, new SortedList(), new SortedList(), new SortedList() });
                Assert.Equal(last == "other" ? new object[0] : new object[] { last }, index.Keys);
            }
        }
    }
}
