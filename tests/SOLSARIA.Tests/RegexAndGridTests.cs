/*
 * Checks RegClass's matching helpers and the DGV_AddNew grid's column setup only through their
 * observable results. The grid is placed on a Form before rows are added, and the using blocks
 * dispose both.
 */
using System.Linq;
using System.Windows.Forms;
using SOLSARIA.MyRegex;
using Xunit;

namespace SOLSARIA.Tests
{
    public class RegexAndGridTests
    {
        [Fact]
        public void RegExJoinsEveryMatchAndIsMatchFindsAnyPart()
        {
            // RegEx joins every match in order, so "12", "3" and "456" become "123456", and no
            // match gives an empty string rather than null.
            Assert.Equal("123456", RegClass.RegEx(@"\d+", "a12b3c456"));
            Assert.Equal("", RegClass.RegEx(@"\d+", "abc"));
            // IsMatch succeeds when any part of the input matches, not only the whole string.
            Assert.True(RegClass.IsMatch(@"\d+", "a12b3"));
            Assert.False(RegClass.IsMatch(@"\d+", "abc"));
        }

        [Fact]
        public void FileGridHasItsSixColumnsAndRowsOnlyFromCode()
        {
            using (var form = new Form())
            using (var grid = new DGV_AddNew())
            {
                form.Controls.Add(grid);
                // Each row takes six values in column order: check box, file name, path, sheet,
                // column and series name.
                grid.Rows.Add(true, "book1.xlsx", @"D:\exam\book1.xlsx", "Sheet1", "B", "Sales");
                grid.Rows.Add(false, "book2.xlsx", @"D:\exam\book2.xlsx", "Sheet2", "C", "Costs");

                var columns = grid.Columns.Cast<DataGridViewColumn>().ToList();
                Assert.Equal(new[] { "选择", "文件名", "路径", "Sheet", "列", "自定义图例系列名称" },
                    columns.Select(c => c.HeaderText));
                Assert.IsType<DataGridViewCheckBoxColumn>(columns[0]);
                // Only the file name and path columns are read-only, so the check box and the last
                // three cells stay editable.
                Assert.Equal(new[] { false, true, true, false, false, false }, columns.Select(c => c.ReadOnly));
                Assert.False(grid.AllowUserToAddRows);
                Assert.False(grid.AllowUserToDeleteRows);
                // Two rows and no placeholder row, as AllowUserToAddRows is false.
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal(@"D:\exam\book2.xlsx", grid.Rows[1].Cells[2].Value);
                Assert.Equal("Costs", grid.Rows[1].Cells[5].Value);
            }
        }
    }
}
