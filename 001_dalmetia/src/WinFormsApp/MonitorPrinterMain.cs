using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;

namespace WinFormsApp
{
    public class MonitorPrinterMain
    {
        /// <summary>
        /// 本机已安装的打印机名称
        /// </summary>
        public static IEnumerable<string> GetLocalPrinters()
        {
            // The Cast holds because InstalledPrinters yields printer names as strings.
            return PrinterSettings.InstalledPrinters.Cast<string>();
        }
    }
}
