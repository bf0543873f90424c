namespace doIt {
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Diagnostics;
    using System.Linq;

    class Program {
        /// <summary>
        /// Runs single command for set of files
        /// </summary>
        static void Main(string[] args) {
            String cmd = args[0];
            String ext = args[1];
            String arg = args[2];

            // Matching is case-sensitive and culture-aware, so ".TXT" misses ".txt"; only
            // top-folder files, as full paths.
            IEnumerable<String> files = Directory.GetFiles(Directory.GetCurrentDirectory()).Where(x => x.EndsWith(ext));
            foreach (String file in files) {
                using var process = new Process();
                process.StartInfo.UseShellExecute = false;
                process.StartInfo.FileName = cmd;
                process.StartInfo.RedirectStandardOutput = true;
                process.StartInfo.CreateNoWindow = true;
                // The path is quoted because it may contain spaces; arg is passed as is.
                process.StartInfo.Arguments = arg + " \"" + file + "\"";
                process.Start();
                // Output is not shown; it is read away so the command cannot block on a full pipe.
                process.StandardOutput.BaseStream.CopyTo(Stream.Null);
                process.WaitForExit();
            }
        }
    }
}
