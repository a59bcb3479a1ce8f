// Plain stand-in for Autodesk.Max.Release of 3ds Max, a host program that this machine lacks.
// It reads the releases from the registry: LocalMachine SOFTWARE\Autodesk\3dsMax, one subkey a
// release, its value Installdir; a release is installed when that folder exists.
using Microsoft.Win32;
using System.IO;

namespace Autodesk.Max
{
    public class Release
    {
        private const string ReleasesKey = "SOFTWARE\\Autodesk\\3dsMax";

        public string InstallPath { get; private set; }

        public bool IsInstalled
        {
            get { return Directory.Exists(InstallPath); }
        }

        public static int Count()
        {
            using (RegistryKey releases = Registry.LocalMachine.OpenSubKey(ReleasesKey))
            {
                return releases == null ? 0 : releases.SubKeyCount;
            }
        }

        public static Release Element(int index)
        {
            using (RegistryKey releases = Registry.LocalMachine.OpenSubKey(ReleasesKey))
            using (RegistryKey release = releases.OpenSubKey(releases.GetSubKeyNames()[index]))
            {
                return new Release { InstallPath = (string)release.GetValue("Installdir") };
            }
        }
    }
}
