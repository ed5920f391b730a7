// Stand-in for the ACPI OSD helper, the device service that QuickSwitch talks to. It only sets
// up the helper's folder and registry key and reports what the panel asked for; no radio is
// switched.
using System;
using System.IO;
using Microsoft.Win32;

namespace AcpiOsd
{
    static class Program
    {
        static readonly string[] Radios = { "Wifi", "Bluetooth", "GPS", "3.5G" };

        static int Main(string[] args)
        {
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + @"\acpiosd";
            if (args.Length == 3 && args[0] == "init")
            {
                // init "<qshwenable line>" "<pwmgr line>"
                Directory.CreateDirectory(folder);
                File.WriteAllText(folder + @"\qshwenable.txt", args[1] + Environment.NewLine);
                File.WriteAllText(folder + @"\pwmgr.txt", args[2] + Environment.NewLine);
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\acpiosd\set_pwmgr"))
                {
                    key.SetValue("value", 0);
                }
                return 0;
            }
            if (args.Length == 1 && args[0] == "apply")
            {
                // What the helper does when the panel sets "value" to 1.
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\acpiosd\set_pwmgr", true))
                {
                    if (key == null || !"1".Equals(key.GetValue("value").ToString()))
                    {
                        Console.WriteLine("Nothing signalled.");
                        return 0;
                    }
                    string[] fields = File.ReadAllLines(folder + @"\pwmgr.txt")[0].Split(' ');
                    for (int i = 0; i < Radios.Length; i++)
                    {
                        Console.WriteLine(Radios[i] + (fields[3 + i] == "1" ? " on" : " off"));
                    }
                    key.SetValue("value", 0);
                }
                return 0;
            }
            Console.Error.WriteLine("usage: acpiosd init \"<qshwenable line>\" \"<pwmgr line>\" | acpiosd apply");
            return 2;
        }
    }
}
