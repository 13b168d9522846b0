/*
 * Exercises Communication's read, write and raw-transaction calls against a Drive over each kind
 * of link. The Drive fixture is shared by every test in LinkTests, so each test first connects the
 * link it needs. DriveStoppedTests builds its own Drive, so stopping it leaves the shared one
 * running.
 */
using System.Linq;
using System.Text;
using GalvoNor;
using Xunit;

namespace GalvoNor.Tests
{
    public class LinkTests : IClassFixture<Drive>
    {
        readonly Drive drive;

        public LinkTests(Drive drive)
        {
            this.drive = drive;
        }

        /// <summary>
        /// DSPtoPC fills count bytes of ASCII hex text from the given group and command; a failed
        /// read fails the test with the library's message.
        /// </summary>
        static string Read(int group, int command, int count)
        {
            byte[] data = new byte[count];
            string errMsg = string.Empty;
            Assert.True(Communication.DSPtoPC(group, command, ref data, 0, count, ref errMsg, false), errMsg);
            return Encoding.ASCII.GetString(data);
        }

        [Theory]
        [InlineData("ascii")]
        [InlineData("rtu")]
        [InlineData("trc")]
        [InlineData("si")]
        [InlineData("lrap")]
        public void ValuesWrittenOverEachLinkAreReadBack(string link)
        {
            drive.Connect(link);
            // Group 0x00, command 0x71 returns the model code, 000A for this drive.
            Assert.Equal("000A", Read(0x00, 0x71, 4));

            string errMsg;
            // -2 written to one 16-bit register reads back as FFFE, its two's complement.
            Assert.True(Communication.WriteParameter(0x03, 0x02, 1, "-2", false, false, out errMsg), errMsg);
            Assert.Equal("FFFE", Communication.ReadParameter(0x03, 0x02, 1, 4, false, false, out errMsg));
            // A 32-bit value goes to two registers, the low word at the address.
            Assert.True(Communication.WriteParameter(0x03, 0x20, 2, "305419896", false, false, out errMsg), errMsg);
            // 305419896 is 0x12345678, so the register at 0x0320 holds the low word 5678, and a
            // two-register read joins the words as 12345678.
            Assert.Equal("5678", Read(0x03, 0x20, 4));
            Assert.Equal("12345678", Communication.ReadParameter(0x03, 0x20, 2, 8, false, false, out errMsg));
            // With the hex flag set, the text is written and read as hex digits instead of a
            // decimal number.
            Assert.True(Communication.WriteParameter(0x03, 0x22, 2, "ABCD0001", true, false, out errMsg), errMsg);
            Assert.Equal("ABCD0001", Communication.ReadParameter(0x03, 0x22, 2, 8, true, false, out errMsg));
            // A write longer than 512 characters goes out once.
            byte[] table = Encoding.ASCII.GetBytes("000204" + string.Concat(Enumerable.Repeat("0001", 150)));
            errMsg = string.Empty;
            // Counts the sent frames that mention 2006 before the write, so the assertion after it
            // sees exactly one more.
            int sent = drive.Log.Split('\n').Count(line => line.Contains(" << ") && line.Replace(" ", "").Contains("2006"));
            Assert.True(Communication.PCtoDSP(0x20, 0x06, ref table, 0, table.Length - 6, ref errMsg, false), errMsg);
            Assert.Equal(sent + 1, drive.Log.Split('\n').Count(line => line.Contains(" << ") && line.Replace(" ", "").Contains("2006")));
        }

        [Fact]
        public void RawTransactionPassesOverUsbOnly()
        {
            byte[] request = Encoding.ASCII.GetBytes(":0003007100018B\r\n");
            // The 15-byte buffer fits the ASCII reply 00 03 02 00 0A with LRC F1, since the bytes
            // sum to 0x0F.
            byte[] response = new byte[15];
            string errMsg;
            drive.Connect("si");
            Assert.True(Communication.Transaction(request, ref response, out errMsg), errMsg);
            Assert.Equal(":000302000AF1\r\n", Encoding.ASCII.GetString(response));
            drive.Connect("ascii");
            // Over the ascii serial link, Transaction returns false.
            Assert.False(Communication.Transaction(request, ref response, out errMsg));
        }
    }

    public class DriveStoppedTests
    {
        [Fact]
        public void AStoppedDriveIsReportedWithTheLibrarysMessage()
        {
            using (Drive drive = new Drive())
            {
                drive.Connect("trc");
                // After Stop, a read over the connected trc link fails with MessageString[70] as
                // its message.
                drive.Stop();
                byte[] data = new byte[4];
                string errMsg = string.Empty;
                Assert.False(Communication.DSPtoPC(0x00, 0x71, ref data, 0, 4, ref errMsg, false));
                Assert.Equal(GlobalVariable.MessageString[70], errMsg);
            }
        }
    }
}
