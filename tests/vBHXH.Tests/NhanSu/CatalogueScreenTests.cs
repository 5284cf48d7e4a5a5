using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Tests.Declarations;
using Xunit;

namespace vBHXH.Tests.NhanSu
{
    /// <summary>
    /// Staff catalogue screens as the main window opens them (QTDM_TonGiao, QTDM_TonTrangHonNhan, QTDM_BoPhan_Old),
    /// driven by their keys: Insert and typing add, F11 deletes, F5 saves after its question (answered Yes).
    /// </summary>
    [Collection("data")]
    public class CatalogueScreenTests
    {
        public CatalogueScreenTests()
        {
            Data.DataFixture.Init();
            DangNhap.ThongTinCongTy = new thongtincongty { ID = "NC" + Guid.NewGuid().ToString("N").Substring(0, 8), ThanhPhoId = "01000000" };
        }

        [Theory]
        [InlineData(typeof(QLDM_TonGiao), "Ten")]
        [InlineData(typeof(QLDM_TinhTrangHonNhan), "TINHTRANG")]
        [InlineData(typeof(QLDM_BoPhan), "Ten")]
        public void Deleting_the_last_entry_is_saved_and_an_empty_name_is_refused(Type screenType, string nameColumn)
        {
            using (var dialogs = new Dialogs())
            {
                using (var screen = Open(screenType, out var grid))
                {
                    Type(grid, grid.Rows.Count == 1 && Convert.ToString(grid.Rows[0].Cells[nameColumn].Value) == "" ? grid.Rows[0] : Insert(screen, grid), nameColumn, "Mục A");
                    Key(screen, Keys.F5);
                }
                using (var screen = Open(screenType, out var grid))
                {
                    Assert.Contains(Names(grid, nameColumn), n => n == "Mục A");
                    Type(grid, Insert(screen, grid), nameColumn, "   ");
                    Key(screen, Keys.F5);
                }
                using (var screen = Open(screenType, out var grid))
                {
                    Assert.DoesNotContain(Names(grid, nameColumn), n => n.Trim() == "");
                    foreach (var row in grid.Rows.ToList())
                    {
                        grid.ActiveCell = row.Cells[nameColumn];
                        Key(screen, Keys.F11);
                    }
                    Key(screen, Keys.F5);
                }
                using (var screen = Open(screenType, out var grid))
                    Assert.DoesNotContain(Names(grid, nameColumn), n => n == "Mục A");
            }
        }

        private static Form Open(Type screenType, out UltraGrid grid)
        {
            var host = new Form { Width = 800, Height = 600 };
            var screen = (Control)Activator.CreateInstance(screenType);
            host.Controls.Add(screen);
            host.Show();
            Application.DoEvents();
            grid = Grid(screen);
            return host;
        }

        private static UltraGrid Grid(Control parent) =>
            parent as UltraGrid ?? parent.Controls.Cast<Control>().Select(Grid).FirstOrDefault(g => g != null);

        private static string[] Names(UltraGrid grid, string column) =>
            grid.Rows.Select(r => Convert.ToString(r.Cells[column].Value)).ToArray();

        private static UltraGridRow Insert(Form host, UltraGrid grid)
        {
            Key(host, Keys.Insert);
            return grid.Rows.Last();
        }

        private static void Type(UltraGrid grid, UltraGridRow row, string column, string text)
        {
            grid.ActiveCell = row.Cells[column];
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            grid.EndEdit();
        }

        // The key as the screen gets it from the main window (its ProcessCmdKey).
        private static void Key(Form host, Keys key)
        {
            var screen = host.Controls[0];
            var args = new object[] { new Message(), key };
            screen.GetType().GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(Message).MakeByRefType(), typeof(Keys) }, null)
                .Invoke(screen, args);
            Application.DoEvents();
        }
    }
}
