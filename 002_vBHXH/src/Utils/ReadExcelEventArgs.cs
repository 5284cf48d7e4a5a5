/*
 * Event data carrying how far an Excel read has progressed, as Percent.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
namespace vBHXH.Utils
{
    public class ReadExcelEventArgs : EventArgs
    {
        public double Percent { get; set; }
    }
}
