// Stand-in for DSkin.dll (DSkin.Controls, grid list): a DataGridView that shows its DataSource (DataTable, DataView
// or any list) through its columns' DataPropertyName, and exposes the shown rows and cells; the paging buttons,
// scroll bars and colours are plain settings.
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DSkin.Common;
using DSkin.DirectUI;

namespace DSkin.Controls
{
    public enum DSkinGridListBorderStyle
    {
        Custom
    }

    public enum GridLineShowModes
    {
        None
    }

    /// <summary>一列：表头文字在 Item.Text（未设时用 Name）</summary>
    public class DSkinGridListColumn : DataGridViewTextBoxColumn
    {
        public DSkinGridListColumn()
        {
            Item = new DuiBaseControl();
            Item.TextChanged += (s, e) => HeaderText = Item.Text;
        }

        public DuiBaseControl Item { get; private set; }
    }

    public class DSkinGridListCellStyle
    {
        public Color BackColor { get; set; }
        public Color BorderColor { get; set; }
        public int BorderWidth { get; set; }
    }

    /// <summary>单元格的显示（文字颜色与提示）</summary>
    public class DSkinGridListCellControl
    {
        private readonly DataGridViewCell cell;

        internal DSkinGridListCellControl(DataGridViewCell cell)
        {
            this.cell = cell;
        }

        public Color ForeColor
        {
            get { return cell.Style.ForeColor; }
            set { cell.Style.ForeColor = value; }
        }

        public string ToolTip
        {
            get { return cell.ToolTipText; }
            set { cell.ToolTipText = value; }
        }
    }

    public class DSkinGridListCell
    {
        private readonly DataGridViewCell cell;

        internal DSkinGridListCell(DataGridViewCell cell)
        {
            this.cell = cell;
            CellControl = new DSkinGridListCellControl(cell);
        }

        public object Value
        {
            get { return cell.Value; }
        }

        public string Text
        {
            get { return Convert.ToString(cell.Value); }
        }

        public DSkinGridListCellControl CellControl { get; private set; }
    }

    public class DSkinGridListRow
    {
        private readonly DataGridViewRow row;

        internal DSkinGridListRow(DataGridViewRow row)
        {
            this.row = row;
            DefaultCellStyle = new DSkinGridListCellStyle();
            Cells = new Collection<DSkinGridListCell>();
            foreach (DataGridViewCell cell in row.Cells)
            {
                Cells.Add(new DSkinGridListCell(cell));
            }
        }

        internal DataGridViewRow Row
        {
            get { return row; }
        }

        public Collection<DSkinGridListCell> Cells { get; private set; }
        public DSkinGridListCellStyle DefaultCellStyle { get; private set; }

        public int Height
        {
            get { return row.Height; }
            set { row.Height = value; }
        }
    }

    public class DSkinGridList : DataGridView
    {
        private object dataSource;

        public DSkinGridList()
        {
            AutoGenerateColumns = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            ReadOnly = true;
            RowHeadersVisible = false;
            Columns = new ColumnCollection(this);
            RowTemplate = new DSkinGridListRow(base.RowTemplate);
            Borders = new Borders();
            ColumnHeader = new DuiBaseControl();
            InnerDuiControl = new DuiBaseControl();
            InnerListBox = new DuiListBox();
            InnerScrollBar = InnerListBox.InnerScrollBar;
            VScrollBar = new DuiScrollBar();
            HScrollBar = new DuiScrollBar();
            FirstPageButton = new DuiButton();
            BackPageButton = new DuiButton();
            NextPageButton = new DuiButton();
            LastPageButton = new DuiButton();
            GoPageButton = new DuiButton();
        }

        /// <summary>显示的列：各列按 DataPropertyName 取数据源的字段</summary>
        public new Collection<DSkinGridListColumn> Columns { get; private set; }

        /// <summary>数据源：DataTable、DataView 或任一列表</summary>
        public new object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                Bind();
            }
        }

        public void SetDataSource(object source)
        {
            DataSource = source;
        }

        /// <summary>当前显示的行</summary>
        public new Collection<DSkinGridListRow> Rows
        {
            get
            {
                Collection<DSkinGridListRow> rows = new Collection<DSkinGridListRow>();
                foreach (DataGridViewRow row in base.Rows)
                {
                    if (!row.IsNewRow)
                    {
                        rows.Add(new DSkinGridListRow(row));
                    }
                }
                return rows;
            }
        }

        public new DSkinGridListRow RowTemplate { get; private set; }

        public DSkinGridListRow SelectedItem
        {
            get { return CurrentRow == null ? null : new DSkinGridListRow(CurrentRow); }
            set
            {
                ClearSelection();
                if (value != null)
                {
                    value.Row.Selected = true;
                }
            }
        }

        public Borders Borders { get; private set; }
        public DuiBaseControl ColumnHeader { get; private set; }
        public DuiBaseControl InnerColumnHeadBaseControl { get { return ColumnHeader; } }
        public DuiBaseControl InnerDuiControl { get; private set; }
        public DuiListBox InnerListBox { get; private set; }
        public DuiScrollBar InnerScrollBar { get; private set; }
        public DuiScrollBar VScrollBar { get; private set; }
        public DuiScrollBar HScrollBar { get; private set; }
        public DuiButton FirstPageButton { get; private set; }
        public DuiButton BackPageButton { get; private set; }
        public DuiButton NextPageButton { get; private set; }
        public DuiButton LastPageButton { get; private set; }
        public DuiButton GoPageButton { get; private set; }

        public new DSkinGridListBorderStyle BorderStyle { get; set; }
        public ButtonBorderStyle BorderStyleCustom { get; set; }
        public new bool ShowCellToolTips { get; set; }
        public DSkinBrush ColumnHeaderBrush { get; set; }
        public DSkinBrush ColumnHeaderPressBrush { get; set; }
        public DSkinBrush ColumnHeaderHoverBrush { get; set; }
        public int ColumnHeight { get { return ColumnHeadersHeight; } set { ColumnHeadersHeight = value; } }
        public int RowHeight { get { return base.RowTemplate.Height; } set { base.RowTemplate.Height = value; } }
        public Font HeaderFont { get { return ColumnHeadersDefaultCellStyle.Font; } set { ColumnHeadersDefaultCellStyle.Font = value; } }
        public Color HeaderForeColor { get { return ColumnHeadersDefaultCellStyle.ForeColor; } set { ColumnHeadersDefaultCellStyle.ForeColor = value; } }
        public Color GridLineColor { get { return GridColor; } set { GridColor = value; } }
        public GridLineShowModes GridLineShowMode { get; set; }
        public bool ShowGridLine { get; set; }
        public bool ColumnFill { get; set; }
        public bool EnablePage { get; set; }
        public int PageSize { get; set; }
        public bool EnabledOrder { get; set; }
        public bool allowAlternating { get; set; }
        public Color SingleItemsBackColor { get; set; }
        public Color DoubleItemsBackColor { get; set; }
        public Color HoverItemsBackColor { get; set; }
        public Color SelectedItemsBackColor { get; set; }

        /// <summary>按列的 DataPropertyName 把数据源的每一项填成一行</summary>
        private void Bind()
        {
            base.Rows.Clear();
            IEnumerable items = dataSource is IListSource ? ((IListSource)dataSource).GetList() : dataSource as IEnumerable;
            if (items == null || base.Columns.Count == 0)
            {
                return;
            }
            foreach (object item in items)
            {
                PropertyDescriptorCollection props = TypeDescriptor.GetProperties(item);
                object[] values = new object[base.Columns.Count];
                for (int i = 0; i < values.Length; i++)
                {
                    string name = base.Columns[i].DataPropertyName;
                    PropertyDescriptor prop = string.IsNullOrEmpty(name) ? null : props.Find(name, true);
                    values[i] = prop == null ? null : prop.GetValue(item);
                }
                base.Rows.Add(values);
            }
        }

        /// <summary>列集合：增删即同步到表格的列并重新填行</summary>
        private class ColumnCollection : Collection<DSkinGridListColumn>
        {
            private readonly DSkinGridList grid;

            internal ColumnCollection(DSkinGridList grid)
            {
                this.grid = grid;
            }

            protected override void InsertItem(int index, DSkinGridListColumn item)
            {
                base.InsertItem(index, item);
                item.HeaderText = string.IsNullOrEmpty(item.Item.Text) ? item.Name : item.Item.Text;
                ((DataGridView)grid).Columns.Insert(index, item);
                Changed();
            }

            protected override void SetItem(int index, DSkinGridListColumn item)
            {
                RemoveItem(index);
                InsertItem(index, item);
            }

            protected override void RemoveItem(int index)
            {
                ((DataGridView)grid).Columns.Remove(this[index]);
                base.RemoveItem(index);
                Changed();
            }

            protected override void ClearItems()
            {
                ((DataGridView)grid).Columns.Clear();
                base.ClearItems();
            }

            private void Changed()
            {
                if (grid.dataSource != null)
                {
                    grid.Bind();
                }
            }
        }
    }
}
