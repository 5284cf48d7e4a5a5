using System;

namespace vBHXH.Utils
{
    public partial class ExcelProcess
    {
        // Raised while a workbook is read (Percent 0 to 100), and once when the reading is done.
        public event EventHandler<ReadExcelEventArgs> ReadExcelProcess;
        public event EventHandler CloseAppEvent;
    }
}
