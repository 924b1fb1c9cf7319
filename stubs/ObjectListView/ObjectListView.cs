// Stand-in for the BrightIdeasSoftware ObjectListView controls: a ListView in virtual mode that shows one row
// per object, each column's text read from the property that its AspectName names and its image from the key
// that its ImageAspectName names. Only the members that GarneVex uses.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    public class OLVColumn : ColumnHeader
    {
        public string AspectName { get; set; }

        public int MaximumWidth { get; set; }

        public string HeaderImageKey { get; set; }

        public string ImageAspectName { get; set; }

        public bool FillsFreeSpace { get; set; }

        public string ToolTipText { get; set; }

        internal static string GetValue(object row, string name)
        {
            return string.IsNullOrEmpty(name) ? null : Convert.ToString(row.GetType().GetProperty(name).GetValue(row, null));
        }
    }

    public class ObjectListView : ListView, ISupportInitialize
    {
        private IList objects = new object[0];

        public ObjectListView()
        {
            OwnerDraw = true;
        }

        public enum ColumnSelectBehaviour
        {
            None,
            InlineMenu,
            Submenu
        }

        public List<OLVColumn> AllColumns { get; } = new List<OLVColumn>();

        public Color AlternateRowBackColor { get; set; }

        public bool CellEditTabChangesRows { get; set; }

        public bool CellEditUseWholeCell { get; set; }

        public bool HeaderWordWrap { get; set; }

        public bool IncludeColumnHeadersInCopy { get; set; }

        public int RowHeight { get; set; }

        public ColumnSelectBehaviour SelectColumnsOnRightClickBehaviour { get; set; }

        public bool ShowImagesOnSubItems { get; set; }

        public bool UseSubItemCheckBoxes { get; set; }

        /// <summary>
        /// With several rows selected this stub gives the first one, while ObjectListView gives
        /// null unless exactly one row is selected.
        /// </summary>
        public object SelectedObject
        {
            get { return SelectedIndices.Count > 0 ? objects[SelectedIndices[0]] : null; }
        }

        public void SetObjects(IEnumerable collection)
        {
            List<object> list = new List<object>();
            foreach (object row in collection)
            {
                list.Add(row);
            }
            SelectedIndices.Clear();
            objects = list;
            VirtualListSize = list.Count;
            Invalidate();
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnRetrieveVirtualItem(RetrieveVirtualItemEventArgs e)
        {
            object row = objects[e.ItemIndex];
            e.Item = new ListViewItem(OLVColumn.GetValue(row, ((OLVColumn)Columns[0]).AspectName));
            for (int i = 1; i < Columns.Count; i++)
            {
                e.Item.SubItems.Add(OLVColumn.GetValue(row, ((OLVColumn)Columns[i]).AspectName));
            }
            base.OnRetrieveVirtualItem(e);
        }

        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
        }

        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            string key = OLVColumn.GetValue(objects[e.ItemIndex], ((OLVColumn)Columns[e.ColumnIndex]).ImageAspectName);
            if (ShowImagesOnSubItems && SmallImageList != null && SmallImageList.Images.ContainsKey(key ?? ""))
            {
                e.DrawBackground();
                e.Graphics.DrawImage(SmallImageList.Images[key], e.Bounds.X + 2, e.Bounds.Y + 1);
            }
            else
            {
                e.DrawDefault = true;
            }
        }
    }

    public class FastObjectListView : ObjectListView
    {
    }
}
