/*
 * A grid that builds its own six columns: a selection checkbox, read-only file name and path, then
 * editable sheet, column and custom legend series name cells, with centred headers.
 */
using System.Windows.Forms;

namespace SOLSARIA
{
    public class DGV_AddNew : DataGridView
    {
        public DGV_AddNew()
        {
            // With both flags off the grid shows no blank new-row line and users cannot remove
            // rows, so rows come and go only through code and each must fill the six columns in
            // the order added below.
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;

            DataGridViewColumn dc = new DataGridViewCheckBoxColumn();
            dc.HeaderText = "选择";
            dc.Width = 64;
            Columns.Add(dc);

            dc = new DataGridViewTextBoxColumn();
            dc.ReadOnly = true;
            dc.HeaderText = "文件名";
            dc.Width = 64;
            Columns.Add(dc);

            dc = new DataGridViewTextBoxColumn();
            dc.ReadOnly = true;
            dc.HeaderText = "路径";
            dc.Width = 160;
            Columns.Add(dc);

            dc = new DataGridViewTextBoxColumn();
            dc.HeaderText = "Sheet";
            dc.Width = 64;
            Columns.Add(dc);

            dc = new DataGridViewTextBoxColumn();
            dc.HeaderText = "列";
            dc.Width = 160;
            Columns.Add(dc);

            dc = new DataGridViewTextBoxColumn();
            dc.HeaderText = "自定义图例系列名称";
            dc.Width = 160;
            Columns.Add(dc);

            ColumnHeadersDefaultCellStyle.Alignment =
            DataGridViewContentAlignment.MiddleCenter;         
            
        }
    }
}
