using System.Data;
using System.Data.SQLite;
using vBHXH.Utils;

namespace vBHXH.Base
{
    /// <summary>Runs a catalogue query on the program's database and returns its rows.</summary>
    public static class TinhThanhLoad
    {
        public static DataSet LoadBHYT(string sql)
        {
            var ds = new DataSet();
            using (var conn = new SQLiteConnection("Data Source=" + CONST.AppDB + ";Version=3;"))
            using (var adapter = new SQLiteDataAdapter(sql, conn))
                adapter.Fill(ds);
            return ds;
        }
    }
}
