/*
 * Checks GalvoNor's frame checksums and model lookups. LRC writes a two's-complement checksum as
 * hex text into an ASCII frame and refuses text that isn't hex. CRC writes the Modbus CRC low byte
 * first. The servo-type helpers map model codes to models, and descriptions to enum names and
 * back.
 */
using System.Text;
using GalvoNor;
using Xunit;

namespace GalvoNor.Tests
{
    public class FramingTests
    {
        [Fact]
        public void AsciiFrameGetsTheTwosComplementLrcAfterItsText()
        {
            // The six bytes 00 03 00 71 00 01 sum to 0x75, whose two's complement 0x8B replaces
            // the 00 at characters 13 and 14, and LRC returns true.
            byte[] frame = Encoding.ASCII.GetBytes(":00030071000100\r\n");
            Assert.True(GlobalVariable.LRC(frame, 13));
            Assert.Equal(":0003007100018B\r\n", Encoding.ASCII.GetString(frame));
            // A G among the hex digits makes LRC return false.
            Assert.False(GlobalVariable.LRC(Encoding.ASCII.GetBytes(":0G03007100010000"), 13));
        }

        [Fact]
        public void RtuFrameGetsTheModbusCrcLowByteFirst()
        {
            // The last two bytes are room for the CRC, which lands low byte first at indexes 6 and
            // 7.
            byte[] frame = { 0x01, 0x03, 0x00, 0x71, 0x00, 0x01, 0, 0 };
            GlobalVariable.CRC(frame, 6);
            Assert.Equal(new byte[] { 0xD4, 0x11 }, new[] { frame[6], frame[7] });
        }

        [Fact]
        public void ModelCodeMapsToTheModelAndUnknownCodesToSdh()
        {
            Assert.Equal(ServoTypes.SDA, GlobalVariable.GetServoType("0001"));
            Assert.Equal(ServoTypes.SDP_E2, GlobalVariable.GetServoType("000A"));
            Assert.Equal(ServoTypes.SDC_F, GlobalVariable.GetServoType("000D"));
            // Codes with no model of their own, such as 0000 and 00FF, fall back to SDH.
            Assert.Equal(ServoTypes.SDH, GlobalVariable.GetServoType("0000"));
            Assert.Equal(ServoTypes.SDH, GlobalVariable.GetServoType("00FF"));
        }

        [Fact]
        public void ModelListShowsBrowsableModelsByDescription()
        {
            string[] descs = GlobalVariable.GetServoTypeDescs();
            // The list has ten entries and leaves out SDA and INOVANCE; GetServoTypeName turns a
            // description back into the enum name and GetServoTypeDesc goes the other way.
            Assert.Equal(10, descs.Length);
            Assert.Contains("SDP-E-P", descs);
            Assert.DoesNotContain("SDA", descs);
            Assert.DoesNotContain("INOVANCE", descs);
            Assert.Equal("SDP_E2", GlobalVariable.GetServoTypeName("SDP-E-P"));
            Assert.Equal("SDC-A", GlobalVariable.GetServoTypeDesc(ServoTypes.SDC_A));
        }
    }
}
