// Stand-in for the Ozeki SDK's Ozeki.Common namespace: the file logger that DraleRel attaches when
// LogSipActive is set, and the licence manager, which never grants a licence here.
using System;
using System.IO;

namespace Ozeki.Common {
    public enum LogLevel { debug }

    public class LogConfig {
        public LogConfig(LogLevel level) { Level = level; }
        internal LogLevel Level { get; }
    }

    /// <summary>Appends each line to a text file; a Windows-style path is read with '/' on Mono.</summary>
    public class DefaultFileLogger {
        readonly string path;
        readonly object gate = new object();

        public DefaultFileLogger(string path) { this.path = path.Replace('\\', Path.DirectorySeparatorChar); }

        internal void Write(string text) {
            lock (gate) {
                string folder = Path.GetDirectoryName(path);
                if (!string.IsNullOrEmpty(folder)) Directory.CreateDirectory(folder);
                File.AppendAllText(path, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + text + Environment.NewLine);
            }
        }
    }

    /// <summary>The SDK's log: the softphone writes every message it sends and receives here once it is open.</summary>
    public static class Logger {
        static DefaultFileLogger logger;
        static bool open;

        public static void Attach(DefaultFileLogger fileLogger, LogConfig config) { logger = fileLogger; }
        public static void Open() { open = true; }

        internal static void Log(string text) {
            if (!open || logger == null) return;
            try { logger.Write(text); } catch (IOException) { }
        }
    }

    public enum LicenseType { free }

    /// <summary>There is no licence to be had: SetLicense refuses every key and LicenseType stays free.</summary>
    public class LicenseManager {
        public static LicenseManager Instance { get; } = new LicenseManager();
        public LicenseType LicenseType { get; } = LicenseType.free;
        public void SetLicense(string licenseId, string licenseKey) { Logger.Log("licence refused: the stand-in grants none"); }
    }
}
