// Stand-in for the programs DraleRel starts: the CRM program (at CrmApplicationPath; copied as
// Crm.exe), the updater AsistanUpdate.exe and the remote-support client AlpemixCMX4.9.exe. Each
// copy only appends the arguments it got to "<its name>.args.log" beside itself: one line a run,
// the arguments separated by tabs.
using System;
using System.IO;
using System.Reflection;
using System.Threading;

static class Program {
    static void Main(string[] args) {
        string exe = Assembly.GetEntryAssembly().Location;
        string record = Path.Combine(Path.GetDirectoryName(exe), Path.GetFileNameWithoutExtension(exe) + ".args.log");
        for (int attempt = 0; ; attempt++) {
            try {
                File.AppendAllText(record, string.Join("\t", args) + Environment.NewLine);
                return;
            }
            catch (IOException) when (attempt < 20) {
                Thread.Sleep(50);
            }
        }
    }
}
