using System.Diagnostics;

namespace software_p2p
{
    public static class BatBat
    {
        /// <summary>
        /// Runs a batch file with the command interpreter, waiting for it to end when Wait is set
        /// and without a window when Hidden is set.
        /// </summary>
        public static void RunBat(string BatFile, bool Wait, bool Hidden)
        {
            var psi = new ProcessStartInfo("cmd.exe", "/c \"" + BatFile + "\"")
            {
                UseShellExecute = false,
                CreateNoWindow = Hidden,
                WindowStyle = Hidden ? ProcessWindowStyle.Hidden : ProcessWindowStyle.Normal
            };
            using (var p = Process.Start(psi))
                if (Wait) p.WaitForExit();
        }
    }
}
