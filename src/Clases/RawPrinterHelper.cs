using System;
using System.Diagnostics;

namespace SelbeFen.Clases
{
    //Envía texto sin formato (comandos de la impresora de tickets) directo a la cola de impresión, por medio de CUPS (lp -o raw)
    public class RawPrinterHelper
    {
        public static bool SendStringToPrinter(string szPrinterName, string szString)
        {
            try
            {
                ProcessStartInfo info = new ProcessStartInfo("lp", "-d \"" + szPrinterName + "\" -o raw") { UseShellExecute = false, RedirectStandardInput = true };
                using (Process proceso = Process.Start(info))
                {
                    proceso.StandardInput.Write(szString);
                    proceso.StandardInput.Close();
                    proceso.WaitForExit();
                    return proceso.ExitCode == 0;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
