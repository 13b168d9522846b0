using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GalvoNor;
using Oscilloscope;
using Xunit;
using Scope = Oscilloscope.Oscilloscope;

namespace GalvoNor.Tests
{
    /// <summary>
    /// A drive (SDA) whose PA-02 (0x0302) is 100 and PA-03 (0x0304) is -10.
    /// </summary>
    public sealed class ScopeDrive : IDisposable
    {
        public readonly Drive Drive = new Drive("0000", "0x0302=0064", "0x0304=FFF6");

        public void Dispose()
        {
            Drive.Dispose();
        }
    }

    /// <summary>
    /// The oscilloscope window against the stand-in drive, driven through the scope control's own
    /// handlers.
    /// </summary>
    public class OscilloscopeTests : IClassFixture<ScopeDrive>
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        readonly Drive drive;

        public OscilloscopeTests(ScopeDrive fixture)
        {
            drive = fixture.Drive;
            drive.Connect("ascii");
            Properties.Settings.Default.Online = true;
            GlobalVariable.CurrentLanguage = "zh-TW";
            GlobalVariable.ServoType = ServoTypes.SDA;
        }

        static Scope ScopeOf(Window window)
        {
            return window.Form.Controls.OfType<Scope>().Single();
        }

        static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, All).GetValue(owner);
        }

        static void Call(object owner, string name, params object[] args)
        {
            try
            {
                owner.GetType().GetMethods(All).First(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(owner, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
            Application.DoEvents();
        }

        static void Pump(int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        /// <summary>
        /// Chooses the items at these indexes in the channels' lists, as the drop-downs offer them.
        /// </summary>
        static void Choose(Scope scope, int item1, int item2)
        {
            Call(scope, "cbRetrieveItem1_DropDown", Get<ComboBox>(scope, "cbRetrieveItem1"), EventArgs.Empty);
            Call(scope, "cbRetrieveItem2_DropDown", Get<ComboBox>(scope, "cbRetrieveItem2"), EventArgs.Empty);
            scope.SelectRetrieveItem_CH1 = item1;
            scope.SelectRetrieveItem_CH2 = item2;
        }

        [Fact]
        public void SamplingReadsTheChosenItemsOntoTheTracesUntilStoppedAndClearEmptiesThem()
        {
            using (Window window = new Window("OscilloscopeForm"))
            {
                Scope scope = ScopeOf(window);
                Choose(scope, 1, 2);
                Assert.StartsWith("PA-02", Get<ComboBox>(scope, "cbRetrieveItem1").Text);
                Call(scope, "btnStartSampling_Click", scope, EventArgs.Empty);
                Assert.True(window.Main.ContinuingCommunicationFlag);
                Pump(800);
                Call(scope, "btnStartSampling_Click", scope, EventArgs.Empty);
                Assert.False(window.Main.ContinuingCommunicationFlag);
                Channel channel1 = Get<Channel>(scope, "channel1"), channel2 = Get<Channel>(scope, "channel2");
                Assert.StartsWith("PA-02", channel1.Description);
                Assert.InRange(channel1.RealCount, 3, 9);
                Assert.Equal(channel1.RealCount, channel2.RealCount);
                Assert.All(Enumerable.Range(0, channel1.Count), i => Assert.Equal(100, channel1[i]));
                Assert.All(Enumerable.Range(0, channel2.Count), i => Assert.Equal(-10, channel2[i]));
                Assert.Contains(":010303020001", drive.Log);
                int count = channel1.RealCount;
                Pump(300);
                Assert.Equal(count, channel1.RealCount);

                Call(scope, "btnClearScreen_Click", scope, EventArgs.Empty);
                Assert.Equal(0, channel1.RealCount);
                Assert.Equal(0, channel2.RealCount);
            }
        }
    }
}
