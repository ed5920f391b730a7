/*
 * A borderless, always-on-top panel that shows and toggles the power state of four radios: Wifi,
 * Bluetooth, GPS and 3.5G. On load it centres itself and reads qshwenable.txt to learn which
 * radios exist. It then reads the current power fields from pwmgr.txt and picks an on or off image
 * for each. A click or the Space key flips one radio, rewrites the whole status line to pwmgr.txt
 * and sets a registry value. The enable flags must be read before the status, because status
 * fields are only taken for enabled radios. The arrow keys move a highlight frame over enabled
 * radios, and Enter or the close picture ends the program.
 */
using System;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Reflection;
using Microsoft.Win32;

namespace QuickSwitch
{
    public partial class QuickSwitchForm : Form
    {
        /// <summary>
        /// Set once from qshwenable.txt. A false flag disables that picture box, leaves its status
        /// field unread, makes its click do nothing and makes keyboard navigation skip it.
        /// </summary>
        bool bWifiEnable, bBluetoothEnable, b35GEnable, bGPSEnable;
        /// <summary>
        /// Current power state per radio; each click or Space flips one and writes it back to
        /// pwmgr.txt.
        /// </summary>
        bool bWifiOn, bBluetoothOn, b35GOn, bGPSOn;
        /// <summary>
        /// Position of the highlight frame: 0 Wifi, 1 Bluetooth, 2 GPS, 3 3.5G. Space toggles the
        /// radio at this index.
        /// </summary>
        int FrameIndex;
        /// <summary>
        /// Last line read from or written to pwmgr.txt. PreparePowerSetting builds the new line
        /// from it, so it must hold a line with enough fields before any toggle.
        /// </summary>
        string strHWstatus;

        public QuickSwitchForm()
        {
            // The check runs before InitializeComponent, so a second copy builds no controls;
            // Program catches the exception and exits without a message.
            if (RunningInstance() != null)
            {
                throw new QuickSwitchRunningException();
            }
            InitializeComponent();
        }



        /// <summary>
        /// Returns another process with the same process name whose main module path equals this
        /// assembly's location, with forward slashes turned into backslashes. Returns null if there
        /// is none.
        /// </summary>
        public static Process RunningInstance()
        {
            Process current = Process.GetCurrentProcess();
            Process[] processes = Process.GetProcessesByName(current.ProcessName);

            //Loop through the running processes in with the same name 
            foreach (Process process in processes)
            {
                //Ignore the current process 
                if (process.Id != current.Id)
                {
                    //Make sure that the process is running from the exe file. 
                    if (Assembly.GetExecutingAssembly().Location.Replace("/", "\\") == process.MainModule.FileName)
                    {
                        //Return the other process instance.  
                        return process;
                    }
                }
            }

            //No other instance was found, return null.  
            return null;
        }

        private void QuickSwitchForm_Load(object sender, EventArgs e)
        {
             // Centres on the primary screen. For example, a 1280x800 screen and the 370x100 form
             // give the point (455, 350).
             Location = new Point((SystemInformation.PrimaryMonitorSize.Width - Width) / 2, 
                (SystemInformation.PrimaryMonitorSize.Height - Height) / 2);
             Invalidate();

            // Order matters: the enable flags set here decide which status fields
            // GetCurrentHWStatus reads, and UpdateStatusPic needs both sets of flags.
            ReadHWEnable();
            GetCurrentHWStatus();// required all HW settings
            UpdateStatusPic();
        }



        /// <summary>
        /// Reads four space-separated flags from the first line, in the order Wifi, Bluetooth, GPS,
        /// 3.5G; only "1" counts as enabled. Any failure is swallowed: a missing file, an empty
        /// file or too few fields. Flags not yet assigned then stay false, so those radios ignore
        /// clicks while their pictures stay enabled.
        /// </summary>
        private void ReadHWEnable()
        {
            try
            {
                
                //power setting
                string ProgramFileFullName;
                ProgramFileFullName = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
                ProgramFileFullName += @"\acpiosd\qshwenable.txt"; // storing the current status bit
                FileStream fsHW = new FileStream(ProgramFileFullName, FileMode.Open);
                StreamReader srHW = new StreamReader(fsHW, System.Text.Encoding.Default);
                string HWStatus;
                HWStatus = srHW.ReadLine();
                srHW.Close();
                fsHW.Close();
                // Example: "1 1 0 1" enables Wifi, Bluetooth and 3.5G, disables GPS, and puts the
                // frame on Wifi.
                string[] HWLIST = HWStatus.Split(' ');
                bWifiEnable = HWLIST[0] == "1";
                bBluetoothEnable = HWLIST[1] == "1";
                bGPSEnable = HWLIST[2] == "1";
                b35GEnable = HWLIST[3] == "1";

                if (!bWifiEnable) WifiPB.Enabled = false;
                if (!bBluetoothEnable) BluetoothPB.Enabled = false;
                if (!bGPSEnable) GPSPB.Enabled = false;
                if (!b35GEnable) ThreeFiveGPB.Enabled = false;

                // The frame starts on the first enabled radio. With none enabled it still lands on
                // index 3.
                if (bWifiEnable) MoveFrame(0);
                else if (bBluetoothEnable) MoveFrame(1);
                else if (bGPSEnable) MoveFrame(2);
                else MoveFrame(3);

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Fields 3 to 6 of the first line hold the power of Wifi, Bluetooth, GPS and 3.5G. The
        /// other fields are kept in strHWstatus and written back unchanged on every toggle. Only a
        /// missing file is handled here: it shows the message, closes the form and returns before
        /// parsing.
        /// </summary>
        private void GetCurrentHWStatus()
        {
            
            //power setting
            string ProgramFileFullName;
            try
            {
                ProgramFileFullName = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
                ProgramFileFullName += @"\acpiosd\pwmgr.txt"; // storing the current status bit
                FileStream fs = new FileStream(ProgramFileFullName, FileMode.Open);
                StreamReader sr = new StreamReader(fs, System.Text.Encoding.Default);
                strHWstatus = sr.ReadLine();
                sr.Close();
                fs.Close();
            }
            catch (FileNotFoundException fe)
            {
              MessageBox.Show(fe.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
              Close();
              return;
            }

            //read HW status from ACPIOSD
            int FieldIndex = 0;
            // Example: "a b c 1 0 1 1" gives Wifi on, Bluetooth off, GPS on, 3.5G on. Any value
            // other than "1" counts as off, and fields after index 6 are ignored.
            string[] HWSTATUS = strHWstatus.Split(' ');
            foreach (string strHWPower in HWSTATUS)
            {
         
                //GPIO[0]  : Wifi/WiMax   1: ON, 0: OFF
                if (FieldIndex == 3 && bWifiEnable)
                {
                    if (strHWPower == "1")
                        bWifiOn = true;
                    else
                        bWifiOn = false;
                }
                //GPIO[1] : Bluetooth 	1: ON, 0: OFF
                if (FieldIndex == 4 && bBluetoothEnable)
                {
                    if (strHWPower == "1")
                        bBluetoothOn = true;
                    else
                        bBluetoothOn = false;
                }

                //GPIO[2] : 		GPS 	1: ON, 0: OFF
                if (FieldIndex == 5 && bGPSEnable)
                {
                    if (strHWPower == "1")
                        bGPSOn = true;
                    else
                        bGPSOn = false;
                }

                //GPIO[3] : 3.5G	1: ON, 0: OFF
                if (FieldIndex == 6 && b35GEnable)
                {
                    if (strHWPower == "1")
                        b35GOn = true;
                    else
                        b35GOn = false;
                }
                FieldIndex++;
            }
        }

        /// <summary>
        /// A disabled radio always shows its off image, whatever its on flag holds.
        /// </summary>
        private void UpdateStatusPic()
        {
            //wifi
            if (bWifiEnable)
            {
                if (bWifiOn) WifiPB.Image = Properties.Resources.Wifi_On_new;
                else WifiPB.Image = Properties.Resources.Wifi_Off_new;
            }
            else
            {
                WifiPB.Image = Properties.Resources.Wifi_Off_new; 
            }

            //bluetooth
            if (bBluetoothEnable)
            {
                if (bBluetoothOn) BluetoothPB.Image = Properties.Resources.BT_On_new;
                else BluetoothPB.Image = Properties.Resources.BT_Off_new;
            }
            else
            {
                BluetoothPB.Image = Properties.Resources.BT_Off_new; 
            }
            //GPS
            if (bGPSEnable)
            {
                if (bGPSOn) GPSPB.Image = Properties.Resources.GPS_On_new;
                else GPSPB.Image = Properties.Resources.GPS_Off_new;
            }
            else
            {
                GPSPB.Image = Properties.Resources.GPS_Off_new;
            }
            //3.5G
            if (b35GEnable)
            {
                if (b35GOn) ThreeFiveGPB.Image = Properties.Resources._3g_On_new;
                else ThreeFiveGPB.Image = Properties.Resources._3g_Off_new;
            }
            else
            {
                ThreeFiveGPB.Image = Properties.Resources._3g_Off_new;
            }
        }

        //indexHW: Wifi->0, Bluetooth->1, GPS->2, 3.5G->3
        private void TurnOnOffHw(int indexHW, bool bOn)
        {
      
            // Builds the new line first, then replaces the file's contents; FileMode.Create
            // truncates an existing file. The file is closed before the registry value is set.
            strHWstatus = PreparePowerSetting(indexHW, bOn);

            //power setting
            string ProgramFileFullName;
            ProgramFileFullName = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
            ProgramFileFullName += @"\acpiosd\pwmgr.txt"; // storing the current status bit

            //existed folder and just create file
            FileStream fs = new FileStream(ProgramFileFullName, FileMode.Create);
            StreamWriter sw = new StreamWriter(fs, System.Text.Encoding.Default);
            sw.WriteLine(strHWstatus);
            sw.Close();
            fs.Close();
            NotifyAcpiOsd();
        }

        //indexHW: Wifi->0, Bluetooth->1, GPS->2, 3.5G->3
        private string PreparePowerSetting(int indexHW, bool bOn)
        {
            // The field for radio indexHW sits at position 3 + indexHW. Example: "x y z 1 0 1 1"
            // with indexHW 1 and bOn true gives "x y z 1 1 1 1". Splitting on single spaces keeps
            // empty fields, so the original spacing survives the rebuild. A line with fewer than 4
            // + indexHW fields throws IndexOutOfRangeException.
            string strToReturn = "";
            string[] HWSTATUS = strHWstatus.Split(' ');
            string strUpdate = bOn ? "1" : "0";
            HWSTATUS[3 + indexHW] = strUpdate;
            foreach (string strField in HWSTATUS)
            {
                // Every field is followed by one space; the last one is dropped on return, so e.g.
                // fields a, b, c become "a b c".
                strToReturn += strField + " ";
            }
            return strToReturn.Remove(strToReturn.Length - 1);
        }

        /// <summary>
        /// Sets the integer "value" to 1 under HKCU\SOFTWARE\acpiosd\set_pwmgr. It returns false
        /// without writing if that subkey is missing; TurnOnOffHw ignores the result.
        /// </summary>
        private bool NotifyAcpiOsd()
        {
            //set reg value to inform AcpiOSD

            //compatible to Vista and Window7 x64
            RegistryKey rkSoftware = Registry.CurrentUser.OpenSubKey("SOFTWARE", true);
            RegistryKey rkSetting = rkSoftware.OpenSubKey(@"acpiosd\set_pwmgr", true);
            if (rkSetting == null)
            {
                rkSoftware.Close();
                return false;
            }
            rkSetting.SetValue("value", 1);
            rkSetting.Close();
            rkSoftware.Close();
            return true;
        }

        private void WifiPB_Click(object sender, EventArgs e)
        {

            
            // The picture box is already disabled for a missing radio, but Space reaches this
            // handler through ChangeStatus, so this guard is what blocks the toggle.
            if (!bWifiEnable) return;
            // A null sender means the call came from ChangeStatus, where the frame already sits on
            // this radio.
            if (sender != null) MoveFrame(0);
            bWifiOn = !bWifiOn;
            if (bWifiOn)
                 WifiPB.Image = Properties.Resources.Wifi_On_new;
            else WifiPB.Image = Properties.Resources.Wifi_Off_new;
            TurnOnOffHw(0, bWifiOn);
        }

        private void BluetoothPB_Click(object sender, EventArgs e)
        {
            //record bluetooth status by control bit 
           
            if (!bBluetoothEnable) return;
            // Same pattern as the Wifi handler, using field index 1.
            if (sender != null) MoveFrame(1);
            bBluetoothOn = !bBluetoothOn;
            if (bBluetoothOn)
                 BluetoothPB.Image = Properties.Resources.BT_On_new;
            else BluetoothPB.Image = Properties.Resources.BT_Off_new;
            TurnOnOffHw(1, bBluetoothOn);
        }

        private void GPSPB_Click(object sender, EventArgs e)
        {   
            //record GPS status by control bit
            if (!bGPSEnable) return;
            // Same pattern as the Wifi handler, using field index 2.
            if (sender != null) MoveFrame(2);
            bGPSOn = !bGPSOn;
            if (bGPSOn)
                GPSPB.Image = Properties.Resources.GPS_On_new;
            else GPSPB.Image = Properties.Resources.GPS_Off_new;
            TurnOnOffHw(2, bGPSOn);     
        }

        private void ThreeFiveGPB_Click(object sender, EventArgs e)
        {
            if (!b35GEnable) return;
            // Same pattern as the Wifi handler, using field index 3.
            if (sender != null) MoveFrame(3);
            b35GOn = !b35GOn;
            if (b35GOn)
                ThreeFiveGPB.Image = Properties.Resources._3g_On_new;
            else ThreeFiveGPB.Image = Properties.Resources._3g_Off_new;
            TurnOnOffHw(3, b35GOn);    
        }

        private void QuickSwitchForm_KeyUp(object sender, KeyEventArgs e)
        {

            // KeyData is compared exactly, so keys pressed with a modifier, such as Shift+Left,
            // are ignored.
            if (e.KeyData == Keys.Enter)
                QuitApplication();
            else if (e.KeyData == Keys.Left)
                MoveFrame(false);
            else if (e.KeyData == Keys.Right)
                MoveFrame(true);
            else if (e.KeyData == Keys.Space)
                ChangeStatus();
        }

        private void ChangeStatus()
        {

            // Passing null as the sender keeps each handler from moving the frame again.
            switch (FrameIndex)
            {
               case 0: WifiPB_Click(null, null); break;
               case 1: BluetoothPB_Click(null, null); break;
               case 2: GPSPB_Click(null, null); break;
               case 3: ThreeFiveGPB_Click(null, null); break;
               default: break;  
            }
        }

        private void MoveFrame(bool bRight)
        {
            // Steps at least once and wraps 3 to 0 or 0 to 3, skipping disabled radios. When no
            // radio is present the frame stays where it is.
            if (!bWifiEnable && !bBluetoothEnable && !bGPSEnable && !b35GEnable) return;
            // The enable check above is what keeps this loop from spinning forever. Example: with
            // Wifi disabled and FrameIndex 3, moving right goes 0 (skipped) and stops at 1.
            do
            {
                if (bRight)
                {
                    FrameIndex++;
                    if (FrameIndex > 3)
                        FrameIndex = 0;
                }
                else
                {
                    FrameIndex--;
                    if (FrameIndex < 0)
                        FrameIndex = 3;
                }
            }
            while (GetHWEnable(FrameIndex) == false);

            // The pictures sit 88 px apart starting at x = 8, and the 86 px frame starts 2 px to
            // their left. Index 2 therefore gives x = 182, around the GPS picture at 184.
            FramePB.Location = new Point(6 + FrameIndex * 88, 10);
        }

        /// <summary>
        /// Any index outside 0 to 3 returns false.
        /// </summary>
        private bool GetHWEnable(int FrameIndex)
        {
            bool bRet = false;
            switch (FrameIndex)
            {
                case 0:
                    bRet = bWifiEnable;
                    break;
                case 1:
                    bRet = bBluetoothEnable;
                    break;
                case 2:
                    bRet = bGPSEnable;
                    break;
                case 3:
                    bRet = b35GEnable;
                    break;
            }
            return bRet;
        }


        private void MoveFrame(int index)
        {
            // Out-of-range indexes are ignored. Unlike the arrow-key overload, this one does not
            // check whether the radio is enabled.
            if (index >= 0 && index <= 3)
            {
                FramePB.Location = new Point(6 + index * 88, 10);
                FrameIndex = index;
            }
        }

        private void QuitApplication()
        {
            // Closing the only form ends Application.Run in Program.
            Close();
        }

        private void pbClose_Click(object sender, EventArgs e)
        {
            QuitApplication();
        }  
    }
}
