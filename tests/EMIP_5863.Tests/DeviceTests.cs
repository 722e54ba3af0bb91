/*
 * Drives the main form against a device that FormRun starts on a serial port. Each test opens the
 * form, connects, and then checks the controls, the status label and LED, and the encoder.txt
 * lines in the run's directory. Connect and Page are the shared helpers. The tests cover the port
 * search, connect and disconnect, a port that never answers, a read, a read of an out-of-range
 * count, a verified write and a refused write.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EMIP_5863.Tests
{
    public class DeviceTests
    {
        // Page 0: multiplier index 2, width 3 with phase 1, 500 counts, hysteresis 3, direction 0.
        // Page 1: voltage 1, order ID 123456, date 2025-03-04 22:32:32 UTC, user text "ENC-0001".
        private const string Encoder = "version 01 02 0F\npassword 00 00 00 00 00 00 00\n" +
            "page0 00 00 00 00 00 40 00 00 0D 01 F4 60 00 00 00 00\npage1 01 01 E2 40 2F 5A 3C 00 45 4E 43 2D 30 30 30 31\n";

        /// <summary>
        /// Starts the device before opening the form so that the port search finds it, then clicks
        /// Connect. It waits until both Read and the connect button are enabled again, which marks
        /// the end of the connect sequence that fills the factory fields.
        /// </summary>
        private static FormMainPage Connect(FormRun run, string encoder)
        {
            run.StartDevice(encoder);
            FormMainPage form = run.Open();
            Ui.Click(form.ConnectDisconnectButton);
            Ui.WaitFor(() => run.Get<Button>("UserConfig_Read").Enabled && form.ConnectDisconnectButton.Enabled, 10000);
            return form;
        }

        /// <summary>
        /// Returns the hex bytes after the page's name as numbers, so index n is register n (for
        /// page0, index 5 is register 05h). Single throws when the line is missing or appears
        /// twice.
        /// </summary>
        private static int[] Page(FormRun run, string name)
        {
            string line = File.ReadAllLines(Path.Combine(run.Dir, "encoder.txt")).Single(l => l.StartsWith(name + " "));
            return line.Split(' ').Skip(1).Select(b => Convert.ToInt32(b, 16)).ToArray();
        }

        [Fact]
        public void SearchFindsTheAdapterOnceItAppears()
        {
            using (FormRun run = new FormRun())
            {
                FormMainPage form = run.Open();
                // With no device started, the form reports not-found and keeps Connect disabled;
                // the later wait proves the search keeps running and picks up the port.
                Assert.Equal("EMIP Device not found, or driver is not installed", form.GUIStatusLabel.Text);
                Assert.False(form.ConnectDisconnectButton.Enabled);

                run.StartDevice(Encoder);
                Ui.WaitFor(() => form.GUIStatusLabel.Text == "EMIP COM7" && form.ConnectDisconnectButton.Enabled);
            }
        }

        [Fact]
        public void ConnectReadsTheFactoryDataAndASecondClickDisconnects()
        {
            using (FormRun run = new FormRun())
            {
                FormMainPage form = Connect(run, Encoder);

                // Version bytes 01 02 0F give 1.2.15. The date is compared in local time because
                // the form shows the stored UTC time converted and formatted day first.
                Assert.Equal("1.2.15", run.Get<TextBox>("textBoxFWVer").Text);
                Assert.Equal("123456", run.Get<TextBox>("textBoxorderID").Text);
                Assert.Equal(new DateTime(2025, 3, 4, 22, 32, 32, DateTimeKind.Utc).ToLocalTime().ToString("dd/MM/yyyy HH:mm"), run.Get<TextBox>("textBoxDate").Text);
                Assert.Equal(1, run.Get<ComboBox>("comboBoxVoltage").SelectedIndex);
                Assert.True(run.Get<Button>("UserConfig_WriteStore").Enabled);
                // Assert.Same checks for the very GreenLED object, not merely a picture that looks
                // equal.
                Assert.Same(run.Get<object>("GreenLED"), run.Get<PictureBox>("pictureBoxStatus").Image);
                Assert.Equal("EMIP COM7" + Properties.Strings.encFound, form.GUIStatusLabel.Text);

                // The second click disconnects without any wait: the status drops the port name,
                // and the three factory fields are cleared, checked together as one empty string.
                Ui.Click(form.ConnectDisconnectButton);
                Assert.False(form.Connected);
                Assert.Equal("EMIP" + Properties.Strings.disconnected, form.GUIStatusLabel.Text);
                Assert.Equal("", run.Get<TextBox>("textBoxFWVer").Text + run.Get<TextBox>("textBoxorderID").Text + run.Get<TextBox>("textBoxDate").Text);
                Assert.False(run.Get<Button>("UserConfig_Read").Enabled || run.Get<Button>("UserConfig_WriteStore").Enabled);
            }
        }

        [Fact]
        public void APortThatNeverAnswersTimesOutAfterTenSeconds()
        {
            using (FormRun run = new FormRun())
            {
                // null starts a port with no encoder behind it, so the connect request never gets
                // an answer.
                run.StartDevice(null);
                FormMainPage form = run.Open();
                Stopwatch watch = Stopwatch.StartNew();
                Ui.Click(form.ConnectDisconnectButton);

                Ui.WaitFor(() => !form.Connected, 20000);
                // The lower bound of 9500 allows a little slack below the ten-second timeout. The
                // form must then report the timeout, show the red LED and re-enable the button for
                // another try.
                Assert.InRange(watch.ElapsedMilliseconds, 9500, 20000);
                Assert.Equal("EMIP" + Properties.Strings.timeout, form.GUIStatusLabel.Text);
                Assert.Same(run.Get<object>("RedLED"), run.Get<PictureBox>("pictureBoxStatus").Image);
                Assert.True(form.ConnectDisconnectButton.Enabled);
            }
        }

        [Fact]
        public void ReadFillsEveryFieldFromBothPages()
        {
            using (FormRun run = new FormRun())
            {
                FormMainPage form = Connect(run, Encoder);
                // Voltage is first moved away from the stored value so that the read is seen to
                // put index 1 back.
                run.Get<ComboBox>("comboBoxVoltage").SelectedIndex = 0;
                run.Get<Button>("UserConfig_Read").PerformClick();

                Assert.Equal("EMIP COM7" + Properties.Strings.userReadCompleted, form.GUIStatusLabel.Text);
                // Expected values follow the page0 layout. Bits 7-5 of 05h hold the multiplier
                // (0x40 gives 2). Register 08h holds width × 4 + phase (0x0D gives 3 and 1).
                // Registers 09h-0Ah hold the count (01 F4 gives 500). In 0Bh, bits 7-5 hold
                // hysteresis and bit 4 direction (0x60 gives 3 and 0).
                Assert.Equal(2, run.Get<ComboBox>("Ch1_UserIncIPR_List").SelectedIndex);
                Assert.Equal(3, run.Get<ComboBox>("Ch1_UserIWidth_List").SelectedIndex);
                Assert.Equal(1, run.Get<ComboBox>("Ch1_UserIPhase_List").SelectedIndex);
                Assert.Equal(500m, run.Get<NumericUpDown>("Ch1_UserCPR_Numeric").Value);
                // The final count is counts × 2^multiplier index: 500 × 4 = 2000.
                Assert.Equal("2000", run.Get<TextBox>("Ch1_UserFinalCPR_List").Text);
                Assert.Equal(3, run.Get<ComboBox>("Ch1_UserHysteresis_List").SelectedIndex);
                Assert.Equal(0, run.Get<ComboBox>("Ch1_UserDirection_List").SelectedIndex);
                Assert.Equal(1, run.Get<ComboBox>("comboBoxVoltage").SelectedIndex);
                Assert.Equal("ENC-0001", run.Get<TextBox>("textBoxUserData").Text);
                Assert.Same(run.Get<object>("GreenLED"), run.Get<PictureBox>("pictureBoxStatus").Image);
            }
        }

        [Fact]
        public void ReadOfACountOverTheLimitShowsInvalidValueAndZero()
        {
            using (FormRun run = new FormRun())
            {
                // Replaces the count bytes 01 F4 (500) with 13 89 (5000). The read reports this in
                // a message box, whose text is captured here, and sets counts to 0.
                Connect(run, Encoder.Replace("0D 01 F4", "0D 13 89"));
                string message = null;
                Ui.Answer(() => run.Get<Button>("UserConfig_Read").PerformClick(), Ui.ReadMessage(text => message = text));

                Assert.Equal(Properties.Strings.invalidValue + "\n - " + Properties.Strings.incError, message);
                Assert.Equal(0m, run.Get<NumericUpDown>("Ch1_UserCPR_Numeric").Value);
            }
        }

        [Fact]
        public void WriteStoresBothPagesAndVerifiesThem()
        {
            using (FormRun run = new FormRun())
            {
                FormMainPage form = Connect(run, Encoder);
                // Every field is changed from what the encoder holds, so the bytes written back
                // can only come from the controls.
                run.Get<ComboBox>("comboBoxVoltage").SelectedIndex = 0;
                run.Get<ComboBox>("Ch1_UserIncIPR_List").SelectedIndex = 1;
                run.Get<NumericUpDown>("Ch1_UserCPR_Numeric").Value = 3000;
                run.Get<ComboBox>("Ch1_UserIWidth_List").SelectedIndex = 0;
                run.Get<ComboBox>("Ch1_UserHysteresis_List").SelectedIndex = 7;
                run.Get<ComboBox>("Ch1_UserDirection_List").SelectedIndex = 1;
                run.Get<TextBox>("textBoxUserData").Text = "NEWTEXT1";
                run.Get<Button>("UserConfig_WriteStore").PerformClick();

                Assert.Equal("EMIP COM7" + Properties.Strings.userWriteVerifyCompleted, form.GUIStatusLabel.Text);
                Assert.Same(run.Get<object>("GreenLED"), run.Get<PictureBox>("pictureBoxStatus").Image);
                // Checks registers 05h and 08h-0Bh. Multiplier 1 gives 0x20. Width 0 gives 0x02,
                // because choosing width 0 sets phase 2. The count 3000 is split into its high and
                // low bytes. Hysteresis 7 with direction 1 gives 0xF0.
                Assert.Equal(new[] { 0x20, 0x02, 3000 >> 8, 3000 & 0xFF, 0xF0 }, Page(run, "page0").Where((b, i) => i == 5 || (i >= 8 && i <= 11)));
                // Page1 holds voltage 0 at 00h, the order ID and date bytes unchanged at 01h-07h,
                // and the eight text characters at 08h-0Fh.
                Assert.Equal(new[] { 0, 0x01, 0xE2, 0x40, 0x2F, 0x5A, 0x3C, 0x00 }.Concat("NEWTEXT1".Select(c => (int)c)), Page(run, "page1"));
            }
        }

        [Fact]
        public void AWriteTheDeviceRefusesFailsVerificationAndDisconnects()
        {
            using (FormRun run = new FormRun())
            {
                // Only the password line differs from the encoder the other tests use, and with it
                // the device refuses the write. The form must report failed verification, show the
                // red LED and disconnect.
                FormMainPage form = Connect(run, Encoder.Replace("password 00 00 00 00 00 00 00", "password 01 02 03 04 05 06 07"));
                run.Get<TextBox>("textBoxUserData").Text = "REFUSED!";
                run.Get<Button>("UserConfig_WriteStore").PerformClick();

                Assert.Equal("EMIP" + Properties.Strings.userVerifyFailed, form.GUIStatusLabel.Text);
                Assert.Same(run.Get<object>("RedLED"), run.Get<PictureBox>("pictureBoxStatus").Image);
                Assert.False(form.Connected);
                // Page1 from 08h onward still holds the old text, which proves nothing was stored.
                Assert.Equal("ENC-0001", new string(Page(run, "page1").Skip(8).Select(b => (char)b).ToArray()));
            }
        }
    }
}
