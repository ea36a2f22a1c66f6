// Replacement for the maker's TBS framework: file dialogs and the desktop's file manager.
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace TBS.IO
{
    public static class FileManager
    {
        /// <summary>Lets the user choose an existing file; true when chosen (path then holds it).</summary>
        public static bool SelectFile(ref string path, string filter, string initialDirectory = null)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                Prepare(dialog, path, filter, initialDirectory);
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                path = dialog.FileName;
                return true;
            }
        }

        public static bool SelectFiles(ref string[] paths, string filter, string initialDirectory = null)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                Prepare(dialog, paths != null && paths.Length > 0 ? paths[0] : null, filter, initialDirectory);
                dialog.Multiselect = true;
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                paths = dialog.FileNames;
                return true;
            }
        }

        /// <summary>Lets the user name a file to write; true when chosen (path then holds it).</summary>
        public static bool SelectNewFile(ref string path, string filter, string initialDirectory = null)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                Prepare(dialog, path, filter, initialDirectory);
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                path = dialog.FileName;
                return true;
            }
        }

        /// <summary>Opens the folder of the path (a folder, or a file's folder) in the desktop's file manager.</summary>
        public static void OpenExplorer(string path)
        {
            string directory = Directory.Exists(path) ? path : Path.GetDirectoryName(path);
            if (Environment.OSVersion.Platform == PlatformID.Unix || Environment.OSVersion.Platform == PlatformID.MacOSX)
            {
                Process.Start("xdg-open", "\"" + directory + "\"");
            }
            else if (File.Exists(path))
            {
                Process.Start("explorer.exe", "/select,\"" + path + "\"");
            }
            else
            {
                Process.Start("explorer.exe", "\"" + directory + "\"");
            }
        }

        public static string GetFileNameFromPath(string path)
        {
            return Path.GetFileName(path);
        }

        private static void Prepare(FileDialog dialog, string path, string filter, string initialDirectory)
        {
            dialog.Filter = filter;
            if (!string.IsNullOrEmpty(path))
            {
                dialog.FileName = Path.GetFileName(path);
                initialDirectory = initialDirectory ?? Path.GetDirectoryName(path);
            }
            if (!string.IsNullOrEmpty(initialDirectory))
            {
                dialog.InitialDirectory = initialDirectory;
            }
        }
    }
}
