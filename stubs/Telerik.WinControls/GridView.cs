// Stand-in for Telerik RadControls for WinForms (grid view): the real library is not served by any
// registry. Only the members that RotatingImages calls, built on a Windows Forms ListView in
// details view: a row is a list item, a cell one of its sub-items.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public enum RadSortOrder { None, Ascending, Descending }

    public class RadGridView : ListView
    {
        public RadGridView()
        {
            View = View.Details;
            FullRowSelect = true;
            HideSelection = false;
            Rows = new GridViewRowCollection(this);
            Columns = new GridViewColumnCollection(this);
            SelectedIndexChanged += (sender, e) => SelectionChanged?.Invoke(this, e);
        }

        public event EventHandler SelectionChanged;

        public GridViewRowCollection Rows { get; }
        public new GridViewColumnCollection Columns { get; }
        /// <summary>
        /// The value is only stored: users can never edit cells here, unlike Telerik, where cells
        /// are editable unless this is true.
        /// </summary>
        public bool ReadOnly { get; set; }

        public List<GridViewRowInfo> SelectedRows
        {
            get
            {
                List<GridViewRowInfo> rows = new List<GridViewRowInfo>();
                foreach (ListViewItem item in SelectedItems)
                {
                    rows.Add((GridViewRowInfo)item.Tag);
                }
                return rows;
            }
        }

        /// <summary>
        /// This pauses and resumes redrawing of the list, unlike Telerik, where BeginEdit opens the
        /// current cell for editing and EndEdit commits it.
        /// </summary>
        public void BeginEdit()
        {
            BeginUpdate();
        }

        public void EndEdit()
        {
            EndUpdate();
        }

        /// <summary>
        /// Puts the rows in the column's order, whether or not the list is on screen yet.
        /// </summary>
        internal void SortBy(GridViewDataColumn column)
        {
            if (column.SortOrder == RadSortOrder.None)
            {
                return;
            }
            ListViewItem[] items = new ListViewItem[Items.Count];
            Items.CopyTo(items, 0);
            Array.Sort(items, new CellComparer(Columns.IndexOf(column), column.SortOrder));
            Items.Clear();
            Items.AddRange(items);
        }

        private class CellComparer : IComparer
        {
            private readonly int index;
            private readonly int direction;

            public CellComparer(int index, RadSortOrder order)
            {
                this.index = index;
                direction = order == RadSortOrder.Descending ? -1 : 1;
            }

            public int Compare(object x, object y)
            {
                // Cells are compared as text, so "10" sorts before "9"; Telerik compares cell
                // values.
                return direction * string.Compare(((ListViewItem)x).SubItems[index].Text, ((ListViewItem)y).SubItems[index].Text, StringComparison.CurrentCulture);
            }
        }
    }

    public class GridViewDataColumn
    {
        internal readonly ColumnHeader Header = new ColumnHeader();
        internal RadGridView Grid;
        private RadSortOrder sortOrder;
        private ContentAlignment textAlignment = ContentAlignment.MiddleLeft;

        public GridViewDataColumn(string headerText)
        {
            Header.Text = headerText;
        }

        public int Width { get { return Header.Width; } set { Header.Width = value; } }

        public ContentAlignment TextAlignment
        {
            get { return textAlignment; }
            set
            {
                textAlignment = value;
                Header.TextAlign = value.ToString().EndsWith("Center") ? HorizontalAlignment.Center
                    : value.ToString().EndsWith("Right") ? HorizontalAlignment.Right : HorizontalAlignment.Left;
            }
        }

        /// <summary>
        /// Setting it sorts the grid's rows by this column's text.
        /// </summary>
        public RadSortOrder SortOrder
        {
            get { return sortOrder; }
            set
            {
                sortOrder = value;
                Grid?.SortBy(this);
            }
        }
    }

    public class GridViewColumnCollection : Collection<GridViewDataColumn>
    {
        private readonly RadGridView grid;

        internal GridViewColumnCollection(RadGridView grid)
        {
            this.grid = grid;
        }

        protected override void InsertItem(int index, GridViewDataColumn column)
        {
            base.InsertItem(index, column);
            column.Grid = grid;
            ((ListView)grid).Columns.Insert(index, column.Header);
        }
    }

    public class GridViewCellInfo
    {
        private readonly ListViewItem.ListViewSubItem subItem;
        private object value;

        internal GridViewCellInfo(ListViewItem.ListViewSubItem subItem)
        {
            this.subItem = subItem;
        }

        public object Value
        {
            get { return value; }
            set
            {
                this.value = value;
                subItem.Text = value == null ? "" : value.ToString();
            }
        }
    }

    public class GridViewRowInfo
    {
        internal readonly ListViewItem Item;

        internal GridViewRowInfo(int columnCount)
        {
            Item = new ListViewItem(new string[Math.Max(columnCount, 1)]) { Tag = this };
            Cells = new GridViewCellInfo[Item.SubItems.Count];
            for (int i = 0; i < Cells.Length; i++)
            {
                Cells[i] = new GridViewCellInfo(Item.SubItems[i]);
            }
        }

        public object Tag { get; set; }
        public GridViewCellInfo[] Cells { get; }
    }

    public class GridViewDataRowInfo : GridViewRowInfo
    {
        internal GridViewDataRowInfo(int columnCount) : base(columnCount)
        {
        }
    }

    /// <summary>
    /// The grid's rows in the order they are shown.
    /// </summary>
    public class GridViewRowCollection : IEnumerable<GridViewDataRowInfo>
    {
        private readonly RadGridView grid;

        internal GridViewRowCollection(RadGridView grid)
        {
            this.grid = grid;
        }

        public int Count { get { return grid.Items.Count; } }

        public GridViewDataRowInfo this[int index] { get { return (GridViewDataRowInfo)grid.Items[index].Tag; } }

        public GridViewDataRowInfo AddNew()
        {
            GridViewDataRowInfo row = new GridViewDataRowInfo(grid.Columns.Count);
            // New rows go to the end even when a column is sorted; Telerik keeps them in sort
            // order.
            grid.Items.Add(row.Item);
            return row;
        }

        public void Remove(GridViewRowInfo row)
        {
            grid.Items.Remove(row.Item);
        }

        public void Clear()
        {
            grid.Items.Clear();
        }

        public IEnumerator<GridViewDataRowInfo> GetEnumerator()
        {
            foreach (ListViewItem item in grid.Items)
            {
                yield return (GridViewDataRowInfo)item.Tag;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
