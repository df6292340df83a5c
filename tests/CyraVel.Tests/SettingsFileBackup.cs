/*
 * Keeps one file under the common application data folder out of a test's way. The constructor
 * copies the file's bytes if it exists, notes whether its folder exists, and deletes it. Dispose
 * either writes the saved bytes back, or deletes whatever the test wrote and then removes the
 * folder if it was absent before.
 */
using System;
using System.IO;

namespace CyraVel.Tests
{
    /// <summary>
    /// Moves a settings file (and notes its folder) out of a test's way, and puts back what it found.
    /// </summary>
    sealed class SettingsFileBackup : IDisposable
    {
        readonly string path;
        readonly byte[] found;
        readonly bool folderFound;

        public SettingsFileBackup(params string[] pathUnderCommonApplicationData)
        {
            path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), Path.Combine(pathUnderCommonApplicationData));
            folderFound = Directory.Exists(Path.GetDirectoryName(path));
            found = File.Exists(path) ? File.ReadAllBytes(path) : null;
            File.Delete(path);
        }

        public string FilePath { get { return path; } }

        public void Dispose()
        {
            if (found != null)
            {
                File.WriteAllBytes(path, found);
                return;
            }
            File.Delete(path);
            // Directory.Delete without recursion throws if the folder still holds other files.
            if (!folderFound && Directory.Exists(Path.GetDirectoryName(path)))
            {
                Directory.Delete(Path.GetDirectoryName(path));
            }
        }
    }
}
