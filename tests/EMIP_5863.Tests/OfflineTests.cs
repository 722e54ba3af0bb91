/*
 * Exercises the form without starting a device. It covers loading and saving signed XML settings
 * through settingshelper, the editing rules that tie counts, multiplier, width and phase together,
 * the chart of the three signals, the QR code of the settings, and the language choice kept in
 * user settings. Dialogs are answered through Ui helpers. SavedFile writes settings files straight
 * from register values, so Load is tested apart from Save.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using QRCoder;
using Xunit;
using Charting = System.Windows.Forms.DataVisualization.Charting;
using NVMMemory = EMIP_5863.FormMainPage.NVMMemory;

namespace EMIP_5863.Tests
{
    public class OfflineTests
    {
        /// <summary>
        /// Packs the arguments the way the form reads them. The multiplier goes into bits 7-5 of
        /// 05h, and counts are split into 09h and 0Ah (3000 gives 11 and 184). hysteresisDirection
        /// is stored in 0Bh exactly as the caller shifted it, and voltage goes into page1 00h. Only
        /// the first four text characters go into 08h-0Bh, so text must be at least four long.
        /// </summary>
        private static string SavedFile(FormRun run, string name, int multiplier, int widthPhase, int cpr, int hysteresisDirection, int voltage, string text)
        {
            NVMMemory page0 = new NVMMemory { Add_05h = multiplier << 5, Add_08h = widthPhase, Add_09h = cpr >> 8, Add_0Ah = cpr & 0xFF, Add_0Bh = hysteresisDirection };
            NVMMemory page1 = new NVMMemory { Add_00h = voltage, Add_08h = text[0], Add_09h = text[1], Add_0Ah = text[2], Add_0Bh = text[3] };
            string path = Path.Combine(run.Dir, name);
            Assert.True(settingshelper.WriteXML(path, page0, page1));
            return path;
        }

        /// <summary>
        /// Clicks Load, answers the file dialog with path, then captures the text of the message
        /// box that follows.
        /// </summary>
        private static string Load(FormRun run, string path)
        {
            string message = null;
            Action<Form>[] answers = { dialog => Ui.ChooseFile(dialog, path), Ui.ReadMessage(text => message = text) };
            Ui.Answer(() => run.Get<Button>("buttonLoad").PerformClick(), answers);
            return message;
        }

        [Fact]
        public void LoadRestoresEveryControlAndWorksOnASecondClick()
        {
            using (FormRun run = new FormRun())
            {
                run.Open();
                // The first file holds multiplier 1, width 3 and phase 1 (0x0D), and hysteresis 6
                // with direction 0 (0xC0). The second file changes the multiplier, counts and
                // text, so any value left over from the first load would show.
                string first = SavedFile(run, "first.xml", 1, 0x0D, 3000, 0xC0, 1, "LOAD");
                string second = SavedFile(run, "second.xml", 4, 0x06, 1000, 0x30, 0, "MORE");

                Ui.Answer(() => run.Get<Button>("buttonLoad").PerformClick(), dialog => Ui.ChooseFile(dialog, first));
                Assert.Equal(1, run.Get<ComboBox>("comboBoxVoltage").SelectedIndex);
                Assert.Equal(1, run.Get<ComboBox>("Ch1_UserIncIPR_List").SelectedIndex);
                Assert.Equal(3, run.Get<ComboBox>("Ch1_UserIWidth_List").SelectedIndex);
                Assert.Equal(1, run.Get<ComboBox>("Ch1_UserIPhase_List").SelectedIndex);
                Assert.Equal(3000m, run.Get<NumericUpDown>("Ch1_UserCPR_Numeric").Value);
                // 3000 × 2^1 = 6000.
                Assert.Equal("6000", run.Get<TextBox>("Ch1_UserFinalCPR_List").Text);
                Assert.Equal(6, run.Get<ComboBox>("Ch1_UserHysteresis_List").SelectedIndex);
                Assert.Equal(0, run.Get<ComboBox>("Ch1_UserDirection_List").SelectedIndex);
                // TrimEnd drops any NUL characters coming from the text bytes SavedFile never set.
                Assert.Equal("LOAD", run.Get<TextBox>("textBoxUserData").Text.TrimEnd('\0'));

                // A second load through the same button proves the dialog and its handler work
                // again after a first use.
                Ui.Answer(() => run.Get<Button>("buttonLoad").PerformClick(), dialog => Ui.ChooseFile(dialog, second));
                Assert.Equal(4, run.Get<ComboBox>("Ch1_UserIncIPR_List").SelectedIndex);
                Assert.Equal(1000m, run.Get<NumericUpDown>("Ch1_UserCPR_Numeric").Value);
                Assert.Equal("MORE", run.Get<TextBox>("textBoxUserData").Text.TrimEnd('\0'));
            }
        }

        [Fact]
        public void LoadRejectsFilesThatFailTheCheckAndKeepsTheSettings()
        {
            using (FormRun run = new FormRun())
            {
                run.Open();
                string signed = File.ReadAllText(SavedFile(run, "good.xml", 1, 0x0D, 3000, 0xC0, 1, "LOAD"));
                // The substring runs from <EMIP> through the end of </EMIP>; the 7 added is the
                // length of that closing tag.
                string record = signed.Substring(signed.IndexOf("<EMIP>"), signed.IndexOf("</EMIP>") + 7 - signed.IndexOf("<EMIP>"));
                // Four ways to fail the check: a wrong signature of the right length, the record
                // removed, the record present twice, and text that is not XML.
                string[] bad =
                {
                    System.Text.RegularExpressions.Regex.Replace(signed, "<Signature>.*</Signature>", "<Signature>" + new string('0', 40) + "</Signature>"),
                    signed.Replace(record, ""),
                    signed.Replace(record, record + record),
                    "not xml",
                };
                for (int i = 0; i < bad.Length; i++)
                {
                    string path = Path.Combine(run.Dir, "bad" + i + ".xml");
                    File.WriteAllText(path, bad[i]);
                    Assert.Equal(Properties.Strings.settingsNotValid, Load(run, path));
                    // These are the values the freshly opened form shows, so a rejected file must
                    // have changed no control.
                    Assert.Equal(1024m, run.Get<NumericUpDown>("Ch1_UserCPR_Numeric").Value);
                    Assert.Equal(0, run.Get<ComboBox>("Ch1_UserIncIPR_List").SelectedIndex);
                    Assert.Equal(1, run.Get<ComboBox>("Ch1_UserIWidth_List").SelectedIndex);
                    Assert.Equal(0, run.Get<ComboBox>("comboBoxVoltage").SelectedIndex);

                    // ReadXML is also called directly. On failure it must leave the ref arguments
                    // as they were: the same object, with its 7 still in place.
                    NVMMemory page0 = new NVMMemory { Add_0Ah = 7 }, page1 = new NVMMemory(), kept = page0;
                    Assert.False(settingshelper.ReadXML(path, ref page0, ref page1));
                    Assert.Same(kept, page0);
                    Assert.Equal(7, page0.Add_0Ah);
                }
            }
        }

        [Fact]
        public void LoadOfACountOverTheLimitShowsInvalidValueAndZero()
        {
            using (FormRun run = new FormRun())
            {
                run.Open();
                // Multiplier 3 caps counts at 2500 (20000 / 8), so 3000 is rejected. The message
                // names the count error, counts becomes 0, and the final field shows output
                // disabled instead of a number.
                string message = Load(run, SavedFile(run, "over.xml", 3, 0x06, 3000, 0xB0, 0, "OVER"));

                Assert.Equal(Properties.Strings.invalidValue + "\n - " + Properties.Strings.incError, message);
                Assert.Equal(0m, run.Get<NumericUpDown>("Ch1_UserCPR_Numeric").Value);
                Assert.Equal(Properties.Strings.outputDisabled, run.Get<TextBox>("Ch1_UserFinalCPR_List").Text);
            }
        }

        [Fact]
        public void MultiplierWidthAndZeroCountFollowTheEditingRules()
        {
            using (FormRun run = new FormRun())
            {
                run.Open();
                ComboBox multiplier = run.Get<ComboBox>("Ch1_UserIncIPR_List"), width = run.Get<ComboBox>("Ch1_UserIWidth_List"), phase = run.Get<ComboBox>("Ch1_UserIPhase_List");
                NumericUpDown counts = run.Get<NumericUpDown>("Ch1_UserCPR_Numeric");
                TextBox final = run.Get<TextBox>("Ch1_UserFinalCPR_List");

                // Counts is set while multiplier 0 allows 20000. Index 3 then lowers the maximum
                // to 2500 and clamps the value to it, giving a final count of 2500 × 8 = 20000.
                counts.Value = 20000;
                multiplier.SelectedIndex = 3;
                Assert.Equal(2500m, counts.Maximum);
                Assert.Equal(2500m, counts.Value);
                Assert.Equal("20000", final.Text);
                // At index 6, 20000 / 64 = 312.5, so the maximum is 312 and the final count is 312
                // × 64 = 19968.
                multiplier.SelectedIndex = 6;
                Assert.Equal(312m, counts.Maximum);
                Assert.Equal("19968", final.Text);
                counts.Value = 100;
                Assert.Equal("6400", final.Text);
                // Back at index 0 the maximum returns to 20000, while counts keeps 100.
                multiplier.SelectedIndex = 0;
                Assert.Equal(20000m, counts.Maximum);
                Assert.Equal("100", final.Text);

                // Width 3 selects phase 1 and width 0 selects phase 2, whatever phase was before.
                width.SelectedIndex = 3;
                Assert.Equal(1, phase.SelectedIndex);
                width.SelectedIndex = 0;
                Assert.Equal(2, phase.SelectedIndex);

                // Zero counts disables width and phase and shows output disabled; any non-zero
                // count restores both.
                counts.Value = 0;
                Assert.False(phase.Enabled);
                Assert.False(width.Enabled);
                Assert.Equal(Properties.Strings.outputDisabled, final.Text);
                counts.Value = 5;
                Assert.True(phase.Enabled && width.Enabled);
                Assert.Equal("5", final.Text);
            }
        }

        /// <summary>
        /// Flattens a series into x, y pairs, so Take(8) compares its first four points.
        /// </summary>
        private static double[] Wave(Charting.Chart chart, int series)
        {
            return chart.Series[series].Points.SelectMany(point => new[] { point.XValue, point.YValues[0] }).ToArray();
        }

        [Fact]
        public void ChangingDirectionWidthOrPhaseRedrawsTheSignals()
        {
            using (FormRun run = new FormRun())
            {
                run.Open();
                Charting.Chart chart = run.Get<Charting.Chart>("chartINC");
                ComboBox direction = run.Get<ComboBox>("Ch1_UserDirection_List"), width = run.Get<ComboBox>("Ch1_UserIWidth_List"), phase = run.Get<ComboBox>("Ch1_UserIPhase_List");

                // Points come in pairs at each edge, which draws the vertical steps. With
                // direction 0 the second series steps at x 1 and 3, one unit ahead of the first at
                // 2 and 4. The third series is high (level 3) from x 8 to 10.
                direction.SelectedIndex = 0;
                Assert.Equal(new double[] { 0, 9, 2, 9, 2, 7, 4, 7 }, Wave(chart, 0).Take(8));
                Assert.Equal(new double[] { 0, 6, 1, 6, 1, 4, 3, 4 }, Wave(chart, 1).Take(8));
                Assert.Equal(new double[] { 0, 1, 8, 1, 8, 3, 10, 3, 10, 1, 16, 1 }, Wave(chart, 2));
                // Phase 0 moves that pulse to start at 6, keeping its length of 2. Width 3 then
                // stretches it to run from 6 to 10.
                phase.SelectedIndex = 0;
                Assert.Equal(new double[] { 0, 1, 6, 1, 6, 3, 8, 3, 8, 1, 16, 1 }, Wave(chart, 2));
                width.SelectedIndex = 3;
                Assert.Equal(new double[] { 0, 1, 6, 1, 6, 3, 10, 3, 10, 1, 16, 1 }, Wave(chart, 2));

                // Direction 1 swaps which of the first two series steps first. It also redraws the
                // third series as high from 3 to 7, with its last point at 14, where the X axis
                // now ends.
                direction.SelectedIndex = 1;
                Assert.Equal(16, chart.Series[0].Points.Count);
                Assert.Equal(new double[] { 0, 9, 1, 9, 1, 7, 3, 7 }, Wave(chart, 0).Take(8));
                Assert.Equal(new double[] { 0, 6, 2, 6, 2, 4, 4, 4 }, Wave(chart, 1).Take(8));
                Assert.Equal(new double[] { 0, 1, 3, 1, 3, 3, 7, 3, 7, 1, 14, 1 }, Wave(chart, 2));
                Assert.Equal(14, chart.ChartAreas[0].AxisX.Maximum);
            }
        }

        /// <summary>
        /// Encodes an image as PNG bytes so that two images can be compared byte for byte.
        /// </summary>
        private static byte[] Png(Image image)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                image.Save(stream, ImageFormat.Png);
                return stream.ToArray();
            }
        }

        [Fact]
        public void QrCodeEncodesTheSettingsAndSavesInEveryFormat()
        {
            using (FormRun run = new FormRun())
            {
                run.Open();
                run.Get<TextBox>("textBoxUserData").Text = "QR-1";
                // The text lists the settings of the freshly opened form plus the user text set
                // above, one setting per line.
                string text = "User Data QR-1\nElectrical Interface 5 V\nIndex Pulses per Revolution 1\nCounts per Index 1024\n" +
                    "Pulses per Revolution 1024\nIndex Pulse Phase Shift 180°\nIndex Pulse Width 180°\nHysteresis 5\nRotation Direction CCW";
                // The expected image is generated independently with QRCoder, using error
                // correction level Q and 20 pixels per module.
                byte[] expected = Png(new QRCode(new QRCodeGenerator().CreateQrCode(text, QRCodeGenerator.ECCLevel.Q)).GetGraphic(20));
                Assert.Equal(expected, Png(run.Get<PictureBox>("pictureBoxQRCode").Image));

                // File signatures in the order of the save dialog's filter list. filter is
                // 1-based, like FileDialog.FilterIndex.
                string[] starts = { "BM", "\xFF\xD8", "\x89PNG", "II*", "%PDF", "%!PS", "<svg" };
                string[] extensions = { "bmp", "jpg", "png", "tiff", "pdf", "ps", "svg" };
                for (int i = 0; i < starts.Length; i++)
                {
                    string path = Path.Combine(run.Dir, "qr." + extensions[i]);
                    int filter = i + 1;
                    Ui.Answer(() => run.Get<Button>("buttonSaveQRCode").PerformClick(), dialog => Ui.ChooseFile(dialog, path, filter));
                    byte[] saved = File.ReadAllBytes(path);
                    File.Delete(path); // Mono's next file dialog would make thumbnails of it on a thread that outlives the dialog
                    // Code page 28591 (ISO-8859-1) maps each byte to the char of the same value,
                    // so binary headers such as 0xFF 0xD8 can be compared as strings. TrimStart
                    // lets a text format begin after whitespace.
                    Assert.StartsWith(starts[i], System.Text.Encoding.GetEncoding(28591).GetString(saved).TrimStart());
                    if (extensions[i] == "png")
                        Assert.Equal(expected, saved);
                }
            }
        }

        [Fact]
        public void SaveProposesTheNameFromTheSelectionsAndWritesSignedXml()
        {
            using (FormRun run = new FormRun())
            {
                run.Open();
                // Each selection maps to one part of the proposed name. Voltage 1 gives 8-30 V,
                // multiplier 2 gives 4 IPR, and 1000 × 4 gives 4000 CPR. Phase 3 gives 270° shift,
                // width 0 gives 90° width, and direction 0 gives CW. Width is set before phase so
                // that the width rule does not overwrite phase 3.
                run.Get<ComboBox>("comboBoxVoltage").SelectedIndex = 1;
                run.Get<ComboBox>("Ch1_UserIncIPR_List").SelectedIndex = 2;
                run.Get<NumericUpDown>("Ch1_UserCPR_Numeric").Value = 1000;
                run.Get<ComboBox>("Ch1_UserIWidth_List").SelectedIndex = 0;
                run.Get<ComboBox>("Ch1_UserIPhase_List").SelectedIndex = 3;
                run.Get<ComboBox>("Ch1_UserHysteresis_List").SelectedIndex = 4;
                run.Get<ComboBox>("Ch1_UserDirection_List").SelectedIndex = 0;
                run.Get<TextBox>("textBoxUserData").Text = "SAVE";
                string path = Path.Combine(run.Dir, "saved.xml"), proposed = null;

                // The proposed name is read from the dialog before ChooseFile replaces it with the
                // test path.
                Ui.Answer(() => run.Get<Button>("buttonSave").PerformClick(), dialog =>
                {
                    proposed = run.Get<SaveFileDialog>("SaveFileDialog").FileName;
                    Ui.ChooseFile(dialog, path);
                });

                Assert.Equal("8-30 V_4 IPR_4000 CPR_270° Shift_90° Width_4 Hyst_CW.xml", proposed);
                // The file must carry a signature of 40 hex digits. Reading it back must pass the
                // check and give the registers packed as in SavedFile, with 0Ch at 0 after the
                // four-character text.
                Assert.Matches("<Signature>[0-9a-f]{40}</Signature>", File.ReadAllText(path));
                NVMMemory page0 = new NVMMemory(), page1 = new NVMMemory();
                Assert.True(settingshelper.ReadXML(path, ref page0, ref page1));
                Assert.Equal(new[] { 2 << 5, 3, 1000 >> 8, 1000 & 0xFF, 4 << 5 }, new[] { page0.Add_05h, page0.Add_08h, page0.Add_09h, page0.Add_0Ah, page0.Add_0Bh });
                Assert.Equal(new[] { 1, 'S', 'A', 'V', 'E', 0 }, new[] { page1.Add_00h, page1.Add_08h, page1.Add_09h, page1.Add_0Ah, page1.Add_0Bh, page1.Add_0Ch });
            }
        }

        [Fact]
        public void ItalianRelabelsTheFormIsSavedAndOpensTheNextStart()
        {
            // Controls whose text comes from the Strings resource stored under the control's own
            // name.
            string[] controls =
            {
                "groupBoxEnc", "labelFW", "labelOrderID", "labelDate", "labelUserData", "labelElInt", "labelIPR", "labelCPI",
                "labelPPR", "labelIndexPhShift", "labelIndexWidth", "labelHysteresis", "labelDir", "UserConfig_Read",
                "UserConfig_WriteStore", "groupBoxInc", "groupBoxFile", "buttonLoad", "buttonSave", "groupBoxLanguage",
                "groupBoxQRCode", "buttonSaveQRCode",
            };
            CultureInfo italian = CultureInfo.GetCultureInfo("it-IT");
            using (FormRun run = new FormRun())
            {
                FormMainPage form = run.Open();
                // Index 1 is Italian. The title and every listed control change at once, without
                // reopening the form.
                run.Get<ComboBox>("comboBoxLanguage").SelectedIndex = 1;
                Assert.StartsWith("EMIP Programmazione... (", form.Text);
                foreach (string name in controls)
                    Assert.Equal(Properties.Strings.ResourceManager.GetString(name, italian), run.Get<Control>(name).Text);

                // Reload discards the in-memory settings and reads the stored ones, so the
                // reopened form can only be Italian if the choice was saved.
                run.Close();
                Properties.Settings.Default.Reload();
                form = run.Open();
                Assert.Equal(1, run.Get<ComboBox>("comboBoxLanguage").SelectedIndex);
                Assert.StartsWith("EMIP Programmazione... (", form.Text);
                Assert.Equal("Carica", run.Get<Button>("buttonLoad").Text);

                run.Get<ComboBox>("comboBoxLanguage").SelectedIndex = 0;
                Assert.StartsWith("EMIP Programming... (", form.Text);
                Assert.Equal("Load", run.Get<Button>("buttonLoad").Text);
                // Reloading again proves that switching back to index 0 was saved as well, not
                // only set in memory.
                Properties.Settings.Default.Reload();
                Assert.Equal(0, Properties.Settings.Default.LangIndex);
            }
        }
    }
}
