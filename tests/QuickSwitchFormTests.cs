/*
 * Drives the quick-switch panel through its helper's files and registry key, and checks what it
 * shows and writes back. Open resets the acpiosd folder and the set_pwmgr key, then shows a new
 * form. The small helpers read the panel's state back, and Raise calls the protected event methods
 * by reflection. pwmgr.txt fields 3 to 6 hold the Wifi, Bluetooth, GPS and 3.5G states, and
 * qshwenable.txt marks which radios are present.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace QuickSwitch.Tests
{
    /// <summary>
    /// Each test writes the helper's files, opens the panel as Program does and drives it through
    /// the events the designer wires. The tests share the acpiosd folder and the registry, so they
    /// stay in one class and run one at a time.
    /// </summary>
    public class QuickSwitchFormTests : IDisposable
    {
        static readonly string Folder = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + @"\acpiosd";
        /// <summary>
        /// A button's state is read as the ARGB of its image's top-left pixel, so these must match
        /// exactly.
        /// </summary>
        static readonly int On = Color.FromArgb(48, 192, 48).ToArgb(), Off = Color.FromArgb(160, 48, 48).ToArgb();
        /// <summary>
        /// The index order matches the radio order of the status fields, so index i pairs with
        /// field 3 + i.
        /// </summary>
        static readonly string[] Buttons = { "WifiPB", "BluetoothPB", "GPSPB", "ThreeFiveGPB" };
        QuickSwitchForm form;

        public void Dispose()
        {
            form?.Dispose();
        }

        // enable is null for a missing qshwenable.txt; bKey false leaves out the set_pwmgr key.
        void Open(string enable, string status, bool bKey = true)
        {
            Directory.CreateDirectory(Folder);
            // Deleting first makes a null enable a truly absent file, not one left over from an
            // earlier test.
            File.Delete(Folder + @"\qshwenable.txt");
            if (enable != null) File.WriteAllText(Folder + @"\qshwenable.txt", enable + "\n");
            File.WriteAllText(Folder + @"\pwmgr.txt", status + "\n");
            // Passing false means no error when the key is already absent, so every test starts
            // without stale keys.
            Registry.CurrentUser.CreateSubKey("SOFTWARE").DeleteSubKeyTree("acpiosd", false);
            if (bKey) Registry.CurrentUser.CreateSubKey(@"SOFTWARE\acpiosd\set_pwmgr").SetValue("value", 0);
            form = new QuickSwitchForm();
            form.Show();
        }

        PictureBox Button(int index)
        {
            return (PictureBox)form.Controls[Buttons[index]];
        }

        int Shown(int index)
        {
            return ((Bitmap)Button(index).Image).GetPixel(0, 0).ToArgb();
        }

        int Framed()
        {
            // This turns the frame's X into a radio index; X = 94 gives (94 - 6) / 88 = 1.
            return (form.Controls["FramePB"].Location.X - 6) / 88;
        }

        string Status()
        {
            return File.ReadAllLines(Folder + @"\pwmgr.txt")[0];
        }

        object Signal()
        {
            return Registry.CurrentUser.OpenSubKey(@"SOFTWARE\acpiosd\set_pwmgr").GetValue("value");
        }

        static void Raise(Control control, string name, EventArgs e)
        {
            // The overload is chosen by the runtime type of e, so a KeyEventArgs finds
            // OnKeyUp(KeyEventArgs).
            control.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        void Click(Control control)
        {
            Raise(control, "OnClick", EventArgs.Empty);
        }

        void Key(Keys key)
        {
            Raise(form, "OnKeyUp", new KeyEventArgs(key));
        }

        [Fact]
        public void StartShowsPresentRadiosTheirStatesAndTheFrame()
        {
            // Wifi is marked absent and shows Off even though its field 3 is 1, and the frame
            // starts on Bluetooth, the first present radio.
            Open("0 1 1 1", "0 0 0 1 1 0 1 0");

            Assert.Equal(new[] { false, true, true, true }, Array.ConvertAll(new[] { 0, 1, 2, 3 }, i => Button(i).Enabled));
            Assert.Equal(new[] { Off, On, Off, On }, Array.ConvertAll(new[] { 0, 1, 2, 3 }, Shown));
            // The form is expected centred on the primary monitor as a 370 by 100 box.
            Assert.Equal(1, Framed());
            Assert.Equal(new Point((SystemInformation.PrimaryMonitorSize.Width - 370) / 2, (SystemInformation.PrimaryMonitorSize.Height - 100) / 2), form.Location);
        }

        [Fact]
        public void ClickTogglesAPresentRadioAndSignalsTheHelper()
        {
            // Wifi is present, so the frame should start at 0, and the click moves it to
            // Bluetooth.
            Open("1 1 0 1", "0 0 0 0 0 0 1 0");

            Click(Button(1));
            Assert.Equal(On, Shown(1));
            Assert.Equal("0 0 0 0 1 0 1 0", Status());
            Assert.Equal(1, Signal());
            Assert.Equal(1, Framed());

            // GPS is absent, so this click changes neither the image, the file nor the frame.
            Click(Button(2));
            Assert.Equal(Off, Shown(2));
            Assert.Equal("0 0 0 0 1 0 1 0", Status());
            Assert.Equal(1, Framed());
        }

        [Fact]
        public void KeysMoveTheFrameOverPresentRadiosToggleAndClose()
        {
            // Bluetooth is absent, so Right from Wifi lands on GPS.
            Open("1 0 1 1", "0 0 0 1 1 1 0 0");

            Key(Keys.Right);
            Assert.Equal(2, Framed());
            // Moving past 3.5G wraps to 0, and Left from 0 wraps back to 3.
            Key(Keys.Right);
            Key(Keys.Right);
            Assert.Equal(0, Framed());
            Key(Keys.Left);
            Assert.Equal(3, Framed());

            Key(Keys.Space);
            Assert.Equal(On, Shown(3));
            Assert.Equal("0 0 0 1 1 1 1 0", Status());

            Key(Keys.Enter);
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void CloseButtonClosesThePanel()
        {
            Open("1 1 1 1", "0 0 0 0 0 0 0 0");

            Click(form.Controls["pbClose"]);
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void MissingEnableFileLeavesEveryRadioDisabledAndOff()
        {
            // With no enable file, clicks change nothing and arrow keys leave the frame at 0.
            Open(null, "0 0 0 1 1 1 1 0");

            for (int i = 0; i < 4; i++)
            {
                Click(Button(i));
                Assert.Equal(Off, Shown(i));
            }
            Assert.Equal("0 0 0 1 1 1 1 0", Status());
            Key(Keys.Right);
            Key(Keys.Left);
            Assert.Equal(0, Framed());
        }

        [Fact]
        public void MissingHelperKeyStillRewritesTheStatus()
        {
            // Without the set_pwmgr key, the click must still rewrite field 3 rather than fail.
            Open("1 1 1 1", "0 0 0 0 0 0 0 0", false);

            Click(Button(0));
            Assert.Equal("0 0 0 1 0 0 0 0", Status());
        }
    }
}
