// Stand-in for DevExpress XtraGrid: a GridControl shows its DataSource's rows through the MainView's
// visible columns in a WinForms DataGridView; only the members IxvoDex uses.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridControl : BaseControl, ISupportInitialize
    {
        private readonly DataGridView grid;
        private object dataSource;
        private IBindingList boundList;
        private BaseView mainView;
        private List<GridColumn> shownColumns = new List<GridColumn>();
        private string shownSignature = "";

        public GridControl()
        {
            ViewCollection = new ViewRepositoryCollection(this);
            // The grid is read-only and its columns are made not sortable in ShowRows, whereas a
            // DevExpress GridView by default lets the user edit cells and sort by clicking a
            // column header.
            grid = new DataGridView
            {
                ReadOnly = true,
                VirtualMode = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                MultiSelect = false,
                BackgroundColor = SystemColors.Window
            };
            grid.CellValueNeeded += (s, e) =>
            {
                var view = mainView as ColumnView;
                if (view != null && e.ColumnIndex < shownColumns.Count)
                {
                    e.Value = view.GetRowCellValue(e.RowIndex, shownColumns[e.ColumnIndex]);
                }
            };
            // The focused row is the bound list's current item (its CurrencyManager's position).
            grid.CurrentCellChanged += (s, e) =>
            {
                var row = (mainView as ColumnView)?.GetRow(grid.CurrentCellAddress.Y);
                var list = dataSource == null ? null : ListBindingHelper.GetList(dataSource) as IList;
                if (row != null && list != null && BindingContext != null)
                {
                    BindingContext[dataSource].Position = list.IndexOf(row);
                }
            };
            grid.CellFormatting += (s, e) =>
            {
                var view = mainView as GridView;
                if (view == null || e.RowIndex < 0)
                {
                    return;
                }
                var appearance = view.GetRowAppearance(e.RowIndex);
                if (appearance.Options.UseBackColor)
                {
                    e.CellStyle.BackColor = appearance.BackColor;
                }
                if (appearance.Options.UseForeColor)
                {
                    e.CellStyle.ForeColor = appearance.ForeColor;
                }
            };
            SetInner(grid);
        }

        public ViewRepositoryCollection ViewCollection { get; }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                if (value != null)
                {
                    value.GridControl = this;
                }
                RefreshDataSource();
            }
        }

        public BaseView DefaultView
        {
            get { return MainView; }
        }

        /// <summary>
        /// An IList, IListSource (DataTable) or BindingSource; a bindable list refreshes the grid
        /// when it changes, any other list on RefreshDataSource().
        /// </summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                if (boundList != null)
                {
                    boundList.ListChanged -= OnListChanged;
                }
                dataSource = value;
                boundList = value == null ? null : ListBindingHelper.GetList(value) as IBindingList;
                if (boundList != null)
                {
                    boundList.ListChanged += OnListChanged;
                }
                RefreshDataSource();
            }
        }

        public void RefreshDataSource()
        {
            (mainView as ColumnView)?.LoadRows();
            ShowRows();
        }

        /// <summary>
        /// Does nothing in this stub, so each DataSource or MainView set before EndInit refreshes
        /// the grid at once, whereas DevExpress holds updates back until EndInit.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
            if (mainView == null)
            {
                MainView = new GridView();
            }
            RefreshDataSource();
        }

        internal void FocusFirstRow()
        {
            if (grid.RowCount > 0 && grid.ColumnCount > 0)
            {
                grid.CurrentCell = grid[0, 0];
                grid.FirstDisplayedScrollingRowIndex = 0;
            }
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke((Action)RefreshDataSource);
            }
            else
            {
                RefreshDataSource();
            }
        }

        private void ShowRows()
        {
            var view = mainView as ColumnView;
            var columns = view?.VisibleColumns.ToList() ?? new List<GridColumn>();
            var signature = string.Join("\n", columns.Select(c => c.FieldName + "\t" + c.Caption));
            if (signature != shownSignature)
            {
                grid.RowCount = 0;
                grid.Columns.Clear();
                foreach (var column in columns)
                {
                    grid.Columns.Add(new DataGridViewTextBoxColumn
                    {
                        HeaderText = string.IsNullOrEmpty(column.Caption) ? column.FieldName : column.Caption,
                        SortMode = DataGridViewColumnSortMode.NotSortable
                    });
                }
                shownColumns = columns;
                shownSignature = signature;
            }
            grid.AutoSizeColumnsMode = (view as GridView)?.OptionsView.ColumnAutoWidth == false
                ? DataGridViewAutoSizeColumnsMode.DisplayedCells
                : DataGridViewAutoSizeColumnsMode.Fill;
            var count = grid.ColumnCount == 0 ? 0 : view.RowCount;
            if (grid.RowCount != count)
            {
                grid.RowCount = count;
            }
            grid.Invalidate();
        }
    }

    public class ViewRepositoryCollection : Collection<BaseView>
    {
        private readonly GridControl owner;

        internal ViewRepositoryCollection(GridControl owner)
        {
            this.owner = owner;
        }

        public void AddRange(BaseView[] views)
        {
            foreach (var view in views)
            {
                Add(view);
            }
        }

        protected override void InsertItem(int index, BaseView item)
        {
            base.InsertItem(index, item);
            item.GridControl = owner;
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn : Component
    {
        public string Caption { get; set; } = "";

        public string FieldName { get; set; } = "";

        public string Name { get; set; } = "";

        /// <summary>
        /// Position among the shown columns; -1 hides the column.
        /// </summary>
        public int VisibleIndex { get; set; } = -1;

        public bool Visible
        {
            get { return VisibleIndex >= 0; }
            set
            {
                if (!value)
                {
                    VisibleIndex = -1;
                }
                else if (VisibleIndex < 0)
                {
                    VisibleIndex = View?.VisibleColumns.Count ?? 0;
                }
            }
        }

        internal ColumnView View { get; set; }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        private readonly ColumnView view;

        internal GridColumnCollection(ColumnView view)
        {
            this.view = view;
        }

        public void AddRange(GridColumn[] columns)
        {
            foreach (var column in columns)
            {
                Add(column);
            }
        }

        protected override void InsertItem(int index, GridColumn item)
        {
            base.InsertItem(index, item);
            item.View = view;
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component, ISupportInitialize
    {
        private GridControl gridControl;

        public string Name { get; set; } = "";

        public GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                gridControl = value;
                if (value != null && !value.ViewCollection.Contains(this))
                {
                    value.ViewCollection.Add(this);
                }
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            Refresh();
        }

        internal void Refresh()
        {
            if (gridControl != null && gridControl.MainView == this)
            {
                gridControl.RefreshDataSource();
            }
        }
    }

    /// <summary>
    /// Rows of the data source that pass ActiveFilterString ("Field = 'value'" terms joined by And);
    /// a row handle is the row's index among them. With no columns, one column per field is made.
    /// </summary>
    public class ColumnView : BaseView
    {
        private readonly List<object> rows = new List<object>();
        private PropertyDescriptorCollection fields;
        private string activeFilterString = "";

        public ColumnView()
        {
            Columns = new GridColumnCollection(this);
        }

        public GridColumnCollection Columns { get; }

        public ReadOnlyCollection<GridColumn> VisibleColumns
        {
            get { return Columns.Where(c => c.VisibleIndex >= 0).OrderBy(c => c.VisibleIndex).ToList().AsReadOnly(); }
        }

        public string ActiveFilterString
        {
            get { return activeFilterString; }
            set
            {
                activeFilterString = value ?? "";
                Refresh();
            }
        }

        public int RowCount
        {
            get { return rows.Count; }
        }

        public object GetRow(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < rows.Count ? rows[rowHandle] : null;
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            var row = GetRow(rowHandle);
            return row == null ? null : fields?.Find(column.FieldName, true)?.GetValue(row);
        }

        public void MoveFirst()
        {
            GridControl?.FocusFirstRow();
        }

        internal void LoadRows()
        {
            rows.Clear();
            var list = GridControl?.DataSource == null ? null : ListBindingHelper.GetList(GridControl.DataSource) as IEnumerable;
            fields = list == null ? null : ListBindingHelper.GetListItemProperties(list);
            if (list == null)
            {
                return;
            }
            if (Columns.Count == 0)
            {
                foreach (PropertyDescriptor field in fields)
                {
                    Columns.Add(new GridColumn { FieldName = field.Name, Caption = field.DisplayName, VisibleIndex = Columns.Count });
                }
            }
            var conditions = new Dictionary<string, string>();
            // Only "Field = value" terms joined by And are understood. A term with Or, another
            // operator or a function matches nothing and is dropped, so it filters no rows. Values
            // are compared as invariant-culture strings. DevExpress instead parses its full
            // criteria language and compares typed values.
            foreach (var term in Regex.Split(activeFilterString, @"\s+and\s+", RegexOptions.IgnoreCase))
            {
                var match = Regex.Match(term, @"^\s*\[?(\w+)\]?\s*=\s*(?:'((?:[^']|'')*)'|(\S+))\s*$");
                if (match.Success)
                {
                    conditions[match.Groups[1].Value] = match.Groups[2].Success ? match.Groups[2].Value.Replace("''", "'") : match.Groups[3].Value;
                }
            }
            foreach (var row in list)
            {
                if (conditions.All(c => Convert.ToString(fields.Find(c.Key, true)?.GetValue(row), CultureInfo.InvariantCulture) == c.Value))
                {
                    rows.Add(row);
                }
            }
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GroupFooterShowMode
    {
        Hidden,
        VisibleIfExpanded,
        VisibleAlways
    }

    public class GridOptionsView
    {
        public bool ColumnAutoWidth { get; set; } = true;
    }

    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle, AppearanceObject appearance)
        {
            RowHandle = rowHandle;
            Appearance = appearance;
        }

        public int RowHandle { get; }

        public AppearanceObject Appearance { get; }
    }

    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    public class GridView : ColumnView
    {
        public event RowStyleEventHandler RowStyle;

        public GridOptionsView OptionsView { get; } = new GridOptionsView();

        /// <summary>
        /// This value is stored and nothing in this file reads it. The stub groups no rows and so
        /// shows no group footers, unlike a DevExpress GridView.
        /// </summary>
        public GroupFooterShowMode GroupFooterShowMode { get; set; }

        internal AppearanceObject GetRowAppearance(int rowHandle)
        {
            var appearance = new AppearanceObject();
            RowStyle?.Invoke(this, new RowStyleEventArgs(rowHandle, appearance));
            return appearance;
        }
    }
}
