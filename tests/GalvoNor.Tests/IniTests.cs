/*
 * Checks the INI reader in GlobalVariable and the section and item listing in CommunicationUtility
 * against one text written to a temporary file. The reader matches sections and keys without
 * regard to case and drops quotes that close both ends of a value. When a key is missing it falls
 * back to a default cut to the buffer size. The listing merges a repeated section into its first
 * occurrence.
 */
using System.IO;
using System.Text;
using GalvoNor;
using Xunit;

namespace GalvoNor.Tests
{
    public class IniTests
    {
        /// <summary>
        /// Each call leaves a new temporary file; Encoding.Unicode writes a byte order mark and
        /// UTF8Encoding(false) none, so the reader sees a file with one and a file without.
        /// </summary>
        static string Write(string text, Encoding encoding)
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, text, encoding);
            return path;
        }

        /// <summary>
        /// The text holds a comment line, a non-ASCII value, a value quoted at both ends, and a
        /// second section [pa] that differs from [PA] only in case.
        /// </summary>
        const string Text = "; comment\r\n[MainForm]\r\nbtnOnline = 連線\r\n[PA]\r\nPA01=\"0x0300\",\"1\",\"0\"\r\nPA02=0x0302,2\r\n[pa]\r\nPA03=0x0304,1\r\n";

        [Fact]
        public void ReadsUtf16AndUtf8FilesWithoutRegardToCase()
        {
            foreach (Encoding encoding in new Encoding[] { Encoding.Unicode, new UTF8Encoding(false) })
            {
                string path = Write(Text, encoding);
                StringBuilder value = new StringBuilder(64);
                Assert.True(GlobalVariable.GetPrivateProfileString("mainform", "BTNONLINE", "", value, value.Capacity, path));
                Assert.Equal("連線", value.ToString());
                // Quoted at both ends, the outer quotes go, as Windows does.
                GlobalVariable.GetPrivateProfileString("PA", "PA01", "", value, value.Capacity, path);
                Assert.Equal("0x0300\",\"1\",\"0", value.ToString());
                // The size counts the terminating null, as in the Windows API, so 3 keeps two
                // characters of the default none.
                GlobalVariable.GetPrivateProfileString("PA", "PA99", "none", value, 3, path);
                Assert.Equal("no", value.ToString());
            }
        }

        [Fact]
        public void ListsSectionsAndTheirItemsForTheConfiguration()
        {
            string path = Write(Text, Encoding.UTF8);
            // The comment line yields no section, and [pa] is not listed apart from PA.
            Assert.Equal(new[] { "MainForm", "PA" }, CommunicationUtility.GetConfigurationSectionNames(path));
            // A repeated section joins the first.
            Assert.Equal(new[] { "PA01", "PA02", "PA03" }, CommunicationUtility.GetConfigurationItemNames(path, "PA"));
            Assert.Equal("0x0302,2", CommunicationUtility.GetConfigurationItemValue(path, "PA", "PA02"));
            // A section absent from the file gives null rather than an empty list.
            Assert.Null(CommunicationUtility.GetConfigurationItems(path, "PL"));
        }
    }
}
