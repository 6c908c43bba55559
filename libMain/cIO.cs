using System;
using System.Collections.Generic;
using System.IO;

namespace libMain
{
    /// <summary>Finds a drive, such as a camera card, that is put in while the program runs.</summary>
    public static class cIO
    {
        static List<String> knownDrives = new List<String>();

        static List<String> CurrentDrives()
        {
            List<String> roots = new List<String>();
            foreach (DriveInfo drive in DriveInfo.GetDrives()) roots.Add(drive.RootDirectory.FullName);
            return roots;
        }

        public static void CreateInitialDriveList()
        {
            knownDrives = CurrentDrives();
        }

        /// <summary>
        /// The root folder of a drive that appeared since the last call, else String.Empty. The list
        /// is kept current, so a drive taken out and put back is found again.
        /// </summary>
        public static String CheckDriveInsertion()
        {
            List<String> current = CurrentDrives();
            String found = current.Find(root => !knownDrives.Contains(root)) ?? String.Empty;
            knownDrives = current;
            return found;
        }
    }
}
