/*
 * Captures waveforms through the FFT and motor response windows from a drive whose capture memory
 * holds known sine waves, then checks what the charts and stored channel data contain.
 * CaptureDrive computes each sample with the same Current and Channel helpers the assertions use,
 * so expected values are recomputed rather than stored. A capture finishes after its start handler
 * returns, so tests pump the message loop in WaitUntil until a figure appears or the busy flag
 * clears. LastFigure reaches the newest plot tab through private fields, and the drive's frame log
 * confirms what was sent.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using GalvoNor;
using SDAPlotForm;
using Xunit;

namespace GalvoNor.Tests
{
    /// <summary>
    /// A drive (SDP_E, series 48) whose capture memory holds known waveforms: FFT current a sine
    /// of period 32 samples and amplitude 4096, speed a sine of period 128 and amplitude 2000;
    /// motor-response channel slot c a sine of period 100·(c+1) and amplitude 2048·(c+1); user
    /// flag 2 set.
    /// </summary>
    public sealed class CaptureDrive : IDisposable
    {
        public readonly Drive Drive = new Drive("0005", Waves().ToArray());

        /// <summary>
        /// Rounded 16-bit sample: i = 8 is a quarter period and gives 4096, while i = 24 gives
        /// -4096.
        /// </summary>
        public static short Current(int i)
        {
            return (short)Math.Round(4096 * Math.Sin(2 * Math.PI * i / 32));
        }

        /// <summary>
        /// Period and amplitude both scale with c + 1. For c = 1 and i = 40 the phase is 2π·40/200,
        /// giving 4096·sin(0.4π) ≈ 3896.
        /// </summary>
        public static int Channel(int c, int i)
        {
            return (int)Math.Round(2048 * (c + 1) * Math.Sin(2 * Math.PI * i / (100 * (c + 1))));
        }

        static IEnumerable<string> Waves()
        {
            // 1024 samples per wave. The current block starts at 0x10000 and the speed block at
            // 0x10400, exactly 1024 words later, so the two do not overlap.
            for (int i = 0; i < 1024; i++)
            {
                // The ushort cast stores the 16-bit two's complement, so -4096 is written as F000.
                yield return string.Format("0x{0:X}={1:X}", 0x10000 + i, (ushort)Current(i));
                yield return string.Format("0x{0:X}={1:X}", 0x10400 + i, (ushort)(short)Math.Round(2000 * Math.Sin(2 * Math.PI * i / 128)));
                for (int c = 0; c < 4; c++)
                {
                    // Each motor-response sample takes two words, low word first. A negative value
                    // sign-extends through the uint cast, so -5 becomes FFFB with FFFF above it.
                    // Each slot spans 0x800 words, which is exactly 1024 two-word samples.
                    uint value = (uint)Channel(c, i);
                    yield return string.Format("0x{0:X}={1:X}", 0x11000 + 0x800 * c + 2 * i, value & 0xFFFF);
                    yield return string.Format("0x{0:X}={1:X}", 0x11000 + 0x800 * c + 2 * i + 1, value >> 16);
                }
            }
            // Written after all samples; the last test expects the tuning button to be visible
            // because of it.
            yield return "0x0B02=1";
        }

        public void Dispose()
        {
            Drive.Dispose();
        }
    }

    public class CaptureTests : IClassFixture<CaptureDrive>
    {
        readonly CaptureDrive capture;

        /// <summary>
        /// A new instance per test resets the model to SDP_E, undoing the SDE setting that the
        /// channel list test leaves behind.
        /// </summary>
        public CaptureTests(CaptureDrive capture)
        {
            this.capture = capture;
            capture.Drive.Connect("ascii");
            Properties.Settings.Default.Online = true;
            GlobalVariable.CurrentLanguage = "zh-TW";
            GlobalVariable.ServoType = ServoTypes.SDP_E;
        }

        /// <summary>
        /// Pumps the Windows Forms message loop so the capture's timers and UI updates run on this
        /// thread. After 60 seconds it returns without failing, leaving the assertions that follow
        /// to report the timeout.
        /// </summary>
        static void WaitUntil(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.Elapsed.TotalSeconds < 60)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        static double[] Values(Chart chart)
        {
            // The Y values of the first series, in point order.
            return chart.SeriesList[0].Points.Select(p => p.Y).ToArray();
        }

        [Fact]
        public void FftCapturesTheCurrentAndShowsItsSpectrumInEitherViewAndInDecibels()
        {
            using (Window fft = new Window("FFTForm"))
            {
                // Item 1 is the current, as the translated list checked in the last test shows;
                // the colour and dB settings below apply to this first item.
                fft.Get<ComboBox>("cbRetrieveItem1").SelectedIndex = 1;
                fft.Get<EUControl.ColorComboBox>("ccbLineColor1").BackColor = Color.Blue;
                fft.Get<CheckBox>("ckDB1").Checked = true;
                fft.Click("btnStart_Click");
                // The figure field stays null until a capture has been drawn.
                WaitUntil(() => fft.Get<Figure>("figure") != null);
                // A single capture stops by itself.
                Assert.False(fft.Get<bool>("bBtnStartPush"));
                Figure figure = fft.Get<Figure>("figure");
                Chart spectrum = figure.Charts[0];
                // The spectrum chart is shown first, with the dB caption and the chosen line
                // colour.
                Assert.Same(fft.Get<Chart>("frequencyChart_current"), spectrum);
                Assert.Contains("(DB)", spectrum.DescriptionY);
                Assert.Equal(Color.Blue, spectrum.SeriesList[0].LineColor);
                // A period of 32 samples at 0.1 ms is 312.5 Hz: bin 32 of 512 over 5 kHz.
                double[] magnitude = Values(spectrum);
                Assert.Equal(32, Array.IndexOf(magnitude, magnitude.Max()));

                // Switching to original data replaces the chart in the same figure with the time
                // chart, rather than building a new figure.
                fft.Get<RadioButton>("rbOriginData_current").Checked = true;
                Assert.Same(fft.Get<Chart>("timeChart_current"), figure.Charts[0]);
                // Q13 at 100 %: sample i is Current(i) / 8192 · 100 %.
                Assert.Equal(Enumerable.Range(0, 1024).Select(i => CaptureDrive.Current(i) * 100.0 / 8192), Values(figure.Charts[0]));
            }
        }

        [Fact]
        public void FftRepeatsTriggeredCapturesOfBothItemsAndBrowsesThem()
        {
            using (Window fft = new Window("FFTForm"))
            {
                fft.Get<ComboBox>("cbRetrieveItem1").SelectedIndex = 1;
                fft.Get<ComboBox>("cbRetrieveItem2").SelectedIndex = 2;
                // Trigger type 1 with repeat capture keeps capturing until stopped. The wait
                // requires the history bar's maximum to pass 9, so that older records exist to
                // browse.
                fft.Get<ComboBox>("cbTriggerType").SelectedIndex = 1;
                fft.Get<RadioButton>("rbRepeatCapture").Checked = true;
                fft.Click("btnStart_Click");
                WaitUntil(() => fft.Get<Figure>("figure") != null && fft.Get<HScrollBar>("hScrollBar1").Maximum > 9);
                fft.Click("btnStop_Click");
                Assert.Contains(":01060540121", capture.Drive.Log);
                // One chart per captured item.
                Assert.Equal(2, fft.Get<Figure>("figure").Charts.Count);
                HScrollBar history = fft.Get<HScrollBar>("hScrollBar1");
                Assert.True(history.Enabled);
                int newest = history.Value;
                history.Value = 0;
                // Setting Value does not raise Scroll, so the handler is called by hand with a
                // thumb-track move from the newest record to 0.
                fft.Call("hScrollBar1_Scroll", history, new ScrollEventArgs(ScrollEventType.ThumbTrack, newest, 0));
                // The oldest record read back from the history file: the current's spectrum.
                double[] magnitude = Values(fft.Get<Figure>("figure").Charts[0]);
                Assert.Equal(32, Array.IndexOf(magnitude, magnitude.Max()));
            }
        }

        [Fact]
        public void MotorResponseCapturesChannelsMergedOrApartAtTheChosenSampleTime()
        {
            using (Window response = new Window("MotorResponseSingleForm"))
            {
                TrackBar sampling = response.Get<TrackBar>("trackBar1");
                // Each button steps the track bar by one, and value 1 reads as 0.1 ms.
                response.Click("btnIncreaseSampling_Click");
                Assert.Equal(2, sampling.Value);
                response.Click("btnDecreaseSampling_Click");
                Assert.Equal(1, sampling.Value);
                Assert.Contains("0.1 ms", response.Get<Label>("labSampling").Text);

                response.Get<ComboBox>("cbRetrieveItem1").SelectedIndex = 8;
                response.Get<ComboBox>("cbRetrieveItem2").SelectedIndex = 13;
                // The same channels are captured first apart, then merged; the busy flag clearing
                // marks the end of each capture.
                foreach (bool merged in new[] { false, true })
                {
                    response.Get<CheckBox>("ckMergeChannel").Checked = merged;
                    response.Click("btnStart_Click");
                    WaitUntil(() => !response.Get<bool>("bBtnStartPush"));
                    int[][] channels = response.Get<int[][]>("CH_data_matrix");
                    // Row 1 of the channel matrix holds the second selected item and matches slot
                    // 1's sample 40.
                    Assert.Equal(CaptureDrive.Channel(1, 40), channels[1][40]);
                    // LastFigure reads the newest tab, so each pass checks its own capture: two
                    // charts apart, one merged.
                    Assert.Equal(merged ? 1 : 2, LastFigure(response).Charts.Count);
                }
                // Speed: Q13 at 6000 rpm, so 2048 is 1500 rpm.
                Assert.Contains(":01060554", capture.Drive.Log);
            }
        }

        [Fact]
        public void ChannelListsKeepEveryItemAndAnSdeCaptionNamesTheItemCapturedInItsUnit()
        {
            // The model is set before each window is built, so each channel list is made for that
            // model.
            foreach (ServoTypes model in new[] { ServoTypes.SDP_E, ServoTypes.SDE })
            {
                GlobalVariable.ServoType = model;
                using (Window response = new Window("MotorResponseSingleForm"))
                {
                    ComboBox channel = response.Get<ComboBox>("cbRetrieveItem1");
                    int count = channel.Items.Count;
                    // Opening the drop-down must neither add nor drop items; the last item differs
                    // by model.
                    response.Call("cbRetrieveItem_DropDown", channel, EventArgs.Empty);
                    Assert.Equal(count, channel.Items.Count);
                    Assert.Equal(model == ServoTypes.SDE ? "共振頻率 (Hz)" : "龍門位置差 (pulse)", channel.Items[count - 1]);
                    if (model != ServoTypes.SDE)
                        continue;
                    // Only SDE goes on to capture, and it captures item 25.
                    channel.SelectedIndex = 25;
                    Assert.Equal("U相電流 (%)", channel.Text);
                    response.Click("btnStart_Click");
                    WaitUntil(() => !response.Get<bool>("bBtnStartPush"));
                    // The U-phase current is item 0x1A, Q13 of 100 %: the peak of 2048 is 25 %.
                    Assert.Contains(":010609001A00", capture.Drive.Log);
                    Assert.Equal(25, Values(LastFigure(response).Charts[0]).Max());
                }
            }
        }

        [Fact]
        public void HoldingShiftOffersTheFullChannelListAndLettingGoOffers28()
        {
            using (Window response = new Window("MotorResponseSingleForm"))
            {
                ComboBox channel = response.Get<ComboBox>("cbRetrieveItem1");
                channel.Focus();
                // 0x0100 and 0x0101 are WM_KEYDOWN and WM_KEYUP. Each is built for the combo box's
                // handle with Shift as the key.
                foreach (int key in new[] { 0x0100, 0x0101 })
                {
                    // The key as the program's message loop hands it on, to the box with the focus.
                    Message message = Message.Create(channel.Handle, key, (IntPtr)Keys.ShiftKey, IntPtr.Zero);
                    // FilterMessage passes the message through the application's registered
                    // message filters, where the window notices Shift; the drop-down then lists
                    // every item after key down and 28 after key up.
                    Application.FilterMessage(ref message);
                    response.Call("cbRetrieveItem_DropDown", channel, EventArgs.Empty);
                    Assert.Equal(key == 0x0100 ? DSPDefine.ChannelRetrieveItems[1].Length : 28, channel.Items.Count);
                }
            }
        }

        static Figure LastFigure(Window window)
        {
            // Reads PlotForm's private tab control from the window. The newest tab's Tag holds a
            // PlotPanel, whose private figure field holds the charts of the latest capture.
            TabControl tabs = (TabControl)typeof(PlotForm).GetField("tabStrip1", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(window.Form);
            return (Figure)typeof(SDAPlotForm.Component.PlotPanel)
                .GetField("figure", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .GetValue(tabs.TabPages[tabs.TabPages.Count - 1].Tag);
        }

        [Fact]
        public void TheTuningWindowOpensWhenTheDriveFlagsItAndLanguageOnlineAndBusyReachBothWindows()
        {
            using (Window response = new Window("MotorResponseSingleForm"))
            {
                Button tuning = response.Get<Button>("btnTunning");
                // Clicking the button opens the current gain window as an MDI child of the main
                // window.
                Assert.True(tuning.Visible);
                response.Click("btnTunning_Click");
                Assert.Contains(response.Main.MdiChildren, f => f.Name == "CurrentGainAdjustForm");

                // The language is switched only for this call and restored right after, so the
                // checks that follow see zh-TW.
                GlobalVariable.CurrentLanguage = "en-US";
                ((IFunctionForm)response.Form).LanguageChanged(PublicMethod.GetLanguageFilePath());
                Assert.Equal("Motor Response", response.Form.Text);
                GlobalVariable.CurrentLanguage = "zh-TW";

                Button start = response.Get<Button>("btnStart");
                ((IFunctionForm)response.Form).OnlineModeChanged(false);
                Assert.False(start.Enabled);
                ((IFunctionForm)response.Form).OnlineModeChanged(true);
                Assert.True(start.Enabled);
                response.Main.ContinuingCommunicationFlag = true;
                Assert.False(start.Enabled);
                response.Main.ContinuingCommunicationFlag = false;
                Assert.True(start.Enabled);
            }
            // The FFT window gets the same language and online handling, and its item list is
            // translated too.
            using (Window fft = new Window("FFTForm"))
            {
                GlobalVariable.CurrentLanguage = "en-US";
                ((IFunctionForm)fft.Form).LanguageChanged(PublicMethod.GetLanguageFilePath());
                Assert.Equal("FFT Analysis", fft.Form.Text);
                Assert.Equal("Current", fft.Get<ComboBox>("cbRetrieveItem1").Items[1]);
                GlobalVariable.CurrentLanguage = "zh-TW";
                ((IFunctionForm)fft.Form).OnlineModeChanged(false);
                Assert.False(fft.Get<Button>("btnStart").Enabled);
            }
        }
    }
}
