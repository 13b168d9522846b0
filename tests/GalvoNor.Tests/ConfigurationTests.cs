using System.Linq;
using System.Text;
using GalvoNor;
using Xunit;

namespace GalvoNor.Tests
{
    public class ConfigurationTests : IClassFixture<Drive>
    {
        readonly Drive drive;

        public ConfigurationTests(Drive drive)
        {
            this.drive = drive;
        }

        [Fact]
        public void ShippedFilesGiveEachModelItsGroupsAddressesAndFunctions()
        {
            GlobalVariable.ServoType = ServoTypes.SDE;
            string path = CommunicationUtility.GetConfigurationFilePath();
            Assert.Equal(new[] { "PA", "PB", "PC", "PD", "PE", "PF", "PN", "PO", "Others" }, CommunicationUtility.GetConfigurationSectionNames(path).Take(9));
            Assert.Equal(new[] { "PA", "PB", "PC", "PD", "PE", "PF" }, CommunicationUtility.GetConfigurationItemValues(path, "ParameterList", "GrpWrtOdr"));
            // The addresses the code uses directly: PF82 runs a PR path, PA06 is PR mode's gear.
            Assert.Equal("0x08A2", CommunicationUtility.GetParAddress("PF82"));
            Assert.Equal("0x030A", CommunicationUtility.GetParAddress("PA06"));
            // An item is found by a whole field of its value, in its own section only; an absent
            // section has no items.
            Assert.Equal("PB01", CommunicationUtility.GetConfigurationItemName(path, "PB", "PB01"));
            Assert.Equal("", CommunicationUtility.GetConfigurationItemName(path, "PA", "PB01"));
            Assert.Equal("", CommunicationUtility.GetConfigurationItemName(path, "PA", "PA0"));
            Assert.Empty(CommunicationUtility.GetConfigurationItemNames(path, "PZ"));
            GlobalVariable.ServoType = ServoTypes.SDC_A;
            Assert.Equal("0x0E06", CommunicationUtility.GetParAddress("PL04"));

            Assert.True(GlobalVariable.IsFunctionSupport(ServoTypes.SDE, "PrMode"));
            Assert.False(GlobalVariable.IsFunctionSupport(ServoTypes.SDA, "PrMode"));
            Assert.True(GlobalVariable.IsLinearMotorSupport(ServoTypes.SDC_A));
            Assert.False(GlobalVariable.IsLinearMotorSupport(ServoTypes.SDH));
            Assert.False(GlobalVariable.IsLRAPUSBSupport(ServoTypes.SDC_E));
            foreach (ServoTypes model in System.Enum.GetValues(typeof(ServoTypes)).Cast<ServoTypes>().Where(m => m <= ServoTypes.SDC_F))
                Assert.True(GlobalVariable.IsFunctionSupport(model, "ParameterListForm"), model.ToString());
        }

        [Fact]
        public void AdapterWritesParametersByNameAndWidensTwoWordOnes()
        {
            drive.Connect("trc");
            GlobalVariable.ServoType = ServoTypes.SDE;
            Communication.ServoType = "SDE";
            string errMsg;
            byte[] value = Encoding.ASCII.GetBytes("0005");
            Assert.True(CommunicationUtility.SetParVal("PA03", ref value, out errMsg, true), errMsg);
            byte[] data = new byte[4];
            Assert.True(CommunicationUtility.GetParVal("PA03", ref data, out errMsg, true), errMsg);
            Assert.Equal("0005", Encoding.ASCII.GetString(data));
            Assert.Contains("trc << :000603040005", drive.Log);

            // PA06 takes two words: one value from the caller goes out as a 32-bit write.
            value = Encoding.ASCII.GetBytes("1234");
            errMsg = string.Empty;
            Assert.True(Communication.PCtoDSP(0x03, 0x0A, ref value, 0, 4, ref errMsg, true), errMsg);
            Assert.Contains("trc << :0010030A000204123400", drive.Log);
            // A negative two-word value keeps its low 32 bits, low word first.
            Assert.Equal("000204FFFEFFFF", Encoding.ASCII.GetString(CommunicationUtility.ValueToBytes("-2", 2, false)));

            // A name the configuration file does not hold is neither written nor read.
            int frames = drive.Log.Length;
            Assert.False(CommunicationUtility.SetParVal("PA99", ref value, out errMsg, true));
            Assert.False(CommunicationUtility.GetParVal("PA99", ref data, out errMsg, true));
            Assert.DoesNotContain("trc << ", drive.Log.Substring(frames));
        }
    }
}
