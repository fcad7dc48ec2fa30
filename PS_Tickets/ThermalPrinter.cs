using System;
using System.Diagnostics;

namespace PS_Tickets
{
    /// <summary>
    /// Sends ESC/POS commands raw to the printer of that name: a full cut after a feed, and the
    /// cash-drawer kick pulse on pin 2. The spooler here is CUPS, so the bytes go as a raw job to
    /// the queue of that name (lp -d NAME -o raw).
    /// </summary>
    public class ThermalPrinter
    {
        private readonly string printerName;

        public ThermalPrinter(string printerName)
        {
            this.printerName = printerName;
        }

        // ESC d 5 (feed five lines), GS V 0 (full cut)
        public void CutPaper() => EnviaCrudo(new byte[] { 0x1B, 0x64, 0x05, 0x1D, 0x56, 0x00 });

        // ESC p 0 25 250: pulse on pin 2, 50 ms on and 500 ms off
        public void OpenDrawer() => EnviaCrudo(new byte[] { 0x1B, 0x70, 0x00, 0x19, 0xFA });

        private void EnviaCrudo(byte[] datos)
        {
            var inicio = new ProcessStartInfo("lp", "-d \"" + printerName + "\" -o raw")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            using (Process lp = Process.Start(inicio))
            {
                lp.StandardInput.BaseStream.Write(datos, 0, datos.Length);
                lp.StandardInput.Close();
                string error = lp.StandardError.ReadToEnd();
                lp.WaitForExit();
                if (lp.ExitCode != 0)
                    throw new InvalidOperationException("lp: " + error.Trim());
            }
        }
    }
}
