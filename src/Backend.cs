/*
 * Loads the lines of backend.txt in the working directory into Addresses and reloads them whenever
 * a file watcher reports a change, raising Refreshing before the reload and Refreshed after it.
 */
using System;
using System.IO;

namespace Pulse
{
    public static class Backend
    {
        private static FileSystemWatcher _watcher;

        public static string[] Addresses;

        public static event EventHandler Refreshing, Refreshed;

        public static void Start()
        {
            Addresses = File.ReadAllLines("backend.txt");
            _watcher = new FileSystemWatcher(".", "backend.txt");
            _watcher.Changed += Watcher_Changed;
            _watcher.EnableRaisingEvents = true;
        }

        /// <summary>
        /// Requires an earlier Start, because _watcher is only assigned there.
        /// </summary>
        public static void Stop()
        {
            _watcher.Dispose();
        }

        private static void Watcher_Changed(object sender, FileSystemEventArgs e)
        {
            Refreshing?.Invoke(null, EventArgs.Empty);
            Addresses = File.ReadAllLines("backend.txt");
            Refreshed?.Invoke(null, EventArgs.Empty);
        }
    }
}
