/*
 * Drives a device over a serial text protocol and maps two sixteen-address memory pages onto the
 * form's controls. The connect button opens the adapter port found through WMI and starts
 * SerialThread, which waits for a firmware version and reads page 1; Read and Write then run
 * UserData_ReadAll or UserConfig_WriteStore_Click. The settings controls' change handlers copy
 * values into the static Ch1_UserConfig and call updateCfgStr, which rebuilds the QR text and
 * image. LoadSettings decodes a page pair into the controls for defaults and loaded files, and
 * Save and Write pack Ch1_UserConfig with the same bit layout.
 */
using System;
using System.IO.Ports;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Resources;
using System.Threading;
using System.Globalization;
using QRCoder;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;
using System.Drawing.Imaging;
using Charting = System.Windows.Forms.DataVisualization.Charting;

namespace EMIP_5863
{
    public class FormMainPage : Form
    {
        /// <summary>
        /// Static handle to the form, assigned in the constructor only after InitializeComponent
        /// and the language selection, so a language handler run during construction finds it null
        /// and skips the title update.
        /// </summary>
        internal static FormMainPage t_FormMainPage;

        //LOAD USER CONFIG VARIABLES
        private static UInt32 _minDate = (uint)new DateTimeOffset(2000, 1, 1, 0, 0, 0, TimeSpan.Zero).ToUnixTimeSeconds();
        /// <summary>
        /// _minDate is the Unix time of 2000-01-01 UTC, 946684800 seconds, and _maxDate that of
        /// 2100-01-01 UTC, 4102444800, which still fits in UInt32. Device dates are kept as seconds
        /// counted from _minDate.
        /// </summary>
        private static UInt32 _maxDate = (uint)new DateTimeOffset(2100, 1, 1, 0, 0, 0, TimeSpan.Zero).ToUnixTimeSeconds();


        private static FileVersionInfo FVI = System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
        /// <summary>
        /// Renders the running assembly's file major and minor parts as "(major.minor)"; it is
        /// appended to the window title in the constructor and again after a language switch.
        /// </summary>
        public static string ver = string.Format("({0}.{1})", FVI.FileMajorPart, FVI.FileMinorPart);

        //Text encoded in the QR code
        private static string cfgStr = "";

        //User Config Object
        public static UserConfig Ch1_UserConfig = new UserConfig();

        /// <summary>
        /// Last numeric value copied into Ch1_UserConfig.CPR; the ValueChanged handler compares the
        /// box against it to tell a new value from a repeat.
        /// </summary>
        private int Ch1_UserCPR_Numeric_PrevValue;

        /// <summary>
        /// Working copy of the editable settings, filled by the control change handlers and read
        /// when packing pages for Save and Write. I_Multi, I_Width, I_Phase, Hysteresis and
        /// Direction hold combo box indexes and CPR the numeric value; UserData mirrors page 1
        /// bytes, with index 0 taking the voltage choice and 8 to 15 the ASCII user text.
        /// </summary>
        public class UserConfig
        {
            public Int32 I_Multi;
            public Int32 Config_Set;
            public Int32 I_Phase;
            public Int32 I_Width;
            public Int32 CPR;
            public Int32 Hysteresis;
            public Int32 Direction;
            public byte[] UserData = new byte[16];
        }

        //NVM MEMORY Structure
        public class NVMMemory
        {
            /// <summary>
            /// One page of sixteen addresses, one field per address 0x00 to 0x0F, each holding a
            /// byte value in an Int32. Decoders mask each field to the bits they need before use.
            /// Page 0 carries the incremental settings and page 1 the voltage, order number, date
            /// and user text.
            /// </summary>
            public Int32 Add_00h, Add_01h, Add_02h, Add_03h, Add_04h, Add_05h, Add_06h, Add_07h;
            public Int32 Add_08h, Add_09h, Add_0Ah, Add_0Bh, Add_0Ch, Add_0Dh, Add_0Eh, Add_0Fh;
        }


        /// <summary>
        /// Icons and LED images swapped into the connect button and pictureBoxStatus: gray while
        /// connecting, yellow during a transfer, green on success and red on failure.
        /// </summary>
        private Bitmap DisconnectIcon = Properties.Resources.DisconnectIconRedMinetia01;
        private Bitmap DisconnectIconBlur = Properties.Resources.DisconnectIconBlurRedMinetia01;
        private Bitmap ConnectIcon =  Properties.Resources.ConnectIconRedMinetia01;
        private Bitmap RedLED = Properties.Resources.red;
        private Bitmap GreenLED = Properties.Resources.green;
        private Bitmap YellowLED = Properties.Resources.yellow;
        private Bitmap GrayLED = Properties.Resources.gray;


        //Channel Selection
        private int ChannelSelection = 1;

        //Password Recorded
        public Int32[] Ch1_Password = new Int32[7];

        //Receive Frame from COM port
        private const Int32 ComPort_RxFrameSize = 36;
        /// <summary>
        /// Holds the last reply, replaced by each ReadTo result, so its length is the reply length
        /// without the "&lt;\r\n" terminator rather than ComPort_RxFrameSize.
        /// </summary>
        private char[] RxFrame = new char[ComPort_RxFrameSize];

        //Trasnmit framse is always 38 characters
        //Receive frame can be either 20 character (when one channl Rx is active) or 36 character
        private const Int32 ComPort_TxFrameSize = 38;
        /// <summary>
        /// A channel block is 17 characters: an active flag 'Y' or 'N', one hex digit with the
        /// command count, and three 5-character slots at offsets 2, 7 and 12 holding an operation
        /// letter, a two-digit hex address and a two-digit hex data value. Two blocks plus '&gt;',
        /// the type letter, '&lt;' and '\r' make the 38 characters of ComPort_TxFrameSize.
        /// </summary>
        private const Int32 ComPort_ChannelFrameSize = 17;

        //Public COM Variables
        public SerialPort ComPort;
        /// <summary>
        /// Set true once the port opens and false in disconnectCom; every frame function checks it
        /// together with ComPort.IsOpen before touching the port.
        /// </summary>
        public Boolean Connected = false;

		//Serial COM Port
		string emip_com = "";

        //Serial and search Thread
        private Thread serialthread;
        /// <summary>
        /// searchthread runs SearchThread while no adapter is present and serialthread runs the
        /// version handshake in SerialThread; both are aborted when the form closes.
        /// </summary>
        private Thread searchthread;


        private SaveFileDialog SaveFileDialog;
        private Label label1;
        public Label GUIStatusLabel;
        private PictureBox pictureBoxLogo;
        private Button buttonLoad;
        private Button buttonSave;
        private OpenFileDialog OpenFileDialog;
        private Label label72;
        private Label label71;
        private Label label70;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartINC;
        private GroupBox groupBoxInc;
        private GroupBox groupBoxFile;
        private Label labelIPR;
        private Label labelIndexPhShift;
        private Label labelHysteresis;
        private Label labelDir;
        private Label labelElInt;
        private Label labelCPI;
        private Label labelOrderID;
        private Label labelPPR;
        private Label labelUserData;
        private Label labelDate;
        private Label labelFW;
        private TextBox textBoxorderID;
        private NumericUpDown Ch1_UserCPR_Numeric;
        private TextBox textBoxFWVer;
        private ComboBox Ch1_UserIncIPR_List;
        private ComboBox comboBoxVoltage;
        private ComboBox Ch1_UserIPhase_List;
        private Button UserConfig_Read;
        private TextBox Ch1_UserFinalCPR_List;
        private PictureBox pictureBoxStatus;
        private Button UserConfig_WriteStore;
        private ComboBox Ch1_UserIWidth_List;
        private TextBox textBoxUserData;
        private ComboBox Ch1_UserHysteresis_List;
        private TextBox textBoxDate;
        private ComboBox Ch1_UserDirection_List;
        private Label labelIndexWidth;
        private System.ComponentModel.IContainer components;
        public PictureBox ConnectDisconnectButton;
		private GroupBox groupBoxEnc;
        private Button buttonSaveQRCode;
        private PictureBox pictureBoxQRCode;
        private GroupBox groupBoxQRCode;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private GroupBox groupBoxLanguage;
        private ComboBox comboBoxLanguage;

        /// <summary>
        /// Order matters: controls must exist before the saved language index is applied,
        /// LoadSettings then fills the controls from a default page pair, and their change handlers
        /// set Ch1_UserConfig, the chart and the QR text before init_serial looks for the adapter.
        /// </summary>
        public FormMainPage()
        {
            InitializeComponent();

            // A saved index other than -1 changes the selection and raises
            // comboBoxLanguage_SelectedIndexChanged, which relabels the controls and saves the
            // setting again.
            comboBoxLanguage.SelectedIndex = Properties.Settings.Default.LangIndex;

            CheckForIllegalCrossThreadCalls = false;

            t_FormMainPage = this;
            //Assign version to main form
            t_FormMainPage.Text = Properties.Settings.Default.KitName + " "+ Properties.Strings.prgSW + " " + ver;


            //Connect/Disconnect button icon
            ConnectDisconnectButton.Image = DisconnectIcon;
            //Connect/Disconnect button disabled
            ConnectDisconnectButton.Enabled = false;


            // The seven password values are sent to device addresses 24 to 30 in this order at the
            // start of every page read and write.
            Ch1_Password[0] = 0x00;
            Ch1_Password[1] = 0x00;
            Ch1_Password[2] = 0x00;
            Ch1_Password[3] = 0x00;
            Ch1_Password[4] = 0x00;
            Ch1_Password[5] = 0x00;
            Ch1_Password[6] = 0x00;

			GUIStatusLabel.Text = "";


            Connected = false;
            // Read and Write stay disabled until SerialThread completes a successful factory read.
            UserConfig_Read.Enabled = false;
            UserConfig_WriteStore.Enabled = false;


            // Default pages: settings is passed as page 0 and inc as page 1. Decoded by
            // LoadSettings, page 0 gives IPR index 0, width index 1 and phase 2 from 0x06, CPR
            // (0x04 << 8) | 0x00 = 1024 from addresses 9 and 10, and hysteresis 5 and direction 1
            // from 0xB0.
            NVMMemory settings = new NVMMemory();
            NVMMemory inc = new NVMMemory();

            //BODY FACTORY CALIBRATION PAGE
            settings.Add_00h = 0x00; settings.Add_01h = 0x00; settings.Add_02h = 0x00; settings.Add_03h = 0x00;
            settings.Add_04h = 0x00; settings.Add_05h = 0x00; settings.Add_06h = 0x00; settings.Add_07h = 0x00;
            settings.Add_08h = 0x06; settings.Add_09h = 0x04; settings.Add_0Ah = 0x00; settings.Add_0Bh = 0xB0;
            settings.Add_0Ch = 0x00; settings.Add_0Dh = 0x00; settings.Add_0Eh = 0x00; settings.Add_0Fh = 0x00;

            //I INCREMENTAL PAGE
            inc.Add_00h = 0x00; inc.Add_01h = 0x00; inc.Add_02h = 0x00; inc.Add_03h = 0x00;
            inc.Add_04h = 0x00; inc.Add_05h = 0x00; inc.Add_06h = 0x00; inc.Add_07h = 0x00;
            inc.Add_08h = 0x00; inc.Add_09h = 0x00; inc.Add_0Ah = 0x00; inc.Add_0Bh = 0x00;
            inc.Add_0Ch = 0x00; inc.Add_0Dh = 0x00; inc.Add_0Eh = 0x00; inc.Add_0Fh = 0x00;
            // Assigning the combo and numeric values here runs their handlers, so Ch1_UserConfig
            // and the chart match the controls from the start.
            LoadSettings(settings, inc);

            init_serial();
        }

		/// <summary>
		/// Queries WMI for Plug and Play entities of one device class and returns the
		/// "COM&lt;n&gt;" text found in the Name of the first entity whose DeviceID contains the
		/// marker text, for example "COM7" from a Name ending in "(COM7)". Returns an empty string
		/// when nothing matches, which init_serial and SearchThread treat as not found.
		/// </summary>
		string search_com()
		{
			string comname = "";
			int k = 0;

            //wmi search specific ports
            using (System.Management.ManagementObjectSearcher wmiSearcher = new System.Management.ManagementObjectSearcher(@"root\CIMV2", "SELECT * FROM Win32_PnPEntity WHERE ClassGuid=\"{4d36e978-e325-11ce-bfc1-08002be10318}\""))
            using (System.Management.ManagementObjectCollection wmiCollection = wmiSearcher.Get())

            //get the right com port
            foreach (System.Management.ManagementObject wmiObject in wmiCollection)
            {
                if (k < wmiCollection.Count)
                {
                    //retrieve "COMXX"
                    Match match = Regex.Match(wmiObject.GetPropertyValue("Name").ToString(), @"COM\d+");

                    // The first device that passes both tests is returned at once; later matches
                    // are never looked at.
                    if (match.Success && wmiObject.GetPropertyValue("DeviceID").ToString().Contains("ELTRAPRG"))
                    {
                        comname = match.Value;
                        return comname;
                    }
                }
                k = k + 1;
            }
            return comname;
		}

		/// <summary>
		/// Runs one search on the calling thread; with no adapter it greys and disables the connect
		/// button and starts SearchThread to keep looking, otherwise it shows the port name and
		/// enables the button.
		/// </summary>
		void init_serial()
		{
			emip_com = search_com();

            //disable connect button
            if (emip_com == "")
            {
                ControlHelper.UpdatePicture(ConnectDisconnectButton, DisconnectIconBlur);
                ControlHelper.EnablePicture(ConnectDisconnectButton, false);
                ControlHelper.UpdateTextbox(GUIStatusLabel, Properties.Settings.Default.KitName + " " + Properties.Strings.adapterNotFound);
                searchthread = new Thread(SearchThread);
                searchthread.Start();
            }
            else
            {
                ControlHelper.UpdateTextbox(GUIStatusLabel, Properties.Settings.Default.KitName + " " + emip_com);
                ControlHelper.UpdatePicture(ConnectDisconnectButton, DisconnectIcon);
                ControlHelper.EnablePicture(ConnectDisconnectButton, true);
            }
		}

        //Convert DateTimeOffset to UInt32 seconds since 2000
        private static UInt32 GetTimeAsUInt32(DateTimeOffset dt)
        {
            // Accepts instants from 2000-01-01 to 2100-01-01 UTC, both ends included, and returns
            // seconds since 2000: 2000-01-02 00:00 UTC gives 946771200 - 946684800 = 86400.
            // Anything outside that range throws ArgumentOutOfRangeException.
            if ((UInt32)dt.ToUnixTimeSeconds() < _minDate || (UInt32)dt.ToUnixTimeSeconds() > _maxDate)
            {
                throw new ArgumentOutOfRangeException(nameof(dt), dt, "Must be between 2000 and 2100.");
            }
            return (UInt32)dt.ToUnixTimeSeconds() - _minDate;
        }

        //Convert UInt32 seconds since 2000 to DateTimeOffset
        public static DateTimeOffset GetTimeFromUInt32(UInt32 value)
        {
            // Inverse of GetTimeAsUInt32: 86400 becomes 2000-01-02 00:00 with a zero offset;
            // callers convert it with ToLocalTime for display.
            return DateTimeOffset.FromUnixTimeSeconds(value + _minDate);
        }

		/// <summary>
		/// Polls the firmware version until a non-zero answer arrives or ten seconds pass. Each
		/// attempt takes at least the 100 ms pause inside FrameTransmit and up to another 100 ms
		/// waiting for the reply. On the first answer it shows the version and reads page 1 through
		/// UserData_ReadFactory, which disconnects by itself on a timeout or exception.
		/// </summary>
		void SerialThread()
        {
            Int32[] Version = new Int32[3];
            String VerPrintout = "";
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();
            
            do
            {
                // All three parts zero is what ReadEmbeddedFirmwareVersion returns on a timeout or
                // a reply of another type, so the test below treats that as no answer and tries
                // again.
                Version = ReadEmbeddedFirmwareVersion();
                //No answer from firmware?
                if ((Version[0] != 0x00) || (Version[1] != 0x00) || (Version[2] != 0x00))  //T0 SEE IF COMMUNICATION OCCURRED
                {
                        VerPrintout = Version[0].ToString() + "." + Version[1].ToString() + "." + Version[2].ToString();
                        ControlHelper.UpdateTextbox(textBoxFWVer, VerPrintout);
                        System.Threading.Thread.Sleep(100);
                        if (UserData_ReadFactory())
                        {
                            ControlHelper.ChangeBtnStatus(UserConfig_Read, true);
                            ControlHelper.ChangeBtnStatus(UserConfig_WriteStore, true);
                            ControlHelper.UpdateTextbox(GUIStatusLabel, Properties.Settings.Default.KitName + " " + emip_com + Properties.Strings.encFound);
                            ControlHelper.UpdatePicture(pictureBoxStatus, GreenLED);
                            ControlHelper.UpdatePicture(ConnectDisconnectButton, ConnectIcon);
                            ControlHelper.EnablePicture(ConnectDisconnectButton, true);
                        }
                    // Returns after the first answer even when the factory read failed; the loop
                    // repeats only while the version is all zero.
                    return;
                   
                }
            } while (stopwatch.ElapsedMilliseconds < 10000);//attempt to connect for 10 seconds

			//reset gui if no communication occurred
			ControlHelper.UpdateTextbox(GUIStatusLabel, Properties.Settings.Default.KitName + Properties.Strings.timeout);
			ControlHelper.EnablePicture(ConnectDisconnectButton, true);
			ControlHelper.UpdatePicture(pictureBoxStatus, RedLED);
			// disconnectCom closes the port and clears Connected, so the next click on the connect
			// button starts a fresh attempt.
			disconnectCom();
        }

		/// <summary>
		/// Calls search_com back to back with no pause until a port appears, then stores it in
		/// emip_com and enables the connect button. The loop has no other exit, so the thread runs
		/// until a device shows up or the form closes and aborts it.
		/// </summary>
		void SearchThread()
		{
            String emip_com2 = "";
            do
            {
                emip_com2 = search_com();

            } while (emip_com2 == "");
			
			emip_com = emip_com2;
			ControlHelper.UpdateTextbox(GUIStatusLabel, Properties.Settings.Default.KitName + " " + emip_com);

			ControlHelper.UpdatePicture(ConnectDisconnectButton, DisconnectIcon);
			ControlHelper.EnablePicture(ConnectDisconnectButton, true);
		}

		/// <summary>
		/// Closes and disposes the port only when it is open, then resets the connect icon,
		/// disables Read and Write, clears the firmware, order and date boxes and sets Connected to
		/// false. Calling it with the port already closed just repeats the GUI reset.
		/// </summary>
		void disconnectCom()
		{
			//Close Port
			if ((ComPort != null) && (ComPort.IsOpen))
			{
				ComPort.DiscardOutBuffer();
				ComPort.DiscardInBuffer();
				ComPort.Close();
                ComPort.Dispose();
            }

			//GUI CONNECT BUTTON state
			ControlHelper.EnablePicture(ConnectDisconnectButton, true);
			ControlHelper.UpdatePicture(ConnectDisconnectButton, DisconnectIcon);

			//GUI Control
			ControlHelper.ChangeBtnStatus(UserConfig_Read, false);
			ControlHelper.ChangeBtnStatus(UserConfig_WriteStore, false);

			//GUI Clear field
			ControlHelper.UpdateTextbox(textBoxFWVer, "");
			ControlHelper.UpdateTextbox(textBoxorderID, "");
			ControlHelper.UpdateTextbox(textBoxDate, "");

            Connected = false;
		}

		/// <summary>
		/// Toggles on Connected. Connecting greys the LED, blurs and disables the button for the
		/// handshake, opens emip_com at 115200 baud and hands over to SerialThread. Any exception,
		/// such as a port that vanished since the search, shows the not-found message, turns the
		/// LED red and restarts SearchThread.
		/// </summary>
		private void ConnectDisconnectButton_Click(object sender, EventArgs e)
        {
            try
            {
                ControlHelper.UpdatePicture(pictureBoxStatus, GrayLED);
                if (!Connected)
                {
                    ControlHelper.UpdatePicture(ConnectDisconnectButton, DisconnectIconBlur);
                    ControlHelper.EnablePicture(ConnectDisconnectButton, false);
                    ComPort = new SerialPort(emip_com, 115200);
                    // This timeout bounds each ReadTo: a reply slower than 100 ms counts as a
                    // timeout in SPI_Read_All and as no answer in ReadEmbeddedFirmwareVersion.
                    ComPort.ReadTimeout = 100;
                    ComPort.Open();
                    ComPort.DiscardInBuffer();
                    ComPort.DiscardOutBuffer();
                    // Connected is set before the thread starts because every frame function
                    // returns early while it is false.
                    Connected = true;
                    serialthread = new Thread(SerialThread);
                    serialthread.Start();
                }
                else
                {
                    ControlHelper.UpdateTextbox(GUIStatusLabel, Properties.Settings.Default.KitName + Properties.Strings.disconnected);
                    disconnectCom();
                }
            }
            catch (Exception)
            {   
                ControlHelper.UpdatePicture(ConnectDisconnectButton, DisconnectIconBlur);
                ControlHelper.EnablePicture(ConnectDisconnectButton, false);
                ControlHelper.UpdatePicture(pictureBoxStatus, RedLED);
                ControlHelper.UpdateTextbox(GUIStatusLabel, Properties.Settings.Default.KitName + " " + Properties.Strings.adapterNotFound);
                searchthread = new Thread(SearchThread);
                searchthread.Start();
            }
        }
		#region Communications Functions
		/* --------------------------------------------------------------------------------
                   Convert 2 ASCII Characters (16 bits) into a Compound Integer
         ----------------------------------------------------------------------------------- */
		public Int32 ConvertChar2Int(char CharUpper, char CharLower)
        {
            try 
            { 
                // Decodes two uppercase hex digits, 'A' to 'F' (65 to 70) or '0' to '9' (48 to
                // 57), into 0 to 255: 'B','7' gives 11 * 16 + 7 = 183. Lowercase letters and any
                // other character count as 0, so 'b','7' yields 7.
                Int32 im_Upper = 0, im_Lower = 0;

                if ((CharUpper >= 65) && CharUpper <= 70) im_Upper = (CharUpper - 65 + 10);
                else if ((CharUpper >= 48) && CharUpper <= 57) im_Upper = (CharUpper - 48);

                if ((CharLower >= 65) && CharLower <= 70) im_Lower = (CharLower - 65 + 10);
                else if ((CharLower >= 48) && CharLower <= 57) im_Lower = (CharLower - 48);

                return im_Upper * 16 + im_Lower;
            }
            catch (Exception) { return 0; }
        }
        /* --------------------------------------------------------------------------------
		   Convert Compound Integrer (16 bits) into Two ASCII Characters
		 ----------------------------------------------------------------------------------- */
		public char[] ConvertInt2Char(Int32 Int)
        {
            char[] imc_Temp = new char[2];

            try
            {
                char[] imc_Digits = new char[2];



                // Encodes 0 to 255 as two uppercase hex digits: 183 gives 183 / 16 = 11, 'B', and
                // 183 % 16 = 7, '7'. From 256 up the quotient passes 15, neither branch runs and
                // the upper digit stays '\0'.
                int im_TempUpper = Int / 16;

                if ((im_TempUpper >= 10) && (im_TempUpper <= 15)) imc_Digits[0] = Convert.ToChar((im_TempUpper + 65 - 10));
                else if (im_TempUpper < 10) imc_Digits[0] = Convert.ToChar(im_TempUpper + 48);

                int im_TempLower = Int % 16;

                if ((im_TempLower >= 10) && (im_TempLower <= 15)) imc_Digits[1] = Convert.ToChar((im_TempLower + 65 - 10));
                else if (im_TempLower < 10) imc_Digits[1] = Convert.ToChar(im_TempLower + 48);

                return imc_Digits;
            }
            catch (Exception) { return imc_Temp; }
        }
        /* --------------------------------------------------------------------------------
		 General COM Port Frame Transmit Function (38 Bytes) * Special Purpose Function Only
		 ----------------------------------------------------------------------------------- */
		public void FrameTransmit(Char Type,
									char[] ComAddDat1,
									char[] ComAddDat2)
        {
            try{ 
                if ((Connected == true) && (ComPort.IsOpen == true))
                {
                    // Layout: '>' at 0, the type letter at 1, channel 1 block at 2 to 18, channel
                    // 2 block at 19 to 35, '<' at 36 and '\r' at 37. Both blocks need at least 17
                    // characters; a shorter array throws inside the copy loop, the catch swallows
                    // it and nothing is sent.
                    char[] TxFrame = new char[ComPort_TxFrameSize];

                    TxFrame[0] = '>';
                    TxFrame[1] = Type;

                    //FOR RAW FRAMES
                    for (int i = 0; i < ComPort_ChannelFrameSize; i++)
                    {
                        TxFrame[i + 2] = ComAddDat1[i];

                    }

                    for (int i = 0; i < ComPort_ChannelFrameSize; i++)
                    {
                        TxFrame[i + 19] = ComAddDat2[i];

                    }

                    TxFrame[36] = '<';
                    TxFrame[37] = '\r';

                    ComPort.Write(new string(TxFrame));
                    // Every frame sent is followed by a 100 ms pause, which paces the long runs of
                    // writes in the read and write routines.
                    System.Threading.Thread.Sleep(100);
                }
            }
            catch (Exception) { }
        }
		/// <summary>
		/// Sends a 'G' frame built like an SPI write, except that only the low hex digit of each
		/// data value goes out and the high digit position holds 'X', so data 0x2A is sent as "XA".
		/// The channel 2 block is always sent inactive as 'N','0'.
		/// </summary>
		public void GPO_Write_All(Boolean Ch1,
									Int32 Ch1_CmdNo, Int32 Ch1_Add1, Int32 Ch1_Dat1, Int32 Ch1_Add2, Int32 Ch1_Dat2, Int32 Ch1_Add3, Int32 Ch1_Dat3,
									Boolean Ch2,
									Int32 Ch2_CmdNo, Int32 Ch2_Add1, Int32 Ch2_Dat1, Int32 Ch2_Add2, Int32 Ch2_Dat2, Int32 Ch2_Add3, Int32 Ch2_Dat3)
        {
            try
            { 
                if ((Connected == true) && (ComPort.IsOpen == true))
                {
                    Int32 i;
                    char[] ComCh1 = new char[ComPort_ChannelFrameSize];
                    char[] ComCh2 = new char[ComPort_ChannelFrameSize];
                    char[] ComTemp = { '0', '0' };

                    // All positions start as 'X'; the slots below overwrite only as many as the
                    // count asks for.
                    for (i = 0; i < ComPort_ChannelFrameSize; i++)
                    {
                        ComCh1[i] = 'X';
                        ComCh2[i] = 'X';
                    }

                    if (Ch1 == true)
                    {
                        ComCh1[0] = 'Y';
                        ComTemp = ConvertInt2Char(Ch1_CmdNo);
                        ComCh1[1] = ComTemp[1];

                        if (Ch1_CmdNo >= 1)
                        {
                            ComCh1[2] = 'W';
                            ComTemp = ConvertInt2Char(Ch1_Add1);
                            ComCh1[3] = ComTemp[0];
                            ComCh1[4] = ComTemp[1];

                            ComTemp = ConvertInt2Char(Ch1_Dat1);
                            ComCh1[5] = 'X';
                            ComCh1[6] = ComTemp[1];
                        }
                        if (Ch1_CmdNo >= 2)
                        {
                            ComCh1[7] = 'W';
                            ComTemp = ConvertInt2Char(Ch1_Add2);
                            ComCh1[8] = ComTemp[0];
                            ComCh1[9] = ComTemp[1];

                            ComTemp = ConvertInt2Char(Ch1_Dat2);
                            ComCh1[10] = 'X';
                            ComCh1[11] = ComTemp[1];
                        }
                        if (Ch1_CmdNo >= 3)
                        {
                            ComCh1[12] = 'W';
                            ComTemp = ConvertInt2Char(Ch1_Add3);
                            ComCh1[13] = ComTemp[0];
                            ComCh1[14] = ComTemp[1];

                            ComTemp = ConvertInt2Char(Ch1_Dat3);
                            ComCh1[15] = 'X';
                            ComCh1[16] = ComTemp[1];
                        }
                    }
                    else
                    {
                        // An inactive channel is marked 'N' with count '0' and keeps 'X'
                        // everywhere else.
                        ComCh1[0] = 'N';
                        ComCh1[1] = '0';
                    }


                    ComCh2[0] = 'N';
                    ComCh2[1] = '0';



                    ComPort.DiscardOutBuffer();
                    FrameTransmit('G', ComCh1, ComCh2);
                }
            }
            catch (Exception) { }
        }
		/// <summary>
		/// Sends an 'S' frame with up to three 'R' slots for channel 1 and returns seven values:
		/// three for channel 1, three for channel 2 and the timeout flag in element 6. The flag
		/// stays 1 only when an exception escapes, most often the TimeoutException ReadTo throws
		/// after 100 ms without the "&lt;\r\n" terminator.
		/// </summary>
		public Int32[] SPI_Read_All(Boolean Ch1,
									Int32 Ch1_CmdNo, Int32 Ch1_Add1, Int32 Ch1_Add2, Int32 Ch1_Add3,
									Boolean Ch2,
									Int32 Ch2_CmdNo, Int32 Ch2_Add1, Int32 Ch2_Add2, Int32 Ch2_Add3)
        {

            Int32[] Result = new Int32[7];
            Result[0] = 0; Result[1] = 0; Result[2] = 0;
            Result[3] = 0; Result[4] = 0; Result[5] = 0;
            Result[6] = 1; //Timeout Flag
            try
            { 
                if ((Connected == true) && (ComPort.IsOpen == true))
                {
                    Int32 i;
                    char[] TxCh1 = new char[ComPort_ChannelFrameSize];
                    char[] TxCh2 = new char[ComPort_ChannelFrameSize];
                    char[] TxTemp = { '0', '0' };

                    for (i = 0; i < ComPort_ChannelFrameSize; i++)
                    {
                        TxCh1[i] = 'X';
                        TxCh2[i] = 'X';
                    }


                    if (Ch1 == true)
                    {
                        TxCh1[0] = 'Y';
                        TxTemp = ConvertInt2Char(Ch1_CmdNo);
                        // Read slots fill only the operation letter and address and keep 'X' in
                        // the data positions: count 3 with addresses 0, 1 and 2 gives
                        // "Y3R00XXR01XXR02XX".
                        TxCh1[1] = TxTemp[1];

                        if (Ch1_CmdNo >= 1)
                        {
                            TxCh1[2] = 'R';
                            TxTemp = ConvertInt2Char(Ch1_Add1);
                            TxCh1[3] = TxTemp[0];
                            TxCh1[4] = TxTemp[1];
                        }
                        if (Ch1_CmdNo >= 2)
                        {
                            TxCh1[7] = 'R';
                            TxTemp = ConvertInt2Char(Ch1_Add2);
                            TxCh1[8] = TxTemp[0];
                            TxCh1[9] = TxTemp[1];
                        }
                        if (Ch1_CmdNo >= 3)
                        {
                            TxCh1[12] = 'R';
                            TxTemp = ConvertInt2Char(Ch1_Add3);
                            TxCh1[13] = TxTemp[0];
                            TxCh1[14] = TxTemp[1];
                        }
                    }
                    else
                    {
                        TxCh1[0] = 'N';
                        TxCh1[1] = '0';
                    }

                    TxCh2[0] = 'N';
                    TxCh2[1] = '0';

                    // Both buffers are emptied first so the reply read next answers this request
                    // and not an earlier frame.
                    ComPort.DiscardOutBuffer();
                    ComPort.DiscardInBuffer();
                    FrameTransmit('S', TxCh1, TxCh2);

                    // ReadTo returns the text before the terminator, so index 0 is '>' and index 1
                    // the echoed type letter.
                    string str = ComPort.ReadTo("<\r\n");
                    RxFrame = str.ToCharArray();
                    
                    // Each value is the data pair of its slot at the offsets the request used:
                    // channel 1 at 7-8, 12-13 and 17-18, channel 2 at 24-25, 29-30 and 34-35. A
                    // reply shorter than 20 characters makes the RxFrame[19] test throw, so the
                    // call returns with the flag still 1 even though channel 1 values were already
                    // stored.
                    if ((RxFrame[0] == '>') && (RxFrame[1] == 'S'))
                    {
                        if (RxFrame[2] == 'Y')
                        {
                            if (Ch1_CmdNo >= 1) Result[0] = ConvertChar2Int(RxFrame[7], RxFrame[8]);
                            if (Ch1_CmdNo >= 2) Result[1] = ConvertChar2Int(RxFrame[12], RxFrame[13]);
                            if (Ch1_CmdNo >= 3) Result[2] = ConvertChar2Int(RxFrame[17], RxFrame[18]);

                        }
                        if (RxFrame[19] == 'Y')
                        {
                            if (Ch2_CmdNo >= 1) Result[3] = ConvertChar2Int(RxFrame[24], RxFrame[25]);
                            if (Ch2_CmdNo >= 2) Result[4] = ConvertChar2Int(RxFrame[29], RxFrame[30]);
                            if (Ch2_CmdNo >= 3) Result[5] = ConvertChar2Int(RxFrame[34], RxFrame[35]);

                        }
                    }
                }
                Result[6] = 0; //No Timeout
                return Result;
            }
            catch(Exception) 
            {  
                return Result; 
            }
        }
		/// <summary>
		/// Sends an 'S' frame with up to three 'W' slots, each a hex address pair and hex data
		/// pair: count 1, address 9 and data 42 builds "Y1W092A" followed by ten 'X'. Nothing is
		/// read back here; callers check writes with SPI_Read_All. Only one hex digit of the count
		/// is sent, and the callers pass 1 or 3.
		/// </summary>
		public void SPI_Write_All(Boolean Ch1,
									Int32 Ch1_CmdNo, Int32 Ch1_Add1, Int32 Ch1_Dat1, Int32 Ch1_Add2, Int32 Ch1_Dat2, Int32 Ch1_Add3, Int32 Ch1_Dat3,
									Boolean Ch2,
									Int32 Ch2_CmdNo, Int32 Ch2_Add1, Int32 Ch2_Dat1, Int32 Ch2_Add2, Int32 Ch2_Dat2, Int32 Ch2_Add3, Int32 Ch2_Dat3)
        {
            try
            { 
                if ((Connected == true) && (ComPort.IsOpen == true))
                {
                    Int32 i;
                    char[] ComCh1 = new char[ComPort_ChannelFrameSize];
                    char[] ComCh2 = new char[ComPort_ChannelFrameSize];
                    char[] ComTemp = { '0', '0' };

                    for (i = 0; i < ComPort_ChannelFrameSize; i++)
                    {
                        ComCh1[i] = 'X';
                        ComCh2[i] = 'X';
                    }

                    if (Ch1 == true)
                    {
                        ComCh1[0] = 'Y';
                        ComTemp = ConvertInt2Char(Ch1_CmdNo);
                        ComCh1[1] = ComTemp[1];

                        if (Ch1_CmdNo >= 1)
                        {
                            ComCh1[2] = 'W';
                            ComTemp = ConvertInt2Char(Ch1_Add1);
                            ComCh1[3] = ComTemp[0];
                            ComCh1[4] = ComTemp[1];

                            ComTemp = ConvertInt2Char(Ch1_Dat1);
                            ComCh1[5] = ComTemp[0];
                            ComCh1[6] = ComTemp[1];
                        }
                        if (Ch1_CmdNo >= 2)
                        {
                            ComCh1[7] = 'W';
                            ComTemp = ConvertInt2Char(Ch1_Add2);
                            ComCh1[8] = ComTemp[0];
                            ComCh1[9] = ComTemp[1];

                            ComTemp = ConvertInt2Char(Ch1_Dat2);
                            ComCh1[10] = ComTemp[0];
                            ComCh1[11] = ComTemp[1];
                        }
                        if (Ch1_CmdNo >= 3)
                        {
                            ComCh1[12] = 'W';
                            ComTemp = ConvertInt2Char(Ch1_Add3);
                            ComCh1[13] = ComTemp[0];
                            ComCh1[14] = ComTemp[1];

                            ComTemp = ConvertInt2Char(Ch1_Dat3);
                            ComCh1[15] = ComTemp[0];
                            ComCh1[16] = ComTemp[1];
                        }
                    }
                    else
                    {
                        ComCh1[0] = 'N';
                        ComCh1[1] = '0';
                    }


                    ComCh2[0] = 'N';
                    ComCh2[1] = '0';

                    // Only the output buffer is cleared; bytes waiting in the input buffer stay
                    // until the next read call discards them.
                    ComPort.DiscardOutBuffer();
                    FrameTransmit('S', ComCh1, ComCh2);
                }
            }
            catch (Exception) { }
        }
		//1.23 Firmware Updates V&RE
		public Int32[] ReadEmbeddedFirmwareVersion()
        {
            // Sends a 'V' frame whose two blocks are all 'X' and decodes three hex pairs at reply
            // positions 5-6, 7-8 and 9-10. A reply of another type, a timeout or a short reply
            // leaves all three parts at 0.
            Int32[] Result = new Int32[3];
            Result[0] = 0; Result[1] = 0; Result[2] = 0; //V RE
            try
            {
                if ((Connected == true) && (ComPort.IsOpen == true))
                {
                    Int32 i;
                    char[] TxCh1 = new char[ComPort_ChannelFrameSize];
                    char[] TxCh2 = new char[ComPort_ChannelFrameSize];
                    char[] TxTemp = { '0', '0' };

                    for (i = 0; i < ComPort_ChannelFrameSize; i++)
                    {
                        TxCh1[i] = 'X';
                        TxCh2[i] = 'X';
                    }


                    ComPort.DiscardOutBuffer();
                    ComPort.DiscardInBuffer();
                    FrameTransmit('V', TxCh1, TxCh2);

                    string str = ComPort.ReadTo("<\r\n");
                    RxFrame = str.ToCharArray();
                    if ((RxFrame[0] == '>') && (RxFrame[1] == 'V'))
                    {
                        Result[0] = ConvertChar2Int(RxFrame[5], RxFrame[6]);
                        Result[1] = ConvertChar2Int(RxFrame[7], RxFrame[8]);
                        Result[2] = ConvertChar2Int(RxFrame[9], RxFrame[10]);

                    }
                }
                return Result;
            }
            catch (Exception) 
            {  
                return Result; 
            }
        }
		#endregion

		#region Configuration Functions

		/// <summary>
		/// Enables or disables the Read and Write buttons together; the write handler passes
		/// Connected so the buttons come back only when the write did not disconnect.
		/// </summary>
		public void UserConfig_ControlButton(Boolean Read, Boolean WriteStore )
        {
            try
            { 
                ControlHelper.ChangeBtnStatus(UserConfig_Read, Read);
                ControlHelper.ChangeBtnStatus(UserConfig_WriteStore, WriteStore);
            }
            catch (Exception) { }
        }
        /* *********************** CH 1 ******************* */
        private void Ch1_UserCPR_Numeric_ValueChanged(object sender, EventArgs e)
        {
            try
            { 
                // Copies a new value into Ch1_UserConfig.CPR and shows the output count 2^I_Multi
                // * CPR: IPR index 3 with CPR 1024 gives 8 * 1024 = 8192. A CPR of 0 replaces that
                // text with the disabled message and disables the index phase and width lists.
                if (Ch1_UserCPR_Numeric.Value != Ch1_UserCPR_Numeric_PrevValue)  // numeric (manual) edit

                {
                    Ch1_UserCPR_Numeric_PrevValue = Convert.ToInt32(Ch1_UserCPR_Numeric.Value);
                    Ch1_UserConfig.CPR = Ch1_UserCPR_Numeric_PrevValue;
                }
              
                    // Writing this text also raises Ch1_UserFinalCPR_List_TextChanged, which
                    // rebuilds the QR text.
                    Ch1_UserFinalCPR_List.Text = (Convert.ToUInt16(Math.Pow(2, Ch1_UserConfig.I_Multi)) * Ch1_UserConfig.CPR).ToString("D");
                if (Ch1_UserConfig.CPR == 0)
                {
                    Ch1_UserIPhase_List.Enabled = false;
                    Ch1_UserIWidth_List.Enabled = false;
                    Ch1_UserFinalCPR_List.Text = Properties.Strings.outputDisabled;
                }
                else
                {
                    Ch1_UserIPhase_List.Enabled = true;
                    Ch1_UserIWidth_List.Enabled = true;
                }
                updateCfgStr();
            }
            catch (Exception) { }
        }
        private void Ch1_UserIPhase_List_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            { 
                // Stores the phase index and redraws the chart from the current direction, width
                // and phase selections.
                Ch1_UserConfig.I_Phase = Ch1_UserIPhase_List.SelectedIndex;
                updateINCChart(Ch1_UserDirection_List.SelectedIndex, Ch1_UserIWidth_List.SelectedIndex, Ch1_UserIPhase_List.SelectedIndex);
                updateCfgStr();
            }
            catch (Exception) { }
        }
        private void Ch1_UserIWidth_List_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            { 
                // Stores the width index and resets the phase list: width index 3 forces phase
                // index 1 and every other width forces phase index 2. When that changes the
                // selection, the phase handler runs and redraws before this handler does.
                Ch1_UserConfig.I_Width = Ch1_UserIWidth_List.SelectedIndex;

                if(Ch1_UserConfig.I_Width == 3)
                {
                    Ch1_UserIPhase_List.SelectedIndex = 1;
                }
                else
                {
                    Ch1_UserIPhase_List.SelectedIndex = 2;
                }
                updateINCChart(Ch1_UserDirection_List.SelectedIndex, Ch1_UserIWidth_List.SelectedIndex, Ch1_UserIPhase_List.SelectedIndex);
                updateCfgStr();
            }
            catch (Exception) { }
        }
        private void Ch1_UserHysteresis_List_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            { 
                // Hysteresis does not appear in the chart, so only the stored index and the QR
                // text change.
                Ch1_UserConfig.Hysteresis = Ch1_UserHysteresis_List.SelectedIndex;
                updateCfgStr();
            }
            catch (Exception) { }
        }
        private void Ch1_UserDirection_List_SelectedIndexChanged(object sender, EventArgs e)
        {

            try
            { 
                // Direction decides which of A and B is drawn delayed and which side the index
                // phase moves to, so the chart is redrawn.
                Ch1_UserConfig.Direction = Ch1_UserDirection_List.SelectedIndex;
                updateINCChart(Ch1_UserDirection_List.SelectedIndex, Ch1_UserIWidth_List.SelectedIndex, Ch1_UserIPhase_List.SelectedIndex);
                updateCfgStr();
            }
            catch (Exception) { }
        }
		/// <summary>
		/// Reads both pages for channel 1 into the controls. After the unlock sequence, reads that
		/// follow writing 1 to address 22 are stored as page 1 and those after writing 0 as page 0,
		/// six SPI_Read_All calls per page covering addresses 0 to 15. Any timeout ends with a red
		/// LED and disconnectCom and leaves the fields unchanged.
		/// </summary>
		public void UserData_ReadAll(Boolean Ch1, Boolean Ch2)
        {
            try
            {

                if ((Connected == true) && (ComPort.IsOpen == true))
                {

                    NVMMemory Ch1_Page0_Memory = new NVMMemory();
                    NVMMemory Ch1_Page1_Memory = new NVMMemory();

                    Int32[] Result = new Int32[7];
                    Int32 temp = 0, temp1 = 0, temp2 = 0, Ch1_CPR = 0, temp3 = 0, temp4 = 0;
                    String SettingNotValid = "";

                    uint OrderID;
                    uint dateSeconds;

                    //DATE FIELD
                    byte[] raw = new byte[8];
                    int Error = 0;

                    pictureBoxStatus.Image = YellowLED;

                    if (Ch1 == true)
                    {
						ControlHelper.UpdateTextbox(GUIStatusLabel, Properties.Settings.Default.KitName + " " + emip_com + Properties.Strings.readInProgress);

						SettingNotValid = "";
                        // Unlock sequence shared by both reads and the write: a fixed value to
                        // address 16, the seven password values to addresses 24 to 30, then the
                        // page choice at address 22.
                        SPI_Write_All(true, 1, 16, 171, 0, 0, 0, 0, false, 0, 0, 0, 0, 0, 0, 0);
                        SPI_Write_All(true, 3, 24, Ch1_Password[0], 25, Ch1_Password[1], 26, Ch1_Password[2], false, 0, 0, 0, 0, 0, 0, 0);
                        SPI_Write_All(true, 3, 27, Ch1_Password[3], 28, Ch1_Password[4], 29, Ch1_Password[5], false, 0, 0, 0, 0, 0, 0, 0);
                        SPI_Write_All(true, 1, 30, Ch1_Password[6], 0, 0, 0, 0, false, 0, 0, 0, 0, 0, 0, 0);
                        SPI_Write_All(true, 1, 22, 0x01, 0, 0, 0, 0, false, 0, 0, 0, 0, 0, 0, 0);
                        Result = SPI_Read_All(true, 3, 0, 1, 2, false, 0, 0, 0, 0);
                        Ch1_Page1_Memory.Add_00h = Result[0];
                        Ch1_Page1_Memory.Add_01h = Result[1];
                        Ch1_Page1_Memory.Add_02h = Result[2];
                        // Error adds up the timeout flag of each read. The data is shown only when
                        // all twelve reads answered and Error is still 0.
                        Error += Result[6];
                        //Read NVM Page[3-6]
                        Result = SPI_Read_All(true, 3, 3, 4, 5, false, 0, 0, 0, 0);
                        Ch1_Page1_Memory.Add_03h = Result[0];
                        Ch1_Page1_Memory.Add_04h = Result[1];
                        Ch1_Page1_Memory.Add_05h = Result[2];
                        Error += Result[6];

                        Result = SPI_Read_All(true, 3, 6, 7, 8, false, 0, 0, 0, 0);
                        Ch1_Page1_Memory.Add_06h = Result[0];
                        Ch1_Page1_Memory.Add_07h = Result[1];
                        Ch1_Page1_Memory.Add_08h = Result[2];
                        // raw collects page 1 addresses 8 to 15 in order; they are shown as the
                        // ASCII user text.
                        raw[0] = (byte)Result[2];
                        Error += Result[6];

                        Result = SPI_Read_All(true, 3, 9, 10, 11, false, 0, 0, 0, 0);
                        Ch1_Page1_Memory.Add_09h = Result[0];
                        Ch1_Page1_Memory.Add_0Ah = Result[1];
                        Ch1_Page1_Memory.Add_0Bh = Result[2];
                        raw[1] = (byte)Result[0];
                        raw[2] = (byte)Result[1];
                        raw[3] = (byte)Result[2];

                        Error += Result[6];

                        Result = SPI_Read_All(true, 3, 12, 13, 14, false, 0, 0, 0, 0);
                        Ch1_Page1_Memory.Add_0Ch = Result[0];
                        Ch1_Page1_Memory.Add_0Dh = Result[1];
                        Ch1_Page1_Memory.Add_0Eh = Result[2];
                        raw[4] = (byte)Result[0];
                        raw[5] = (byte)Result[1];
                        raw[6] = (byte)Result[2];
                        Error += Result[6];

                        Result = SPI_Read_All(true, 1, 15, 0, 0, false, 0, 0, 0, 0);
                        Ch1_Page1_Memory.Add_0Fh = Result[0];
                        raw[7] = (byte)Result[0];
                        Error += Result[6];

                        SPI_Write_All(true, 1, 22, 0x00, 0, 0, 0, 0, false, 0, 0, 0, 0, 0, 0, 0);



                        Result = SPI_Read_All(true, 3, 0, 1, 2, false, 0, 0, 0, 0);
                        Ch1_Page0_Memory.Add_00h = Result[0];
                        Ch1_Page0_Memory.Add_01h = Result[1];
                        Ch1_Page0_Memory.Add_02h = Result[2];
                        Error += Result[6];

                        Result = SPI_Read_All(true, 3, 3, 4, 5, false, 0, 0, 0, 0);
                        Ch1_Page0_Memory.Add_03h = Result[0];
                        Ch1_Page0_Memory.Add_04h = Result[1];
                        Ch1_Page0_Memory.Add_05h = Result[2];
                        Error += Result[6];

                        Result = SPI_Read_All(true, 3, 6, 7, 8, false, 0, 0, 0, 0);
                        Ch1_Page0_Memory.Add_06h = Result[0];
                        Ch1_Page0_Memory.Add_07h = Result[1];
                        Ch1_Page0_Memory.Add_08h = Result[2];
                        Error += Result[6];

                        Result = SPI_Read_All(true, 3, 9, 10, 11, false, 0, 0, 0, 0);
                        Ch1_Page0_Memory.Add_09h = Result[0];
                        Ch1_Page0_Memory.Add_0Ah = Result[1];
                        Ch1_Page0_Memory.Add_0Bh = Result[2];
                        Error += Result[6];

                        Result = SPI_Read_All(true, 3, 12, 13, 14, false, 0, 0, 0, 0);
                        Ch1_Page0_Memory.Add_0Ch = Result[0];
                        Ch1_Page0_Memory.Add_0Dh = Result[1];
                        Ch1_Page0_Memory.Add_0Eh = Result[2];
                        Error += Result[6];

                        Result = SPI_Read_All(true, 1, 15, 0, 0, false, 0, 0, 0, 0);
                        Ch1_Page0_Memory.Add_0Fh = Result[0];
                        Error += Result[6];

                        if (Error == 0)
                        {

                            // Order number is addresses 1 to 3 big-endian and the date is
                            // addresses 4 to 7 as big-endian seconds since 2000. Example: 0x01,
                            // 0x02, 0x03 gives 66051, and 0x00, 0x01, 0x51, 0x80 gives 86400
                            // seconds, 2000-01-02 00:00 UTC, shown in local time as dd/MM/yyyy
                            // HH:mm. A zero order number or date shows as an empty box.
                            OrderID = (uint)((Ch1_Page1_Memory.Add_01h & 0xFF) << 16 | (Ch1_Page1_Memory.Add_02h & 0xFF) << 8 | (Ch1_Page1_Memory.Add_03h & 0xFF));
                            dateSeconds = (uint)((Ch1_Page1_Memory.Add_04h & 0xFF) << 24 | (Ch1_Page1_Memory.Add_05h & 0xFF) << 16 | (Ch1_Page1_Memory.Add_06h & 0xFF) << 8 | (Ch1_Page1_Memory.Add_07h & 0xFF));


                            //CHANGE SETTINGS TO GUI SETTINGS
                            ControlHelper.UpdateTextbox(textBoxorderID, OrderID == 0 ? "" : OrderID.ToString());
                            var timeResult = dateSeconds == 0 ? "" : GetTimeFromUInt32(dateSeconds).ToLocalTime().ToString("dd/MM/yyyy HH:mm");  //Date
                            ControlHelper.UpdateTextbox(textBoxDate, timeResult);
                            // Only 0 and 1 are accepted as voltage indexes; any other stored byte
                            // selects index 0.
                            comboBoxVoltage.SelectedIndex = (Ch1_Page1_Memory.Add_00h == 0x00) || (Ch1_Page1_Memory.Add_00h == 0x01) ? Ch1_Page1_Memory.Add_00h : 0x00;

                            // ASCII decoding keeps zero padding bytes as characters in the text
                            // box and turns bytes above 0x7F into '?'.
                            string value = System.Text.Encoding.ASCII.GetString(raw);
                            ControlHelper.UpdateTextbox(textBoxUserData, value);

                            // IPR index is bits 5 to 7 of page 0 address 5, so 0x60 selects index
                            // 3.
                            temp1 = (Ch1_Page0_Memory.Add_05h >> 5) & 0x007;
                            temp = Ch1_Page0_Memory.Add_05h & 0x003;

                            ControlHelper.ComboBoxSetIndex(Ch1_UserIncIPR_List, temp1);

                            //INDEX WIDTH AND PHASE PAGE0_ADD08H
                            temp1 = (Ch1_Page0_Memory.Add_08h >> 7) & 0x001;  // REST 1


                            // Width index is bits 2-3 and phase index bits 0-1 of address 8: 0x06
                            // gives width 1 and phase 2.
                            temp2 = Ch1_Page0_Memory.Add_08h & 0x070;
                            temp2 = temp2 >> 4;

                            if (temp2 <= 4) temp1 = temp2;
                            else temp1 = 0;

                            temp3 = Ch1_Page0_Memory.Add_08h & 0x00C;
                            temp3 = temp3 >> 2;

                            temp4 = Ch1_Page0_Memory.Add_08h & 0x003;

                            // Width goes first because its handler overwrites the phase selection;
                            // setting phase afterwards keeps the stored value.
                            ControlHelper.ComboBoxSetIndex(Ch1_UserIWidth_List, temp3);
                            ControlHelper.ComboBoxSetIndex(Ch1_UserIPhase_List, temp4);

                            //CPR PAGE0_ADD09-ADD11
                            temp1 = (Ch1_Page0_Memory.Add_09h >> 7) & 0x001;

                            // CPR joins the low 7 bits of address 9 as the high byte with address
                            // 10 as the low byte: 0x04 and 0x00 give 1024.
                            temp2 = Ch1_Page0_Memory.Add_09h & 0x07F;
                            temp2 = temp2 << 8;

                            temp3 = Ch1_Page0_Memory.Add_0Ah & 0x0FF;

                            Ch1_CPR = temp3 | temp2;

                            // The output count 2^IPR * CPR may not pass 20000, matching the
                            // numeric Maximum the IPR handler sets for that index; otherwise CPR
                            // is shown as 0 and listed in a warning. For IPR index 3, CPR 2500
                            // passes with 8 * 2500 = 20000 and 2501 fails.
                            if (((Convert.ToUInt32(Math.Pow(2, Ch1_UserIncIPR_List.SelectedIndex))) * Ch1_CPR) <= 20000)
                            {
                                temp4 = Ch1_CPR;
                            }
                            else
                            {
                                temp4 = 0;
                                SettingNotValid += "\n - "+ Properties.Strings.incError;
                            }
                            ControlHelper.SetValUD(Ch1_UserCPR_Numeric, temp4);

                            //PAGE 0 FIRST 
                            temp = Ch1_Page0_Memory.Add_0Bh & 0x0E0;
                            temp = temp >> 5;
                            temp1 = Ch1_Page0_Memory.Add_0Bh & 0x010;
                            temp1 = temp1 >> 4;

                            temp2 = Ch1_Page0_Memory.Add_0Bh & 0x00F;
                            if (temp2 > 10) temp3 = 0;
                            else temp3 = temp2;


                            //GUI change
                            ControlHelper.ComboBoxSetIndex(Ch1_UserHysteresis_List, temp);
                            ControlHelper.ComboBoxSetIndex(Ch1_UserDirection_List, temp1);
                        
                            if (SettingNotValid != "")
                            {
                                MessageBox.Show(Properties.Strings.invalidValue + SettingNotValid, Properties.Settings.Default.KitName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }

                            ControlHelper.UpdateTextbox(GUIStatusLabel, Properties.Settings.Default.KitName + " " + emip_com + Properties.Strings.userReadCompleted);
                            ControlHelper.UpdatePicture(pictureBoxStatus, GreenLED);
                            UserConfig_ControlButton(true, true);
                        }
                        else
                        {
							ControlHelper.UpdateTextbox(GUIStatusLabel, Properties.Settings.Default.KitName + " " + emip_com + Properties.Strings.userReadTimeout);
							ControlHelper.UpdatePicture(pictureBoxStatus, RedLED);
							disconnectCom();
						}
                    }
                }
            }
            catch (Exception) { }


        }
		//NO FACTORY/CALIBRATION PAGE
		public Boolean UserData_ReadFactory()
        {

            // Runs the same unlock sequence, reads only page 1 addresses 0 to 8 in three calls and
            // shows voltage, order number and date decoded as in UserData_ReadAll. Returns true
            // when all three reads answered; on a timeout or exception it shows an error, turns
            // the LED red, calls disconnectCom and returns false, and with the port closed it
            // returns false with no GUI change.
            try
            {

                if ((Connected == true) && (ComPort.IsOpen == true))
                {

                    NVMMemory Ch1_Page1_Memory = new NVMMemory();

                    Int32[] Result = new Int32[7];
                    Int32 Error = 0;


                    ControlHelper.UpdatePicture(pictureBoxStatus, YellowLED);
					ControlHelper.UpdateTextbox(GUIStatusLabel, Properties.Settings.Default.KitName + " " + emip_com + Properties.Strings.readFactoryInProgress);

					SPI_Write_All(true, 1, 16, 171, 0, 0, 0, 0, false, 0, 0, 0, 0, 0, 0, 0);
					SPI_Write_All(true, 3, 24, Ch1_Password[0], 25, Ch1_Password[1], 26, Ch1_Password[2], false, 0, 0, 0, 0, 0, 0, 0);
					SPI_Write_All(true, 3, 27, Ch1_Password[3], 28, Ch1_Password[4], 29, Ch1_Password[5], false, 0, 0, 0, 0, 0, 0, 0);
					SPI_Write_All(true, 1, 30, Ch1_Password[6], 0, 0, 0, 0, false, 0, 0, 0, 0, 0, 0, 0);
					SPI_Write_All(true, 1, 22, 0x01, 0, 0, 0, 0, false, 0, 0, 0, 0, 0, 0, 0);

					Result = SPI_Read_All(true, 3, 0, 1, 2, false, 0, 0, 0, 0);
					Ch1_Page1_Memory.Add_00h = Result[0];
					Ch1_Page1_Memory.Add_01h = Result[1];
					Ch1_Page1_Memory.Add_02h = Result[2];
					Error += Result[6];
					//Read NVM Page[3-6]
					Result = SPI_Read_All(true, 3, 3, 4, 5, false, 0, 0, 0, 0);
					Ch1_Page1_Memory.Add_03h = Result[0];
					Ch1_Page1_Memory.Add_04h = Result[1];
					Ch1_Page1_Memory.Add_05h = Result[2];
					Error += Result[6];

					Result = SPI_Read_All(true, 3, 6, 7, 8, false, 0, 0, 0, 0);
					Ch1_Page1_Memory.Add_06h = Result[0];
					Ch1_Page1_Memory.Add_07h = Result[1];
					Ch1_Page1_Memory.Add_08h = Result[2];
					Error += Result[6];

					// A single timed-out read fails the whole factory read.
					if (Error == 0)
                    {

                        UInt32 OrderID, dateSeconds;

                        OrderID = (uint)((Ch1_Page1_Memory.Add_01h & 0xFF) << 16 | (Ch1_Page1_Memory.Add_02h & 0xFF) << 8 | (Ch1_Page1_Memory.Add_03h & 0xFF));
                        dateSeconds = (uint)((Ch1_Page1_Memory.Add_04h & 0xFF) << 24 | (Ch1_Page1_Memory.Add_05h & 0xFF) << 16 | (Ch1_Page1_Memory.Add_06h & 0xFF) << 8 | (Ch1_Page1_Memory.Add_07h & 0xFF));


                        //CHANGE SETTINGS TO GUI SETTINGS
                        ControlHelper.UpdateTextbox(textBoxorderID, OrderID == 0 ? "" : OrderID.ToString());
                        var timeResult = dateSeconds == 0 ? "" : GetTimeFromUInt32(dateSeconds).ToLocalTime().ToString("dd/MM/yyyy HH:mm");  //Date
                        ControlHelper.UpdateTextbox(textBoxDate, timeResult);
                        ControlHelper.ComboBoxSetIndex(comboBoxVoltage, (Ch1_Page1_Memory.Add_00h == 0x00) || (Ch1_Page1_Memory.Add_00h == 0x01) ? Ch1_Page1_Memory.Add_00h : 0x00);

                        ControlHelper.UpdateTextbox(GUIStatusLabel, Properties.Settings.Default.KitName + " " + emip_com + Properties.Strings.readFactoryCompleted);
                        ControlHelper.UpdatePicture(pictureBoxStatus, GreenLED);
                        UserConfig_ControlButton(true, true);

                        return true;
                    }
                    else
                    {
                        ControlHelper.UpdateTextbox(GUIStatusLabel, Properties.Settings.Default.KitName + " " + emip_com + Properties.Strings.readFactoryError);
                        ControlHelper.UpdatePicture(pictureBoxStatus, RedLED);
						disconnectCom();
						return false;
                    }
                }
                else { return false; }
            }
            catch (Exception) 
            {   
                ControlHelper.UpdateTextbox(GUIStatusLabel, Properties.Settings.Default.KitName + " " + emip_com + Properties.Strings.readFactoryError);
                ControlHelper.UpdatePicture(pictureBoxStatus, RedLED);
                disconnectCom();
                return false; 
            }


        }
        /// <summary>
        /// Disables both buttons before the read; UserData_ReadAll turns them back on only on
        /// success, and its failure path disconnects.
        /// </summary>
        private void UserConfig_Read_Click(object sender, EventArgs e)
        {

            try
            {

                if ((Connected == true) && (ComPort.IsOpen == true))
                {
                    UserConfig_ControlButton(false, false);

                    // Runs on the UI thread, so the form does not respond until every frame of the
                    // read and its pauses are done.
                    UserData_ReadAll(true, false);
                }
                else
                {
                    ControlHelper.UpdateTextbox(GUIStatusLabel, Properties.Settings.Default.KitName + Properties.Strings.readError);
                    ControlHelper.UpdatePicture(pictureBoxStatus, RedLED);

                    disconnectCom();

                }
            }
            catch (Exception) { }

        }
        private void UserConfig_WriteStore_Click(object sender, EventArgs e)
        {
            try
            {
                if ((Connected == true) && (ComPort.IsOpen == true))
                {
                    UserConfig_ControlButton(false, false);

                    // Packs Ch1_UserConfig into two page images, writes page 1 then page 0 and
                    // reads both back. The page 1 image takes the voltage byte at address 0 and
                    // the user text at 8 to 15; addresses 1 to 7 are not written. A timeout during
                    // read-back, or any of the 17 compared fields differing, ends with a red LED
                    // and disconnectCom.
                    NVMMemory Ch1_Package0 = new NVMMemory();
                    NVMMemory Ch1_Package1 = new NVMMemory();
                    NVMMemory Ch1_Readback0 = new NVMMemory();
                    NVMMemory Ch1_Readback1 = new NVMMemory();


                    Int32[] Result = new Int32[7];
                    Int32 Error = 0, ErrorCompare = 0;

                    pictureBoxStatus.Image = YellowLED;

                    if (ChannelSelection == 1)
                    {
						ControlHelper.UpdateTextbox(GUIStatusLabel, Properties.Settings.Default.KitName + " " + emip_com + Properties.Strings.userWriteInProgress);

						//RAW BODY CALIBRATION PAGE
						Ch1_Package1.Add_00h = Ch1_UserConfig.UserData[0x00];
						Ch1_Package1.Add_08h = Ch1_UserConfig.UserData[0x08];
                        Ch1_Package1.Add_09h = Ch1_UserConfig.UserData[0x09];
                        Ch1_Package1.Add_0Ah = Ch1_UserConfig.UserData[0x0A];
                        Ch1_Package1.Add_0Bh = Ch1_UserConfig.UserData[0x0B];
                        Ch1_Package1.Add_0Ch = Ch1_UserConfig.UserData[0x0C];
                        Ch1_Package1.Add_0Dh = Ch1_UserConfig.UserData[0x0D];
                        Ch1_Package1.Add_0Eh = Ch1_UserConfig.UserData[0x0E];
                        Ch1_Package1.Add_0Fh = Ch1_UserConfig.UserData[0x0F];

                        //PACK FACTORY PAGE VARIABLES
                        Ch1_Package0.Add_03h = 0x00;
                        Ch1_Package0.Add_04h = 0x00;
                        // Page 0 layout, the inverse of LoadSettings: IPR index in bits 5-7 of
                        // address 5 with Config_Set ORed in, width in bits 2-3 and phase in bits
                        // 0-1 of address 8, CPR bits 8-14 in address 9 and bits 0-7 in address 10,
                        // hysteresis in bits 5-7 and direction in bit 4 of address 11. IPR 3,
                        // width 1, phase 2, CPR 1024, hysteresis 5 and direction 1 give 0x60,
                        // 0x06, 0x04, 0x00 and 0xB0.
                        Int32 temp = Ch1_UserConfig.I_Multi << 5;
                        Int32 temp1 = Ch1_UserConfig.Config_Set;
                        Int32 temp2 = temp | temp1;
                        Ch1_Package0.Add_05h = temp2;


                        temp = 0 << 4;
                        temp1 = Ch1_UserConfig.I_Width;
                        temp1 = temp1 << 2;
                        temp2 = Ch1_UserConfig.I_Phase;
                        temp2 = temp | temp1 | temp2;
                        Ch1_Package0.Add_08h = temp2;


                        temp = 0 << 7;
                        temp1 = Ch1_UserConfig.CPR;
                        // The 0x7F00 mask keeps CPR to 15 bits in total; the numeric box never
                        // exceeds 20000, which fits.
                        temp1 = (temp1 & 0x7F00);
                        temp1 = temp1 >> 8;
                        temp2 =  temp |temp1;
                        Ch1_Package0.Add_09h = temp2;

                        temp2 = Ch1_UserConfig.CPR & 0xFF;
                        Ch1_Package0.Add_0Ah = temp2;

                        temp = Ch1_UserConfig.Hysteresis << 5;
                        temp1 = Ch1_UserConfig.Direction << 4; //CW OR COUNTER-COMPLIMENT
                        temp2 = 0;
                        temp2 = temp | temp1 |temp2;
                        Ch1_Package0.Add_0Bh = temp2;

						// Same unlock and page selection as the reads; page 1 is written while
						// address 22 holds 1.
						SPI_Write_All(true, 1, 16, 171, 0, 0, 0, 0, false, 0, 0, 0, 0, 0, 0, 0);
						SPI_Write_All(true, 3, 24, Ch1_Password[0], 25, Ch1_Password[1], 26, Ch1_Password[2], false, 0, 0, 0, 0, 0, 0, 0);
						SPI_Write_All(true, 3, 27, Ch1_Password[3], 28, Ch1_Password[4], 29, Ch1_Password[5], false, 0, 0, 0, 0, 0, 0, 0);
						SPI_Write_All(true, 1, 30, Ch1_Password[6], 0, 0, 0, 0, false, 0, 0, 0, 0, 0, 0, 0);
						SPI_Write_All(true, 1, 22, 0x01, 0, 0, 0, 0, false, 0, 0, 0, 0, 0, 0, 0);

						//RAW BODY CALIBRATION PAGE
						SPI_Write_All(true, 1, 0, Ch1_Package1.Add_00h, 0, 0, 0, 0, false, 0, 0, 0, 0, 0, 0, 0);
						SPI_Write_All(true, 1, 8, Ch1_Package1.Add_08h, 0, 0, 0, 0, false, 0, 0, 0, 0, 0, 0, 0);
                        SPI_Write_All(true, 3, 9, Ch1_Package1.Add_09h, 10, Ch1_Package1.Add_0Ah, 11, Ch1_Package1.Add_0Bh, false, 0, 0, 0, 0, 0, 0, 0);
                        SPI_Write_All(true, 3, 12, Ch1_Package1.Add_0Ch, 13, Ch1_Package1.Add_0Dh, 14, Ch1_Package1.Add_0Eh, false, 0, 0, 0, 0, 0, 0, 0);
                        SPI_Write_All(true, 1, 15, Ch1_Package1.Add_0Fh, 0, 0, 0, 0, false, 0, 0, 0, 0, 0, 0, 0);

                        // Each page ends with the same write to address 20 and a 500 ms pause
                        // before address 22 changes; the second round ends by writing 1 so the
                        // read-back starts on page 1.
                        SPI_Write_All(true, 1, 20, 161, 0, 0, 0, 0, false, 0, 0, 0, 0, 0, 0, 0);
                        System.Threading.Thread.Sleep(500);
                        SPI_Write_All(true, 1, 22, 0x00, 0, 0, 0, 0, false, 0, 0, 0, 0, 0, 0, 0);

                        SPI_Write_All(true, 3, 0, Ch1_Package0.Add_00h, 0, 0, 0, 0, false, 0, 0, 0, 0, 0, 0, 0);
                        SPI_Write_All(true, 3, 3, Ch1_Package0.Add_03h, 4, Ch1_Package0.Add_04h, 5, Ch1_Package0.Add_05h, false, 0, 0, 0, 0, 0, 0, 0);
                        SPI_Write_All(true, 3, 8, Ch1_Package0.Add_08h, 9, Ch1_Package0.Add_09h, 10, Ch1_Package0.Add_0Ah, false, 0, 0, 0, 0, 0, 0, 0);
                        SPI_Write_All(true, 3, 11, Ch1_Package0.Add_0Bh, 0, 0, 0, 0, false, 0, 0, 0, 0, 0, 0, 0);


						SPI_Write_All(true, 1, 20, 161, 0, 0, 0, 0, false, 0, 0, 0, 0, 0, 0, 0);
                        System.Threading.Thread.Sleep(500);
						SPI_Write_All(true, 1, 22, 0x01, 0, 0, 0, 0, false, 0, 0, 0, 0, 0, 0, 0);

						//Factory Calibration Page
						Result = SPI_Read_All(true, 3, 0, 1, 2, false, 0, 0, 0, 0);
                        // Only the written addresses are kept from these reads; the other values
                        // returned by the same calls are dropped.
                        Ch1_Readback1.Add_00h = Result[0];
                        Error += Result[6];
						Result = SPI_Read_All(true, 3, 6, 7, 8, false, 0, 0, 0, 0);
						Ch1_Readback1.Add_08h = Result[2];
						Error += Result[6];

						//INC AND BODY OFFSET VALUES
						Result = SPI_Read_All(true, 3, 9, 10, 11, false, 0, 0, 0, 0);
                        Ch1_Readback1.Add_09h = Result[0];
                        Ch1_Readback1.Add_0Ah = Result[1];
                        Ch1_Readback1.Add_0Bh = Result[2];
                        Error += Result[6];

                        //BODY PROGRAMMING RAW AREA
                        Result = SPI_Read_All(true, 3, 12, 13, 14, false, 0, 0, 0, 0);
                        Ch1_Readback1.Add_0Ch = Result[0];
                        Ch1_Readback1.Add_0Dh = Result[1];
                        Ch1_Readback1.Add_0Eh = Result[2];
                        Error += Result[6];


                        Result = SPI_Read_All(true, 1, 15, 0, 0, false, 0, 0, 0, 0);
                        Ch1_Readback1.Add_0Fh = Result[0];
                        Error += Result[6];


                        SPI_Write_All(true, 1, 22, 0x00, 0, 0, 0, 0, false, 0, 0, 0, 0, 0, 0, 0);

                        // Page 0 read-back covers addresses 0, 3 to 5 and 8 to 11, the ones packed
                        // above.
                        Result = SPI_Read_All(true, 1, 0, 0, 0, false, 0, 0, 0, 0);
                        Ch1_Readback0.Add_00h = Result[0];
                        Error += Result[6];


                        Result = SPI_Read_All(true, 3, 3, 4, 5, false, 0, 0, 0, 0);
                        Ch1_Readback0.Add_03h = Result[0];
                        Ch1_Readback0.Add_04h = Result[1];
                        Ch1_Readback0.Add_05h = Result[2];
                        Error += Result[6];

                        Result = SPI_Read_All(true, 3, 8, 9, 10, false, 0, 0, 0, 0);
                        Ch1_Readback0.Add_08h = Result[0];
                        Ch1_Readback0.Add_09h = Result[1];
                        Ch1_Readback0.Add_0Ah = Result[2];
                        Error += Result[6];

                        Result = SPI_Read_All(true, 1, 11, 0, 0, false, 0, 0, 0, 0);
                        Ch1_Readback0.Add_0Bh = Result[0];
                        Error += Result[6];

                        // Error counts reads that timed out and ErrorCompare counts fields that
                        // differ; both must be zero for success.
                        if (Error == 0x00)
                        {

                            if (Ch1_Readback1.Add_00h != Ch1_Package1.Add_00h) ErrorCompare += 1;

                            if (Ch1_Readback1.Add_08h != Ch1_Package1.Add_08h) ErrorCompare += 1;
                            if (Ch1_Readback1.Add_09h != Ch1_Package1.Add_09h) ErrorCompare += 1;
                            if (Ch1_Readback1.Add_0Ah != Ch1_Package1.Add_0Ah) ErrorCompare += 1;
                            if (Ch1_Readback1.Add_0Bh != Ch1_Package1.Add_0Bh) ErrorCompare += 1;


                            if (Ch1_Readback1.Add_0Ch != Ch1_Package1.Add_0Ch) ErrorCompare += 1;
                            if (Ch1_Readback1.Add_0Dh != Ch1_Package1.Add_0Dh) ErrorCompare += 1;
                            if (Ch1_Readback1.Add_0Eh != Ch1_Package1.Add_0Eh) ErrorCompare += 1;
                            if (Ch1_Readback1.Add_0Fh != Ch1_Package1.Add_0Fh) ErrorCompare += 1;
                            if (Ch1_Readback0.Add_00h != Ch1_Package0.Add_00h) ErrorCompare += 1;


                            if (Ch1_Readback0.Add_03h != Ch1_Package0.Add_03h) ErrorCompare += 1;
                            if (Ch1_Readback0.Add_04h != Ch1_Package0.Add_04h) ErrorCompare += 1;
                            if (Ch1_Readback0.Add_05h != Ch1_Package0.Add_05h) ErrorCompare += 1;

                            if (Ch1_Readback0.Add_08h != Ch1_Package0.Add_08h) ErrorCompare += 1;
                            if (Ch1_Readback0.Add_09h != Ch1_Package0.Add_09h) ErrorCompare += 1;
                            if (Ch1_Readback0.Add_0Ah != Ch1_Package0.Add_0Ah) ErrorCompare += 1;
                            if (Ch1_Readback0.Add_0Bh != Ch1_Package0.Add_0Bh) ErrorCompare += 1;

                            if (ErrorCompare == 0)
                            {
                                ControlHelper.UpdateTextbox(GUIStatusLabel, Properties.Settings.Default.KitName + " " + emip_com + Properties.Strings.userWriteVerifyCompleted);
                                pictureBoxStatus.Image = GreenLED;
                            }
                            else
                            {
								ControlHelper.UpdateTextbox(GUIStatusLabel, Properties.Settings.Default.KitName + Properties.Strings.userVerifyFailed);
								ControlHelper.UpdatePicture(pictureBoxStatus, RedLED);
								disconnectCom();
							}  
                        }
                        else
                        {
							ControlHelper.UpdateTextbox(GUIStatusLabel, Properties.Settings.Default.KitName + Properties.Strings.userWriteFailed);
							ControlHelper.UpdatePicture(pictureBoxStatus, RedLED);
							disconnectCom();
						}
                    }
                    // Buttons come back only when neither failure branch disconnected.
                    UserConfig_ControlButton(Connected, Connected);
                }
                else
                {
					ControlHelper.UpdateTextbox(GUIStatusLabel, Properties.Settings.Default.KitName + Properties.Strings.writeError);
					ControlHelper.UpdatePicture(pictureBoxStatus, RedLED);

					disconnectCom();

				}
            }
            catch (Exception) { }

        }
        private void Ch1_UserIncIPR_List_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            { 
                // Caps the numeric Maximum at 20000 / 2^index rounded down so 2^index * CPR never
                // passes 20000: index 0 allows 20000, index 5 allows 625 and index 7 allows 156.
                // Clamping the value raises its ValueChanged handler, which updates
                // Ch1_UserConfig.CPR before the output text below is recomputed.
                Ch1_UserConfig.I_Multi = Ch1_UserIncIPR_List.SelectedIndex;

                switch (Ch1_UserConfig.I_Multi)
                {
                    case 0:
                        {
                            Ch1_UserCPR_Numeric.Maximum = 20000;
                            if (Ch1_UserCPR_Numeric.Value > 20000) Ch1_UserCPR_Numeric.Value = 20000;
                        }
                        break;
                    case 1:
                        {
                            Ch1_UserCPR_Numeric.Maximum = 10000;
                            if (Ch1_UserCPR_Numeric.Value > 10000) Ch1_UserCPR_Numeric.Value = 10000;
                        }
                        break;
                    case 2:
                        {
                            Ch1_UserCPR_Numeric.Maximum = 5000;
                            if (Ch1_UserCPR_Numeric.Value > 5000) Ch1_UserCPR_Numeric.Value = 5000;
                        }
                        break;
                    case 3:
                        {
                            Ch1_UserCPR_Numeric.Maximum = 2500;
                            if (Ch1_UserCPR_Numeric.Value > 2500) Ch1_UserCPR_Numeric.Value = 2500;
                        }
                        break;
                    case 4:
                        {
                            Ch1_UserCPR_Numeric.Maximum = 1250;
                            if (Ch1_UserCPR_Numeric.Value > 1250) Ch1_UserCPR_Numeric.Value = 1250;
                        }
                        break;
                    case 5:
                        {
                            Ch1_UserCPR_Numeric.Maximum = 625;
                            if (Ch1_UserCPR_Numeric.Value > 625) Ch1_UserCPR_Numeric.Value = 625;
                        }
                        break;
                    case 6:
                        {
                            Ch1_UserCPR_Numeric.Maximum = 312;
                            if (Ch1_UserCPR_Numeric.Value > 312) Ch1_UserCPR_Numeric.Value = 312;
                        }
                        break;
                    case 7:
                        {
                            Ch1_UserCPR_Numeric.Maximum = 156;
                            if (Ch1_UserCPR_Numeric.Value > 156) Ch1_UserCPR_Numeric.Value = 156;
                        }
                        break;
                    default:
                        break;
                }

                // Recomputed here because an unclamped CPR keeps its value, so ValueChanged does
                // not run, while the multiplier has changed.
                Ch1_UserFinalCPR_List.Text = (Convert.ToUInt16(Math.Pow(2, Ch1_UserConfig.I_Multi)) * Ch1_UserConfig.CPR).ToString("D");

                updateCfgStr();
            }
            catch (Exception) { }
        }
        #endregion

        private void comboBoxVoltage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // UserData[0] is 1 only for index 1; index 0 and no selection store 0.
            Ch1_UserConfig.UserData[0] = comboBoxVoltage.SelectedIndex == 1 ? (byte)comboBoxVoltage.SelectedIndex : (byte)0;

            updateCfgStr();
        }

        private void textBoxUserData_TextChanged(object sender, EventArgs e)
        {
            // The text is stored as at most eight ASCII bytes in UserData[8] to [15], padded with
            // zeros: "AB" becomes 0x41, 0x42 and six zeros. Characters outside ASCII become '?'
            // and anything past the eighth byte is dropped.
            byte[] bytes = Encoding.ASCII.GetBytes(textBoxUserData.Text);

            int len = bytes.Length > 8 ? 8 : bytes.Length;
            for (int i = 0; i < 8; i++)
            {
                Ch1_UserConfig.UserData[0x08 + i] = i < len ? bytes[i] : (byte)0;
            }

            updateCfgStr();
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // The suggested file name lists the selected voltage, IPR, output count, phase, width,
            // hysteresis and direction texts, and is set only while the output count box has text.
            if (Ch1_UserFinalCPR_List.Text != "") SaveFileDialog.FileName = comboBoxVoltage.SelectedItem?.ToString() + '_' + Ch1_UserIncIPR_List.SelectedItem?.ToString() + " IPR_" + Ch1_UserFinalCPR_List.Text + " CPR_" + Ch1_UserIPhase_List.SelectedItem?.ToString() + " Shift_" + Ch1_UserIWidth_List.SelectedItem?.ToString() + " Width_" + Ch1_UserHysteresis_List.SelectedItem?.ToString() + " Hyst_" + Ch1_UserDirection_List.SelectedItem?.ToString() + ".xml";
            if (SaveFileDialog.ShowDialog() == DialogResult.OK)
            {
                string path = SaveFileDialog.FileName;
                // write xml file here
                NVMMemory Page0_Memory = new NVMMemory();
                NVMMemory Page1_Memory = new NVMMemory();

                // Packing repeats the bit layout of UserConfig_WriteStore_Click, so a saved file
                // decodes through LoadSettings into the same selections.
                Page1_Memory.Add_00h = Ch1_UserConfig.UserData[0x00];
                Page1_Memory.Add_08h = Ch1_UserConfig.UserData[0x08];
                Page1_Memory.Add_09h = Ch1_UserConfig.UserData[0x09];
                Page1_Memory.Add_0Ah = Ch1_UserConfig.UserData[0x0A];
                Page1_Memory.Add_0Bh = Ch1_UserConfig.UserData[0x0B];
                Page1_Memory.Add_0Ch = Ch1_UserConfig.UserData[0x0C];
                Page1_Memory.Add_0Dh = Ch1_UserConfig.UserData[0x0D];
                Page1_Memory.Add_0Eh = Ch1_UserConfig.UserData[0x0E];
                Page1_Memory.Add_0Fh = Ch1_UserConfig.UserData[0x0F];
                Page0_Memory.Add_03h = 0x00;
                Page0_Memory.Add_04h = 0x00;
                Int32 temp = Ch1_UserConfig.I_Multi << 5,
                        temp1 = Ch1_UserConfig.Config_Set,
                        temp2 = temp | temp1;
                Page0_Memory.Add_05h = temp2;


                temp1 = 0 << 4;
                temp = Ch1_UserConfig.I_Width;
                temp <<= 2;
                temp2 = Ch1_UserConfig.I_Phase;

                temp2 = temp1 | temp | temp2;
                Page0_Memory.Add_08h = temp2;


                temp = 0 << 7;
                temp2 = Ch1_UserConfig.CPR;
                temp2 = temp2 & 0x7F00;
                temp2 = temp2 >> 8;
                temp2 = temp | temp2;
                Page0_Memory.Add_09h = temp2;

                temp2 = Ch1_UserConfig.CPR & 0xFF;
                Page0_Memory.Add_0Ah = temp2;

                temp = Ch1_UserConfig.Hysteresis << 5;
                temp2 = Ch1_UserConfig.Direction;
                temp2 <<= 4;
                temp1 = 0;
                temp2 = temp | temp2 | temp1;
                Page0_Memory.Add_0Bh = temp2;

                // Page 0 is passed first, matching the order LoadSettings receives the pages when
                // a file is loaded.
                settingshelper.WriteXML(path, Page0_Memory, Page1_Memory);

            }
        }
        /// <summary>
        /// Builds one line per setting from localized labels and current control texts, keeps it in
        /// cfgStr for the export button and renders it into the preview. The old bitmap is disposed
        /// only after the new one is assigned, so the picture box never holds a disposed image.
        /// </summary>
        private void updateCfgStr()
        {
            cfgStr = Properties.Strings.labelUserData + " " + textBoxUserData.Text + "\n" +
                    Properties.Strings.labelElInt + " " + comboBoxVoltage.SelectedItem?.ToString() + "\n" +
                    Properties.Strings.labelIPR + " " + Ch1_UserIncIPR_List.SelectedItem?.ToString() + "\n" +
                    Properties.Strings.labelCPI + " " + Ch1_UserCPR_Numeric.Value.ToString() + "\n" +
                    Properties.Strings.labelPPR + " " + Ch1_UserFinalCPR_List.Text + "\n" +
                    Properties.Strings.labelIndexPhShift + " " + Ch1_UserIPhase_List.SelectedItem?.ToString() + "\n" +
                    Properties.Strings.labelIndexWidth + " " + Ch1_UserIWidth_List.SelectedItem?.ToString() + "\n" +
                    Properties.Strings.labelHysteresis + " " + Ch1_UserHysteresis_List.SelectedItem?.ToString() + "\n" +
                    Properties.Strings.labelDir + " " + Ch1_UserDirection_List.SelectedItem?.ToString();
            Image previousQRCode = pictureBoxQRCode.Image;
            pictureBoxQRCode.Image = getQRCodeBitmap(cfgStr);
            previousQRCode?.Dispose();
        }
        private void buttonLoad_Click(object sender, EventArgs e)
        {
            if (OpenFileDialog.ShowDialog() != DialogResult.Cancel)
            {
                string path = OpenFileDialog.FileName;
                // read xml file
                NVMMemory settings = new NVMMemory();
                NVMMemory inc = new NVMMemory();

                // Only a file ReadXML accepts reaches LoadSettings; otherwise the controls stay as
                // they were and a warning is shown.
                if(settingshelper.ReadXML(path, ref settings, ref inc))
				{
                    LoadSettings(settings, inc);
                }
				else
				{
                    MessageBox.Show(Properties.Strings.settingsNotValid, Properties.Settings.Default.KitName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            OpenFileDialog.Dispose();
        }

        public void LoadSettings(NVMMemory Page0_Memory, NVMMemory Page1_Memory)
        {
            // Decodes page 1 into voltage and user text and page 0 into the incremental lists and
            // CPR, with the same bit fields as UserData_ReadAll. Each field is masked to a width
            // its list can hold: 3 bits for the 8 IPR and hysteresis entries, 2 bits for the 4
            // width and phase entries, 1 bit for the 2 directions. Every assignment runs the
            // matching handler, so Ch1_UserConfig, the chart and the QR text follow.
            int temp;
            int temp1;
            int temp2;
            int temp3;

            byte[] raw = new byte[8];
            String SettingNotValid = "";

            //IL  FACTORY BODY CALIBRATION PAGE
            //GRE SETTINGS
            comboBoxVoltage.SelectedIndex = (Page1_Memory.Add_00h == 0x00) || (Page1_Memory.Add_00h == 0x01) ? Page1_Memory.Add_00h : 0x00;
            raw[0] = (byte)Page1_Memory.Add_08h;
            raw[1] = (byte)Page1_Memory.Add_09h;
            raw[2] = (byte)Page1_Memory.Add_0Ah;
            raw[3] = (byte)Page1_Memory.Add_0Bh;
            raw[4] = (byte)Page1_Memory.Add_0Ch;
            raw[5] = (byte)Page1_Memory.Add_0Dh;
            raw[6] = (byte)Page1_Memory.Add_0Eh;
            raw[7] = (byte)Page1_Memory.Add_0Fh;

            string value = Encoding.ASCII.GetString(raw);
            // Assigning Text raises textBoxUserData_TextChanged, which copies the bytes back into
            // Ch1_UserConfig.UserData[8] to [15].
            textBoxUserData.Text = value;

            //FACTORY INCREMENTAL PAGE
            temp = Page0_Memory.Add_05h;

            temp = temp & 0xE0;
            temp = temp >> 5;

            temp1 = Page0_Memory.Add_05h;
            temp1 = temp1 & 0x003;

            // IPR is set before CPR so the numeric Maximum is already lowered when the value
            // arrives; the 20000 test below keeps the value within it.
            Ch1_UserIncIPR_List.SelectedIndex = temp;


            //INDEX WIDTH AND PHASE PAGE0_ADD08H
            temp = Page0_Memory.Add_08h;
            temp = temp & 0x080;
            temp = temp >> 7;

            temp1 = Page0_Memory.Add_08h;
            temp1 = temp1 & 0x070;
            temp1 = temp1 >> 4;
            if (temp1 <= 4) temp = temp1;
            else temp = 0;

            temp2 = Page0_Memory.Add_08h;
            temp2 = temp2 & 0x00C;
            temp2 = temp2 >> 2;


            temp3 = Page0_Memory.Add_08h;
            temp3 = temp3 & 0x003;


           // Width first: its handler forces the phase list, and the phase assignment after it
           // restores the value from the page.
           Ch1_UserIWidth_List.SelectedIndex = temp2;
           Ch1_UserIPhase_List.SelectedIndex = temp3;
    

            //CPR PAGE0_ADD09-ADD11
            temp = Page0_Memory.Add_09h;
            temp = temp & 0x080;
            temp = temp >> 7;

            temp1 = Page0_Memory.Add_09h;
            temp1 = temp1 & 0x07F;
            temp1 = temp1 << 8;

            temp = Page0_Memory.Add_0Ah;
            temp = temp & 0x0FF;

            temp2 = temp1 | temp;

            // Example: IPR index 2 with stored CPR 5000 passes, 4 * 5000 = 20000; CPR 5001 fails
            // and loads as 0 with a warning.
            if (((Convert.ToUInt32(Math.Pow(2, Ch1_UserIncIPR_List.SelectedIndex))) * temp2) <= 20000)
            {
                temp3 = temp2;
            }
            else
            {
                temp3 = 0;
                SettingNotValid += "\n - " + Properties.Strings.incError;
            }

            // Assigning Value raises the numeric handler, which stores CPR and recomputes the
            // output count with the IPR set above.
            Ch1_UserCPR_Numeric.Value = temp3;

            //PAGE 0 FIRST 
            temp = Page0_Memory.Add_0Bh;
            temp = temp & 0x0E0;
            temp = temp >> 5;

            temp1 = Page0_Memory.Add_0Bh;
            temp1 = temp1 & 0x010;
            temp1 = temp1 >> 4;

            temp2 = Page0_Memory.Add_0Bh;
            temp2 = temp2 & 0x00F;

            if (temp2 > 10) temp3 = 0;
            else temp3 = temp2;

            Ch1_UserHysteresis_List.SelectedIndex = temp;
            Ch1_UserDirection_List.SelectedIndex = temp1;

            //Notify ignored setting
            if(SettingNotValid != "")
            {
                MessageBox.Show(Properties.Strings.invalidValue + SettingNotValid, Properties.Settings.Default.KitName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// Both threads are created as foreground threads, so an endless SearchThread would
        /// otherwise keep the process running after the window closes.
        /// </summary>
        private void FormMainPage_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (serialthread != null) serialthread.Abort();
            if (searchthread != null) searchthread.Abort();
        }

        //generate QR Code
        private Bitmap getQRCodeBitmap(string str)
        {
            // Encodes the text at error correction level Q with 20 pixels per module. The
            // generator, data and code objects are disposed here, while the returned bitmap
            // belongs to the caller.
            using (QRCodeGenerator qrGenerator = new QRCodeGenerator())
            using (QRCodeData qrCodeData = qrGenerator.CreateQrCode(str, QRCodeGenerator.ECCLevel.Q))
            using (QRCode qrCode = new QRCode(qrCodeData))
                return qrCode.GetGraphic(20);
        }
        private string getQRCodeSVG(string str)
        {
            // The SVG, PostScript and PDF variants use the same level Q and size 20, so each
            // export matches the on-screen code.
            QRCodeGenerator qrGenerator = new QRCodeGenerator();
            QRCodeData qrCodeData = qrGenerator.CreateQrCode(str, QRCodeGenerator.ECCLevel.Q);
            SvgQRCode qrCode = new SvgQRCode(qrCodeData);
            return qrCode.GetGraphic(20);
        }
        private string getQRCodePS(string str)
        {
            QRCodeGenerator qrGenerator = new QRCodeGenerator();
            QRCodeData qrCodeData = qrGenerator.CreateQrCode(str, QRCodeGenerator.ECCLevel.Q);
            PostscriptQRCode qrCode = new PostscriptQRCode(qrCodeData);
            return qrCode.GetGraphic(20);
        }
        private byte[] getQRCodePDF(string str)
        {
            QRCodeGenerator qrGenerator = new QRCodeGenerator();
            QRCodeData qrCodeData = qrGenerator.CreateQrCode(str, QRCodeGenerator.ECCLevel.Q);
            PdfByteQRCode qrCode = new PdfByteQRCode(qrCodeData);
            return qrCode.GetGraphic(20);
        }  
        /// <summary>
        /// A new dialog is created on each click, separate from the designer SaveFileDialog used
        /// for settings files.
        /// </summary>
        private void buttonSaveQRCode_Click(object sender, EventArgs e) 
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "BMP (*.bmp)|*.bmp|JPEG (*.jpg)|*.jpg|PNG (*.png)|*.png|TIFF(*.tiff)|*.tiff|PDF(*.pdf)|*.pdf|PS(*.ps)|*.ps|SVG(*.svg)|*.svg";
            saveFileDialog.AddExtension = true;
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // FilterIndex is 1-based and follows the Filter string order: 1 BMP, 2 JPEG, 3
                // PNG, 4 TIFF, 5 PDF, 6 PS, 7 SVG. Each format encodes the current cfgStr, the
                // text behind the preview.
                switch (saveFileDialog.FilterIndex)
                {
                    case 1:
                        getQRCodeBitmap(cfgStr).Save(saveFileDialog.FileName, ImageFormat.Bmp);
                        break;
                    case 2:
                        getQRCodeBitmap(cfgStr).Save(saveFileDialog.FileName, ImageFormat.Jpeg);
                        break;
                    case 3:
                        getQRCodeBitmap(cfgStr).Save(saveFileDialog.FileName, ImageFormat.Png);
                        break;
                    case 4:
                        getQRCodeBitmap(cfgStr).Save(saveFileDialog.FileName, ImageFormat.Tiff);
                        break;
                    case 5:
                        File.WriteAllBytes(saveFileDialog.FileName, getQRCodePDF(cfgStr));
                        break;
                    case 6:
                        File.WriteAllText(saveFileDialog.FileName, getQRCodePS(cfgStr));
                        break;
                    case 7:
                        File.WriteAllText(saveFileDialog.FileName, getQRCodeSVG(cfgStr));
                        break;
                }   
            }
        }

        //text changed, calculate again
        private void Ch1_UserFinalCPR_List_TextChanged(object sender, EventArgs e)
        {
            // The output count box changes whenever IPR or CPR does, so the QR text is rebuilt
            // here too.
            updateCfgStr();
        }

        //render the code when the app is open
        private void FormMainPage_Load(object sender, EventArgs e)
        {
            // Renders the QR code once the form is loaded and clears the focus so no control
            // starts selected.
            updateCfgStr();
            this.ActiveControl = null;
        }

        //render the language selection
        private void comboBoxLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 1 selects Italian and any other index English; only the UI culture of this
            // thread changes.
            if (comboBoxLanguage.SelectedIndex == 1)
            {
                Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("it-IT");
            }
            else
            {
                Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("en-US");
            }

            //save the language on switching
            Properties.Settings.Default.LangIndex = comboBoxLanguage.SelectedIndex;
            // The saved index is read back by the constructor on the next start.
            Properties.Settings.Default.Save();

            //update all labels
            groupBoxEnc.Text = Properties.Strings.groupBoxEnc;
            labelFW.Text = Properties.Strings.labelFW;
            labelOrderID.Text = Properties.Strings.labelOrderID;
            labelDate.Text = Properties.Strings.labelDate;
            labelUserData.Text = Properties.Strings.labelUserData;
            labelElInt.Text = Properties.Strings.labelElInt;
            labelIPR.Text = Properties.Strings.labelIPR;
            labelCPI.Text = Properties.Strings.labelCPI;
            labelPPR.Text = Properties.Strings.labelPPR;
            labelIndexPhShift.Text = Properties.Strings.labelIndexPhShift;
            labelIndexWidth.Text = Properties.Strings.labelIndexWidth;
            labelHysteresis.Text = Properties.Strings.labelHysteresis;
            labelDir.Text = Properties.Strings.labelDir;
            UserConfig_Read.Text = Properties.Strings.UserConfig_Read;
            UserConfig_WriteStore.Text = Properties.Strings.UserConfig_WriteStore;
            groupBoxInc.Text = Properties.Strings.groupBoxInc;
            groupBoxFile.Text = Properties.Strings.groupBoxFile;
            buttonLoad.Text = Properties.Strings.buttonLoad;
            buttonSave.Text = Properties.Strings.buttonSave;
            groupBoxLanguage.Text = Properties.Strings.groupBoxLanguage;
            groupBoxQRCode.Text = Properties.Strings.groupBoxQRCode;
            buttonSaveQRCode.Text = Properties.Strings.buttonSaveQRCode;
            
            // During the constructor this handler runs before t_FormMainPage is assigned, so the
            // title is set there instead.
            if (t_FormMainPage != null) 
            {
                /* Update global handler */
                t_FormMainPage.Text = Properties.Settings.Default.KitName + " " + Properties.Strings.prgSW + " " + ver;
            }

            updateCfgStr();
        }

        private void textBoxDate_DoubleClick(object sender, EventArgs e)
        {
        }

        //draw the A, B and index signals of the incremental output
        private void updateINCChart(int cw, int iwidth, int ishift)
        {
            // Draws channel A between y 7 and 9, B between 4 and 6 and the index pulse between 1
            // and 3. cw is the direction index: for 1, A gets 16 points and B 14; for any other
            // value the counts swap. The x axis ends at 14, the smaller count.
            int countA = cw == 1 ? 16 : 14;
            int countB = cw == 1 ? 14 : 16;
            int indexStart;

            // The index start depends on direction and width, then moves by the phase index, right
            // for direction 0 and left otherwise. Direction 0, width 1, phase 2 starts at 6 + 2 =
            // 8 and ends at 8 + 2 = 10; direction 1, width 3, phase 1 starts at 4 - 1 = 3 and ends
            // at 3 + 4 = 7.
            if (cw == 0)
            {
                indexStart = (iwidth == 2 || iwidth == 3) ? 5 : 6;
            }
            else
            {
                switch (iwidth)
                {
                    case 1:
                    case 2:
                        indexStart = 5;
                        break;
                    case 3:
                        indexStart = 4;
                        break;
                    default:
                        indexStart = 6;
                        break;
                }
            }

            if (cw == 0) indexStart += ishift;
            else indexStart -= ishift;

            // The delayed wave's edges fall one step before the plain wave's, so the direction
            // index decides which trace switches first.
            double[,] waveA = getWavePoints(countA, cw == 1, 9, 7);
            double[,] waveB = getWavePoints(countB, cw != 1, 6, 4);
            // The pulse lasts width index + 1 steps, and the trace runs on to x = countB, past the
            // visible axis when countB is 16.
            int indexEnd = indexStart + (iwidth + 1);
            double[,] waveI =
            {
                { 0, 1 },
                { indexStart, 1 },
                { indexStart, 3 },
                { indexEnd, 3 },
                { indexEnd, 1 },
                { countB, 1 }
            };

            Charting.ChartArea area = chartINC.ChartAreas[0];
            fillSeries(chartINC.Series[0], waveA);
            fillSeries(chartINC.Series[1], waveB);
            fillSeries(chartINC.Series[2], waveI);

            area.AxisX.Minimum = 0;
            // Axes are reset on every redraw; Y stays 0 to 10 so all three traces fit.
            area.AxisX.Maximum = Math.Min(countA, countB);
            area.AxisY.Minimum = 0;
            area.AxisY.Maximum = 10;
            area.RecalculateAxesScale();
        }

        //square wave points, a delayed wave switches one step earlier
        private static double[,] getWavePoints(int count, bool delayed, double high, double low)
        {
            // Builds count points of a square wave that holds each level for two points, giving
            // vertical edges. A plain wave of 14 points with high 9 and low 7 gives (0,9), (2,9),
            // (2,7), (4,7) and so on to (14,9), the designer's series A. A delayed wave of 16
            // points with 6 and 4 moves each edge one step left, giving (0,6), (1,6), (1,4), (3,4)
            // and so on to (13,4), (14,4), the designer's series B.
            double[,] points = new double[count, 2];
            for (int i = 0; i < count; i++)
            {
                if (i == 0) points[i, 0] = 0;
                else if (i == count - 1) points[i, 0] = delayed ? count - 2 : count;
                else if (i % 2 == 0) points[i, 0] = delayed ? i - 1 : i;
                else points[i, 0] = delayed ? i : i + 1;

                // (i / 2) % 2 changes every two points, so indexes 0-1 are high, 2-3 low and 4-5
                // high, and each edge pair shares one x value.
                points[i, 1] = (i / 2) % 2 == 0 ? high : low;
            }
            return points;
        }

        private static void fillSeries(Charting.Series series, double[,] points)
        {
            // Clearing first replaces the previous curve instead of appending to it.
            series.Points.Clear();
            for (int i = 0; i < points.GetLength(0); i++)
            {
                series.Points.AddXY(points[i, 0], points[i, 1]);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls, applies localized text and positions from the form's
        /// resources and wires every change and click handler. The chart starts with the shapes
        /// updateINCChart draws for direction 0, width index 1 and phase 0, and the CPR box starts
        /// with Maximum 20000 and value 1.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMainPage));
            Charting.ChartArea chartArea1 = new Charting.ChartArea();
            Charting.Legend legend1 = new Charting.Legend();
            Charting.Series seriesA = new Charting.Series();
            Charting.Series seriesB = new Charting.Series();
            Charting.Series seriesI = new Charting.Series();
            this.SaveFileDialog = new SaveFileDialog();
            this.label1 = new Label();
            this.GUIStatusLabel = new Label();
            this.buttonSave = new Button();
            this.buttonLoad = new Button();
            this.OpenFileDialog = new OpenFileDialog();
            this.label72 = new Label();
            this.label71 = new Label();
            this.label70 = new Label();
            this.chartINC = new Charting.Chart();
            this.groupBoxInc = new GroupBox();
            this.groupBoxFile = new GroupBox();
            this.labelIPR = new Label();
            this.labelIndexPhShift = new Label();
            this.labelHysteresis = new Label();
            this.labelDir = new Label();
            this.labelElInt = new Label();
            this.labelCPI = new Label();
            this.labelOrderID = new Label();
            this.labelPPR = new Label();
            this.labelUserData = new Label();
            this.labelDate = new Label();
            this.labelFW = new Label();
            this.textBoxorderID = new TextBox();
            this.Ch1_UserCPR_Numeric = new NumericUpDown();
            this.textBoxFWVer = new TextBox();
            this.Ch1_UserIncIPR_List = new ComboBox();
            this.comboBoxVoltage = new ComboBox();
            this.Ch1_UserIPhase_List = new ComboBox();
            this.UserConfig_Read = new Button();
            this.Ch1_UserFinalCPR_List = new TextBox();
            this.UserConfig_WriteStore = new Button();
            this.Ch1_UserIWidth_List = new ComboBox();
            this.textBoxUserData = new TextBox();
            this.Ch1_UserHysteresis_List = new ComboBox();
            this.textBoxDate = new TextBox();
            this.Ch1_UserDirection_List = new ComboBox();
            this.labelIndexWidth = new Label();
            this.groupBoxEnc = new GroupBox();
            this.ConnectDisconnectButton = new PictureBox();
            this.pictureBoxStatus = new PictureBox();
            this.buttonSaveQRCode = new Button();
            this.groupBoxQRCode = new GroupBox();
            this.pictureBoxQRCode = new PictureBox();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.pictureBoxLogo = new PictureBox();
            this.groupBoxLanguage = new GroupBox();
            this.comboBoxLanguage = new ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.chartINC)).BeginInit();
            this.groupBoxInc.SuspendLayout();
            this.groupBoxFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Ch1_UserCPR_Numeric)).BeginInit();
            this.groupBoxEnc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ConnectDisconnectButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStatus)).BeginInit();
            this.groupBoxQRCode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxQRCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            this.groupBoxLanguage.SuspendLayout();
            this.SuspendLayout();
            // 
            // SaveFileDialog
            // 
            this.SaveFileDialog.DefaultExt = "txt";
            resources.ApplyResources(this.SaveFileDialog, "SaveFileDialog");
            this.SaveFileDialog.RestoreDirectory = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // GUIStatusLabel
            // 
            resources.ApplyResources(this.GUIStatusLabel, "GUIStatusLabel");
            this.GUIStatusLabel.Name = "GUIStatusLabel";
            // 
            // buttonSave
            // 
            resources.ApplyResources(this.buttonSave, "buttonSave");
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new EventHandler(this.buttonSave_Click);
            // 
            // buttonLoad
            // 
            resources.ApplyResources(this.buttonLoad, "buttonLoad");
            this.buttonLoad.Name = "buttonLoad";
            this.buttonLoad.UseVisualStyleBackColor = true;
            this.buttonLoad.Click += new EventHandler(this.buttonLoad_Click);
            // 
            // OpenFileDialog
            // 
            this.OpenFileDialog.DefaultExt = "txt";
            resources.ApplyResources(this.OpenFileDialog, "OpenFileDialog");
            this.OpenFileDialog.RestoreDirectory = true;
            // 
            // label72
            // 
            resources.ApplyResources(this.label72, "label72");
            this.label72.Name = "label72";
            // 
            // label71
            // 
            resources.ApplyResources(this.label71, "label71");
            this.label71.Name = "label71";
            // 
            // label70
            // 
            resources.ApplyResources(this.label70, "label70");
            this.label70.Name = "label70";
            // 
            // chartINC
            // 
            this.chartINC.BorderlineColor = Color.Black;
            chartArea1.AxisX.LabelStyle.Enabled = false;
            chartArea1.AxisX.MajorGrid.Interval = 1D;
            chartArea1.AxisX.MajorGrid.LineDashStyle = Charting.ChartDashStyle.Dash;
            chartArea1.AxisX.Maximum = 14D;
            chartArea1.AxisX.Minimum = 0D;
            chartArea1.AxisY.Enabled = Charting.AxisEnabled.False;
            chartArea1.AxisY.LabelStyle.Enabled = false;
            chartArea1.AxisY.MajorGrid.Enabled = false;
            chartArea1.AxisY.Maximum = 10D;
            chartArea1.AxisY.Minimum = 0D;
            chartArea1.BackColor = Color.White;
            chartArea1.BorderDashStyle = Charting.ChartDashStyle.Solid;
            chartArea1.Name = "ChartArea1";
            this.chartINC.ChartAreas.Add(chartArea1);
            resources.ApplyResources(this.chartINC, "chartINC");
            legend1.Alignment = StringAlignment.Center;
            legend1.Enabled = false;
            legend1.Name = "Legend1";
            this.chartINC.Legends.Add(legend1);
            this.chartINC.Name = "chartINC";
            seriesA.BorderWidth = 2;
            seriesA.ChartArea = "ChartArea1";
            seriesA.ChartType = Charting.SeriesChartType.Line;
            seriesA.Color = Color.Black;
            seriesA.Legend = "Legend1";
            seriesA.LegendText = "A";
            seriesA.Name = "A";
            seriesA.Points.Add(new Charting.DataPoint(0D, 9D));
            seriesA.Points.Add(new Charting.DataPoint(2D, 9D));
            seriesA.Points.Add(new Charting.DataPoint(2D, 7D));
            seriesA.Points.Add(new Charting.DataPoint(4D, 7D));
            seriesA.Points.Add(new Charting.DataPoint(4D, 9D));
            seriesA.Points.Add(new Charting.DataPoint(6D, 9D));
            seriesA.Points.Add(new Charting.DataPoint(6D, 7D));
            seriesA.Points.Add(new Charting.DataPoint(8D, 7D));
            seriesA.Points.Add(new Charting.DataPoint(8D, 9D));
            seriesA.Points.Add(new Charting.DataPoint(10D, 9D));
            seriesA.Points.Add(new Charting.DataPoint(10D, 7D));
            seriesA.Points.Add(new Charting.DataPoint(12D, 7D));
            seriesA.Points.Add(new Charting.DataPoint(12D, 9D));
            seriesA.Points.Add(new Charting.DataPoint(14D, 9D));
            seriesB.BorderWidth = 2;
            seriesB.ChartArea = "ChartArea1";
            seriesB.ChartType = Charting.SeriesChartType.Line;
            seriesB.Color = Color.Black;
            seriesB.Legend = "Legend1";
            seriesB.LegendText = "B";
            seriesB.Name = "B";
            seriesB.Points.Add(new Charting.DataPoint(0D, 6D));
            seriesB.Points.Add(new Charting.DataPoint(1D, 6D));
            seriesB.Points.Add(new Charting.DataPoint(1D, 4D));
            seriesB.Points.Add(new Charting.DataPoint(3D, 4D));
            seriesB.Points.Add(new Charting.DataPoint(3D, 6D));
            seriesB.Points.Add(new Charting.DataPoint(5D, 6D));
            seriesB.Points.Add(new Charting.DataPoint(5D, 4D));
            seriesB.Points.Add(new Charting.DataPoint(7D, 4D));
            seriesB.Points.Add(new Charting.DataPoint(7D, 6D));
            seriesB.Points.Add(new Charting.DataPoint(9D, 6D));
            seriesB.Points.Add(new Charting.DataPoint(9D, 4D));
            seriesB.Points.Add(new Charting.DataPoint(11D, 4D));
            seriesB.Points.Add(new Charting.DataPoint(11D, 6D));
            seriesB.Points.Add(new Charting.DataPoint(13D, 6D));
            seriesB.Points.Add(new Charting.DataPoint(13D, 4D));
            seriesB.Points.Add(new Charting.DataPoint(14D, 4D));
            seriesI.BorderWidth = 2;
            seriesI.ChartArea = "ChartArea1";
            seriesI.ChartType = Charting.SeriesChartType.Line;
            seriesI.Color = Color.Black;
            seriesI.Legend = "Legend1";
            seriesI.LegendText = "I";
            seriesI.Name = "I";
            seriesI.Points.Add(new Charting.DataPoint(0D, 1D));
            seriesI.Points.Add(new Charting.DataPoint(6D, 1D));
            seriesI.Points.Add(new Charting.DataPoint(6D, 3D));
            seriesI.Points.Add(new Charting.DataPoint(8D, 3D));
            seriesI.Points.Add(new Charting.DataPoint(8D, 1D));
            seriesI.Points.Add(new Charting.DataPoint(16D, 1D));
            this.chartINC.Series.Add(seriesA);
            this.chartINC.Series.Add(seriesB);
            this.chartINC.Series.Add(seriesI);
            // 
            // groupBoxInc
            // 
            this.groupBoxInc.Controls.Add(this.chartINC);
            this.groupBoxInc.Controls.Add(this.label72);
            this.groupBoxInc.Controls.Add(this.label70);
            this.groupBoxInc.Controls.Add(this.label71);
            resources.ApplyResources(this.groupBoxInc, "groupBoxInc");
            this.groupBoxInc.Name = "groupBoxInc";
            this.groupBoxInc.TabStop = false;
            // 
            // groupBoxFile
            // 
            this.groupBoxFile.Controls.Add(this.buttonLoad);
            this.groupBoxFile.Controls.Add(this.buttonSave);
            resources.ApplyResources(this.groupBoxFile, "groupBoxFile");
            this.groupBoxFile.Name = "groupBoxFile";
            this.groupBoxFile.TabStop = false;
            // 
            // labelIPR
            // 
            resources.ApplyResources(this.labelIPR, "labelIPR");
            this.labelIPR.ForeColor = SystemColors.ControlText;
            this.labelIPR.Name = "labelIPR";
            // 
            // labelIndexPhShift
            // 
            resources.ApplyResources(this.labelIndexPhShift, "labelIndexPhShift");
            this.labelIndexPhShift.ForeColor = SystemColors.ControlText;
            this.labelIndexPhShift.Name = "labelIndexPhShift";
            // 
            // labelHysteresis
            // 
            resources.ApplyResources(this.labelHysteresis, "labelHysteresis");
            this.labelHysteresis.ForeColor = SystemColors.ControlText;
            this.labelHysteresis.Name = "labelHysteresis";
            // 
            // labelDir
            // 
            resources.ApplyResources(this.labelDir, "labelDir");
            this.labelDir.ForeColor = SystemColors.ControlText;
            this.labelDir.Name = "labelDir";
            // 
            // labelElInt
            // 
            resources.ApplyResources(this.labelElInt, "labelElInt");
            this.labelElInt.ForeColor = SystemColors.ControlText;
            this.labelElInt.Name = "labelElInt";
            // 
            // labelCPI
            // 
            resources.ApplyResources(this.labelCPI, "labelCPI");
            this.labelCPI.ForeColor = SystemColors.ControlText;
            this.labelCPI.Name = "labelCPI";
            // 
            // labelOrderID
            // 
            resources.ApplyResources(this.labelOrderID, "labelOrderID");
            this.labelOrderID.ForeColor = SystemColors.ControlText;
            this.labelOrderID.Name = "labelOrderID";
            // 
            // labelPPR
            // 
            resources.ApplyResources(this.labelPPR, "labelPPR");
            this.labelPPR.ForeColor = SystemColors.ControlText;
            this.labelPPR.Name = "labelPPR";
            // 
            // labelUserData
            // 
            resources.ApplyResources(this.labelUserData, "labelUserData");
            this.labelUserData.ForeColor = SystemColors.ControlText;
            this.labelUserData.Name = "labelUserData";
            // 
            // labelDate
            // 
            resources.ApplyResources(this.labelDate, "labelDate");
            this.labelDate.ForeColor = SystemColors.ControlText;
            this.labelDate.Name = "labelDate";
            // 
            // labelFW
            // 
            resources.ApplyResources(this.labelFW, "labelFW");
            this.labelFW.ForeColor = SystemColors.ControlText;
            this.labelFW.Name = "labelFW";
            // 
            // textBoxorderID
            // 
            resources.ApplyResources(this.textBoxorderID, "textBoxorderID");
            this.textBoxorderID.Name = "textBoxorderID";
            // 
            // Ch1_UserCPR_Numeric
            // 
            this.Ch1_UserCPR_Numeric.Cursor = Cursors.Hand;
            resources.ApplyResources(this.Ch1_UserCPR_Numeric, "Ch1_UserCPR_Numeric");
            this.Ch1_UserCPR_Numeric.Maximum = new decimal(new int[] { 20000, 0, 0, 0 });
            this.Ch1_UserCPR_Numeric.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.Ch1_UserCPR_Numeric.Name = "Ch1_UserCPR_Numeric";
            this.Ch1_UserCPR_Numeric.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.Ch1_UserCPR_Numeric.ValueChanged += new EventHandler(this.Ch1_UserCPR_Numeric_ValueChanged);
            // 
            // textBoxFWVer
            // 
            resources.ApplyResources(this.textBoxFWVer, "textBoxFWVer");
            this.textBoxFWVer.Name = "textBoxFWVer";
            // 
            // Ch1_UserIncIPR_List
            // 
            this.Ch1_UserIncIPR_List.Cursor = Cursors.Hand;
            resources.ApplyResources(this.Ch1_UserIncIPR_List, "Ch1_UserIncIPR_List");
            this.Ch1_UserIncIPR_List.FormattingEnabled = true;
            this.Ch1_UserIncIPR_List.Items.AddRange(new object[] {
                resources.GetString("Ch1_UserIncIPR_List.Items"),
                resources.GetString("Ch1_UserIncIPR_List.Items1"),
                resources.GetString("Ch1_UserIncIPR_List.Items2"),
                resources.GetString("Ch1_UserIncIPR_List.Items3"),
                resources.GetString("Ch1_UserIncIPR_List.Items4"),
                resources.GetString("Ch1_UserIncIPR_List.Items5"),
                resources.GetString("Ch1_UserIncIPR_List.Items6"),
                resources.GetString("Ch1_UserIncIPR_List.Items7")});
            this.Ch1_UserIncIPR_List.Name = "Ch1_UserIncIPR_List";
            this.Ch1_UserIncIPR_List.SelectedIndexChanged += new EventHandler(this.Ch1_UserIncIPR_List_SelectedIndexChanged);
            // 
            // comboBoxVoltage
            // 
            this.comboBoxVoltage.Cursor = Cursors.Hand;
            resources.ApplyResources(this.comboBoxVoltage, "comboBoxVoltage");
            this.comboBoxVoltage.FormattingEnabled = true;
            this.comboBoxVoltage.Items.AddRange(new object[] {
                resources.GetString("comboBoxVoltage.Items"),
                resources.GetString("comboBoxVoltage.Items1")});
            this.comboBoxVoltage.Name = "comboBoxVoltage";
            this.comboBoxVoltage.SelectedIndexChanged += new EventHandler(this.comboBoxVoltage_SelectedIndexChanged);
            // 
            // Ch1_UserIPhase_List
            // 
            this.Ch1_UserIPhase_List.Cursor = Cursors.Hand;
            resources.ApplyResources(this.Ch1_UserIPhase_List, "Ch1_UserIPhase_List");
            this.Ch1_UserIPhase_List.FormattingEnabled = true;
            this.Ch1_UserIPhase_List.Items.AddRange(new object[] {
                resources.GetString("Ch1_UserIPhase_List.Items"),
                resources.GetString("Ch1_UserIPhase_List.Items1"),
                resources.GetString("Ch1_UserIPhase_List.Items2"),
                resources.GetString("Ch1_UserIPhase_List.Items3")});
            this.Ch1_UserIPhase_List.Name = "Ch1_UserIPhase_List";
            this.Ch1_UserIPhase_List.SelectedIndexChanged += new EventHandler(this.Ch1_UserIPhase_List_SelectedIndexChanged);
            // 
            // UserConfig_Read
            // 
            resources.ApplyResources(this.UserConfig_Read, "UserConfig_Read");
            this.UserConfig_Read.Name = "UserConfig_Read";
            this.UserConfig_Read.UseVisualStyleBackColor = true;
            this.UserConfig_Read.Click += new EventHandler(this.UserConfig_Read_Click);
            // 
            // Ch1_UserFinalCPR_List
            // 
            resources.ApplyResources(this.Ch1_UserFinalCPR_List, "Ch1_UserFinalCPR_List");
            this.Ch1_UserFinalCPR_List.Name = "Ch1_UserFinalCPR_List";
            this.Ch1_UserFinalCPR_List.TextChanged += new EventHandler(this.Ch1_UserFinalCPR_List_TextChanged);
            // 
            // UserConfig_WriteStore
            // 
            resources.ApplyResources(this.UserConfig_WriteStore, "UserConfig_WriteStore");
            this.UserConfig_WriteStore.Name = "UserConfig_WriteStore";
            this.UserConfig_WriteStore.UseVisualStyleBackColor = true;
            this.UserConfig_WriteStore.Click += new EventHandler(this.UserConfig_WriteStore_Click);
            // 
            // Ch1_UserIWidth_List
            // 
            this.Ch1_UserIWidth_List.Cursor = Cursors.Hand;
            resources.ApplyResources(this.Ch1_UserIWidth_List, "Ch1_UserIWidth_List");
            this.Ch1_UserIWidth_List.FormattingEnabled = true;
            this.Ch1_UserIWidth_List.Items.AddRange(new object[] {
                resources.GetString("Ch1_UserIWidth_List.Items"),
                resources.GetString("Ch1_UserIWidth_List.Items1"),
                resources.GetString("Ch1_UserIWidth_List.Items2"),
                resources.GetString("Ch1_UserIWidth_List.Items3")});
            this.Ch1_UserIWidth_List.Name = "Ch1_UserIWidth_List";
            this.Ch1_UserIWidth_List.SelectedIndexChanged += new EventHandler(this.Ch1_UserIWidth_List_SelectedIndexChanged);
            // 
            // textBoxUserData
            // 
            resources.ApplyResources(this.textBoxUserData, "textBoxUserData");
            this.textBoxUserData.Name = "textBoxUserData";
            this.textBoxUserData.TextChanged += new EventHandler(this.textBoxUserData_TextChanged);
            // 
            // Ch1_UserHysteresis_List
            // 
            this.Ch1_UserHysteresis_List.Cursor = Cursors.Hand;
            resources.ApplyResources(this.Ch1_UserHysteresis_List, "Ch1_UserHysteresis_List");
            this.Ch1_UserHysteresis_List.FormattingEnabled = true;
            this.Ch1_UserHysteresis_List.Items.AddRange(new object[] {
                resources.GetString("Ch1_UserHysteresis_List.Items"),
                resources.GetString("Ch1_UserHysteresis_List.Items1"),
                resources.GetString("Ch1_UserHysteresis_List.Items2"),
                resources.GetString("Ch1_UserHysteresis_List.Items3"),
                resources.GetString("Ch1_UserHysteresis_List.Items4"),
                resources.GetString("Ch1_UserHysteresis_List.Items5"),
                resources.GetString("Ch1_UserHysteresis_List.Items6"),
                resources.GetString("Ch1_UserHysteresis_List.Items7")});
            this.Ch1_UserHysteresis_List.Name = "Ch1_UserHysteresis_List";
            this.Ch1_UserHysteresis_List.SelectedIndexChanged += new EventHandler(this.Ch1_UserHysteresis_List_SelectedIndexChanged);
            // 
            // textBoxDate
            // 
            resources.ApplyResources(this.textBoxDate, "textBoxDate");
            this.textBoxDate.Name = "textBoxDate";
            this.textBoxDate.DoubleClick += new EventHandler(this.textBoxDate_DoubleClick);
            // 
            // Ch1_UserDirection_List
            // 
            this.Ch1_UserDirection_List.Cursor = Cursors.Hand;
            resources.ApplyResources(this.Ch1_UserDirection_List, "Ch1_UserDirection_List");
            this.Ch1_UserDirection_List.FormattingEnabled = true;
            this.Ch1_UserDirection_List.Items.AddRange(new object[] {
                resources.GetString("Ch1_UserDirection_List.Items"),
                resources.GetString("Ch1_UserDirection_List.Items1")});
            this.Ch1_UserDirection_List.Name = "Ch1_UserDirection_List";
            this.Ch1_UserDirection_List.SelectedIndexChanged += new EventHandler(this.Ch1_UserDirection_List_SelectedIndexChanged);
            // 
            // labelIndexWidth
            // 
            resources.ApplyResources(this.labelIndexWidth, "labelIndexWidth");
            this.labelIndexWidth.ForeColor = SystemColors.ControlText;
            this.labelIndexWidth.Name = "labelIndexWidth";
            // 
            // groupBoxEnc
            // 
            this.groupBoxEnc.Controls.Add(this.ConnectDisconnectButton);
            this.groupBoxEnc.Controls.Add(this.labelIndexWidth);
            this.groupBoxEnc.Controls.Add(this.Ch1_UserDirection_List);
            this.groupBoxEnc.Controls.Add(this.textBoxDate);
            this.groupBoxEnc.Controls.Add(this.Ch1_UserHysteresis_List);
            this.groupBoxEnc.Controls.Add(this.textBoxUserData);
            this.groupBoxEnc.Controls.Add(this.Ch1_UserIWidth_List);
            this.groupBoxEnc.Controls.Add(this.UserConfig_WriteStore);
            this.groupBoxEnc.Controls.Add(this.pictureBoxStatus);
            this.groupBoxEnc.Controls.Add(this.Ch1_UserFinalCPR_List);
            this.groupBoxEnc.Controls.Add(this.UserConfig_Read);
            this.groupBoxEnc.Controls.Add(this.Ch1_UserIPhase_List);
            this.groupBoxEnc.Controls.Add(this.comboBoxVoltage);
            this.groupBoxEnc.Controls.Add(this.Ch1_UserIncIPR_List);
            this.groupBoxEnc.Controls.Add(this.textBoxFWVer);
            this.groupBoxEnc.Controls.Add(this.Ch1_UserCPR_Numeric);
            this.groupBoxEnc.Controls.Add(this.textBoxorderID);
            this.groupBoxEnc.Controls.Add(this.labelFW);
            this.groupBoxEnc.Controls.Add(this.labelDate);
            this.groupBoxEnc.Controls.Add(this.labelUserData);
            this.groupBoxEnc.Controls.Add(this.labelPPR);
            this.groupBoxEnc.Controls.Add(this.labelOrderID);
            this.groupBoxEnc.Controls.Add(this.labelCPI);
            this.groupBoxEnc.Controls.Add(this.labelElInt);
            this.groupBoxEnc.Controls.Add(this.labelDir);
            this.groupBoxEnc.Controls.Add(this.labelHysteresis);
            this.groupBoxEnc.Controls.Add(this.labelIndexPhShift);
            this.groupBoxEnc.Controls.Add(this.labelIPR);
            resources.ApplyResources(this.groupBoxEnc, "groupBoxEnc");
            this.groupBoxEnc.Name = "groupBoxEnc";
            this.groupBoxEnc.TabStop = false;
            // 
            // ConnectDisconnectButton
            // 
            this.ConnectDisconnectButton.BackgroundImage = Properties.Resources.DisconnectIconRedMinetia01;
            resources.ApplyResources(this.ConnectDisconnectButton, "ConnectDisconnectButton");
            this.ConnectDisconnectButton.Cursor = Cursors.Hand;
            this.ConnectDisconnectButton.InitialImage = Properties.Resources.DisconnectIconRedMinetia01;
            this.ConnectDisconnectButton.Name = "ConnectDisconnectButton";
            this.ConnectDisconnectButton.TabStop = false;
            this.ConnectDisconnectButton.Click += new EventHandler(this.ConnectDisconnectButton_Click);
            // 
            // pictureBoxStatus
            // 
            this.pictureBoxStatus.Image = Properties.Resources.gray;
            resources.ApplyResources(this.pictureBoxStatus, "pictureBoxStatus");
            this.pictureBoxStatus.Name = "pictureBoxStatus";
            this.pictureBoxStatus.TabStop = false;
            // 
            // buttonSaveQRCode
            // 
            resources.ApplyResources(this.buttonSaveQRCode, "buttonSaveQRCode");
            this.buttonSaveQRCode.Name = "buttonSaveQRCode";
            this.buttonSaveQRCode.UseVisualStyleBackColor = true;
            this.buttonSaveQRCode.Click += new EventHandler(this.buttonSaveQRCode_Click);
            // 
            // groupBoxQRCode
            // 
            this.groupBoxQRCode.Controls.Add(this.buttonSaveQRCode);
            this.groupBoxQRCode.Controls.Add(this.pictureBoxQRCode);
            resources.ApplyResources(this.groupBoxQRCode, "groupBoxQRCode");
            this.groupBoxQRCode.Name = "groupBoxQRCode";
            this.groupBoxQRCode.TabStop = false;
            // 
            // pictureBoxQRCode
            // 
            this.pictureBoxQRCode.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.pictureBoxQRCode, "pictureBoxQRCode");
            this.pictureBoxQRCode.Name = "pictureBoxQRCode";
            this.pictureBoxQRCode.TabStop = false;
            // 
            // pictureBoxLogo
            // 
            resources.ApplyResources(this.pictureBoxLogo, "pictureBoxLogo");
            this.pictureBoxLogo.Image = Properties.Resources.Syrerio_logo;
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.TabStop = false;
            // 
            // groupBoxLanguage
            // 
            this.groupBoxLanguage.Controls.Add(this.comboBoxLanguage);
            resources.ApplyResources(this.groupBoxLanguage, "groupBoxLanguage");
            this.groupBoxLanguage.Name = "groupBoxLanguage";
            this.groupBoxLanguage.TabStop = false;
            // 
            // comboBoxLanguage
            // 
            this.comboBoxLanguage.Cursor = Cursors.Hand;
            resources.ApplyResources(this.comboBoxLanguage, "comboBoxLanguage");
            this.comboBoxLanguage.FormattingEnabled = true;
            this.comboBoxLanguage.Items.AddRange(new object[] {
                resources.GetString("comboBoxLanguage.Items"),
                resources.GetString("comboBoxLanguage.Items1")});
            this.comboBoxLanguage.Name = "comboBoxLanguage";
            this.comboBoxLanguage.SelectedIndexChanged += new EventHandler(this.comboBoxLanguage_SelectedIndexChanged);
            // 
            // FormMainPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = SystemColors.Window;
            this.Controls.Add(this.groupBoxLanguage);
            this.Controls.Add(this.groupBoxQRCode);
            this.Controls.Add(this.groupBoxFile);
            this.Controls.Add(this.groupBoxInc);
            this.Controls.Add(this.pictureBoxLogo);
            this.Controls.Add(this.groupBoxEnc);
            this.Controls.Add(this.GUIStatusLabel);
            this.Controls.Add(this.label1);
            this.Cursor = Cursors.Arrow;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMainPage";
            this.FormClosed += new FormClosedEventHandler(this.FormMainPage_FormClosed);
            this.Load += new EventHandler(this.FormMainPage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.chartINC)).EndInit();
            this.groupBoxInc.ResumeLayout(false);
            this.groupBoxInc.PerformLayout();
            this.groupBoxFile.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Ch1_UserCPR_Numeric)).EndInit();
            this.groupBoxEnc.ResumeLayout(false);
            this.groupBoxEnc.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ConnectDisconnectButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStatus)).EndInit();
            this.groupBoxQRCode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxQRCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            this.groupBoxLanguage.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
