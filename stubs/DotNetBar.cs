// Stand-in for DevComponents DotNetBar (Line and SuperGridControl), which no registry here serves.
// The grid is a WinForms DataGridView: columns come from PrimaryGrid.Columns, rows from
// PrimaryGrid.DataSource; the settings it has no use for (filters, colours) are kept and ignored.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public class Line : Control
    {
        public Line()
        {
            SetStyle(ControlStyles.Selectable, false);
            TabStop = false;
        }

        public int Thickness { get; set; } = 1;

        protected override void OnPaint(PaintEventArgs e)
        {
            using (var pen = new Pen(ForeColor, Thickness))
                e.Graphics.DrawLine(pen, 0, Height / 2, Width, Height / 2);
        }
    }
}

namespace DevComponents.DotNetBar.SuperGrid.Style
{
    public enum Tbool { NotSet, True, False }
}

namespace DevComponents.DotNetBar.SuperGrid
{
    public enum RelativeSelection { None, Primary, Row }
    public enum SelectionGranularity { Cell, Row, RowWithCellHighlight }
    public enum ColumnAutoSizeMode { NotSet, None, Fill }
    public enum FilterMatchType { NotSet, None, Wildcards, RegularExpressions }
    public enum FilterEditType { Default, ComboBox, TextBox }

    public class GridColumn
    {
        public string Name { get; set; }
        public string DataPropertyName { get; set; }
        public bool Visible { get; set; } = true;
        public ColumnAutoSizeMode AutoSizeMode { get; set; }
        public Style.Tbool EnableFiltering { get; set; }
        public FilterMatchType FilterMatchType { get; set; }
        public bool FilterAutoScan { get; set; }
        public FilterEditType FilterEditType { get; set; }
    }

    public class GridFilter
    {
        public bool Visible { get; set; }
    }

    public class GridPanel
    {
        private readonly SuperGridControl _owner;
        private object _dataSource;

        internal GridPanel(SuperGridControl owner)
        {
            _owner = owner;
        }

        public List<GridColumn> Columns { get; } = new List<GridColumn>();
        /// <summary>
        /// Ignored here, so columns come only from Columns. SuperGrid generates them from the data
        /// source when this is true.
        /// </summary>
        public bool AutoGenerateColumns { get; set; }
        public bool EnableFiltering { get; set; }
        public bool EnableRowFiltering { get; set; }
        public GridFilter Filter { get; } = new GridFilter();
        public RelativeSelection InitialSelection { get; set; }
        public bool MultiSelect { get; set; }
        public bool ReadOnly { get; set; }
        public SelectionGranularity SelectionGranularity { get; set; }
        public bool ShowRowHeaders { get; set; }

        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                _owner.Fill(this);
            }
        }
    }

    public class FilterColorTable
    {
        public Color SysFunction { get; set; }
    }

    public class GridCell
    {
        public object Value { get; set; }
    }

    public class GridRow
    {
        public int FullIndex { get; set; }
    }

    /// <summary>
    /// Carries no row in this stub, unlike the library's event args, which give the row that was
    /// double-clicked. Here, ActiveRow gives the current row.
    /// </summary>
    public class GridRowDoubleClickEventArgs : EventArgs
    {
    }

    public class SuperGridControl : Control
    {
        private readonly DataGridView _view = new DataGridView();

        public event EventHandler<GridRowDoubleClickEventArgs> RowDoubleClick;

        public SuperGridControl()
        {
            PrimaryGrid = new GridPanel(this);
            _view.Dock = DockStyle.Fill;
            _view.AllowUserToAddRows = false;
            _view.AllowUserToDeleteRows = false;
            _view.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            _view.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            _view.BackgroundColor = Color.White;
            _view.CellDoubleClick += (s, e) =>
            {
                if (e.RowIndex >= 0)
                    RowDoubleClick?.Invoke(this, new GridRowDoubleClickEventArgs());
            };
            Controls.Add(_view);
        }

        public GridPanel PrimaryGrid { get; }
        public FilterColorTable FilterExprColors { get; } = new FilterColorTable();

        public GridRow ActiveRow
        {
            get { return _view.CurrentRow == null ? null : new GridRow { FullIndex = _view.CurrentRow.Index }; }
        }

        public GridCell GetCell(int row, int column)
        {
            return new GridCell { Value = _view.Rows[row].Cells[column].Value };
        }

        internal void Fill(GridPanel panel)
        {
            _view.Rows.Clear();
            _view.Columns.Clear();
            _view.ReadOnly = panel.ReadOnly;
            _view.MultiSelect = panel.MultiSelect;
            _view.RowHeadersVisible = panel.ShowRowHeaders;
            foreach (var column in panel.Columns)
                _view.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = column.Name, Name = column.DataPropertyName, Visible = column.Visible });
            if (!(panel.DataSource is IEnumerable items)) return;
            foreach (var item in items)
            {
                var values = new object[panel.Columns.Count];
                for (int i = 0; i < values.Length; i++)
                    values[i] = item.GetType().GetProperty(panel.Columns[i].DataPropertyName)?.GetValue(item);
                _view.Rows.Add(values);
            }
        }
    }
}
