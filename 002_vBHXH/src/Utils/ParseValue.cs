namespace vBHXH.Utils
{
    // Converter that ExcelProcess.read_file_hsnv_xls takes for a cell's text.
    public delegate object ParseValue(string value);
}
