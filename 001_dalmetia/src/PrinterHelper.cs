/*
 * Lists local printer names from MonitorPrinterMain, leaving out any containing "XPS Document
 * Writer". A name whose check throws, such as a null one, is skipped rather than failing the whole
 * list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WinFormsApp;

namespace dalmetia
{
    public class PrinterHelper
    {
        /// <summary>
        /// 获取打印机队列
        /// </summary>
        /// <returns></returns>
        public static List<string> GetPrintList()
        {
            List<string> printerList = new List<string>();
            foreach (string sPrint in MonitorPrinterMain.GetLocalPrinters())
            {
                try
                {
                    // The match is case-sensitive.
                    if (sPrint.Contains("XPS Document Writer")) continue;                  
                    printerList.Add(sPrint);
                 }
                catch
                {

                }
            }
            return printerList;       
        }
    }
}
