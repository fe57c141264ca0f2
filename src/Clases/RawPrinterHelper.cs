using System;
using System.Diagnostics;

namespace SelbeFen.Clases
{
    //Envía el texto del ticket a la cola de impresión por medio de CUPS (lp): una cola sin controlador lo pasa tal cual a la impresora de tickets
    public class RawPrinterHelper
    {
        public static bool SendStringToPrinter(string szPrinterName, string szString)
        {
            try
            {
                ProcessStartInfo info = new ProcessStartInfo("lp", "-d \"" + szPrinterName + "\"") { UseShellExecute = false, RedirectStandardInput = true };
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
