// Stand-in for ObjectListView (BrightIdeasSoftware; not served here): a virtual-mode ListView
// over a list of model objects. Cells show each column's AspectName property of the row's
// object; the check boxes read and write its CheckedAspectName property.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    public class OLVColumn : ColumnHeader
    {
        public string AspectName { get; set; }
        public Rectangle? CellPadding { get; set; }
        public bool FillsFreeSpace { get; set; }
        public bool Groupable { get; set; } = true;
        public Color HeaderForeColor { get; set; }
    }

    public class OLVListItem : ListViewItem
    {
        private readonly ObjectListView owner;

        internal OLVListItem(ObjectListView owner, object rowObject)
        {
            this.owner = owner;
            RowObject = rowObject;
        }

        public object RowObject { get; private set; }

        /// <summary>Setting it writes the model's check aspect and raises the list's ItemChecked.</summary>
        public new bool Checked
        {
            get { return base.Checked; }
            set
            {
                if (base.Checked == value)
                    return;
                owner.SetObjectChecked(RowObject, value);
                owner.Quietly(() => base.Checked = value);
                owner.RaiseItemChecked(this);
            }
        }
    }

    public class ObjectListView : ListView, ISupportInitialize
    {
        public enum ColumnSelectBehaviour
        {
            None,
            Submenu
        }

        private readonly List<object> objects = new List<object>();
        private bool quiet;

        public List<OLVColumn> AllColumns { get; } = new List<OLVColumn>();
        public string CheckedAspectName { get; set; }
        public bool HeaderWordWrap { get; set; }
        public bool IncludeColumnHeadersInCopy { get; set; }
        public int RowHeight { get; set; }
        public ColumnSelectBehaviour SelectColumnsOnRightClickBehaviour { get; set; }
        public bool ShowImagesOnSubItems { get; set; }
        public bool UseExplorerTheme { get; set; }
        public bool UseFiltering { get; set; }
        public bool UseSubItemCheckBoxes { get; set; }

        public IEnumerable Objects
        {
            get { return objects.ToArray(); }
        }

        public object SelectedObject
        {
            get { return SelectedItem == null ? null : SelectedItem.RowObject; }
        }

        /// <summary>Setting it selects that row only, which raises SelectedIndexChanged.</summary>
        public OLVListItem SelectedItem
        {
            get { return SelectedIndices.Count == 0 ? null : (OLVListItem)Items[SelectedIndices[0]]; }
            set
            {
                int index = value == null ? -1 : objects.IndexOf(value.RowObject);
                if (SelectedIndices.Count == 1 && SelectedIndices[0] == index)
                    return;
                SelectedIndices.Clear();
                if (index >= 0)
                    SelectedIndices.Add(index);
            }
        }

        public static ArrayList EnumerableToArray(IEnumerable collection, bool alwaysCreate)
        {
            return new ArrayList(collection.Cast<object>().ToList());
        }

        public void AddObject(object modelObject)
        {
            AddObjects(new[] { modelObject });
        }

        public void AddObjects(ICollection modelObjects)
        {
            objects.AddRange(modelObjects.Cast<object>());
            VirtualListSize = objects.Count;
            Invalidate();
        }

        public int GetItemCount()
        {
            return objects.Count;
        }

        public void RefreshObject(object modelObject)
        {
            Invalidate();
        }

        public void UncheckObjects(IEnumerable modelObjects)
        {
            foreach (object modelObject in modelObjects)
                SetObjectChecked(modelObject, false);
        }

        internal void SetObjectChecked(object modelObject, bool value)
        {
            if (!string.IsNullOrEmpty(CheckedAspectName))
                modelObject.GetType().GetProperty(CheckedAspectName).SetValue(modelObject, value);
            Invalidate();
        }

        internal void Quietly(Action action)
        {
            quiet = true;
            try
            {
                action();
            }
            finally
            {
                quiet = false;
            }
        }

        internal void RaiseItemChecked(OLVListItem item)
        {
            base.OnItemChecked(new ItemCheckedEventArgs(item));
        }

        protected override void OnItemChecked(ItemCheckedEventArgs e)
        {
            if (quiet)
                return;
            var item = e.Item as OLVListItem;
            if (item != null)
                SetObjectChecked(item.RowObject, e.Item.Checked);
            base.OnItemChecked(e);
        }

        protected override void OnRetrieveVirtualItem(RetrieveVirtualItemEventArgs e)
        {
            object row = objects[e.ItemIndex];
            var item = new OLVListItem(this, row);
            var columns = Columns.Cast<ColumnHeader>().ToList();
            for (int i = 0; i < columns.Count; i++)
            {
                var column = columns[i] as OLVColumn;
                object value = column == null || string.IsNullOrEmpty(column.AspectName) ? null : row.GetType().GetProperty(column.AspectName).GetValue(row);
                string text = Convert.ToString(value);
                if (i == 0)
                    item.Text = text;
                else
                    item.SubItems.Add(text);
            }
            if (!string.IsNullOrEmpty(CheckedAspectName))
                Quietly(() => ((ListViewItem)item).Checked = (bool)row.GetType().GetProperty(CheckedAspectName).GetValue(row));
            e.Item = item;
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    public class FastObjectListView : ObjectListView
    {
    }
}
