using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

namespace OctoEditor
{
    /// <summary>
    /// Wraps an existing PropertyGrid instead of deriving from it. It maps a drop point to a row by
    /// reading internal fields of Mono's PropertyGridView through reflection.
    /// </summary>
    public class DragDropPropertyGrid
    {
        private PropertyGrid ownedGrid;

        public DragDropPropertyGrid(PropertyGrid propertyGrid)
        {
            ownedGrid = propertyGrid;

            ownedGrid.DragDrop += new DragEventHandler(ownedGrid_DragDrop);
            ownedGrid.DragEnter += new DragEventHandler(ownedGrid_DragEnter);
        }

        // Accept the drag event when it enters the PropertyGrid
        private void ownedGrid_DragEnter(object sender, DragEventArgs e)
        {
            // Any effect the source allows is accepted, whatever the data. The data is checked
            // only on drop.
            e.Effect = e.AllowedEffect;
        }

        // Accept the drop of a tree node and write its path into the
        // property under the mouse
        private void ownedGrid_DragDrop(object sender, DragEventArgs e)
        {
            // Get the point to determine which grid entry the mouse is at
            object propertyGridView = GetPropertyGridView(ownedGrid);
            List<GridItem> gridItems = GetAllGridEntries(propertyGridView);

            int top = GetTop(propertyGridView);
            int rowHeight = GetCachedRowHeight(propertyGridView);
            VScrollBar vbar = GetVScrollBar(propertyGridView);

            // The drop coordinates are in screen space. They are converted to grid client space,
            // the same space as the view's top that GetTop gives.
            GridItem item = GetItemAtPoint(gridItems, top, rowHeight, vbar.Value,
                                            ownedGrid.PointToClient(new Point(e.X, e.Y)));

            // Only property rows are written. Category rows and points off the list are ignored.
            if(item != null && item.GridItemType == GridItemType.Property)
            {
                TreeNode node = (TreeNode)e.Data.GetData(typeof(TreeNode));
                if (node != null)
                {
                    // Write Properties that are Strings
                    System.IO.FileSystemInfo info = node.Tag as System.IO.FileSystemInfo;
                    // The three FileSystemInfo branches test different property types, so at most
                    // one of them applies. Each one writes the path after StripFullPath.
                    if (info != null && item.PropertyDescriptor.PropertyType == typeof(string))
                    {
                        string str = info.FullName;
                        str = Editor.Instance.UserSettings.StripFullPath(str);
                        item.PropertyDescriptor.SetValue("Name", str);
                    }

                    // Write Properties that are OSPath
                    if (info != null && item.PropertyDescriptor.PropertyType == typeof(OSPath))
                    {
                        string str = info.FullName;
                        str = Editor.Instance.UserSettings.StripFullPath(str);
                        item.PropertyDescriptor.SetValue("Name", new OSPath(str));
                    }

                    // Write Properties that are OSExpression
                    if (info != null && item.PropertyDescriptor.PropertyType == typeof(OSExpression))
                    {
                        string str = info.FullName;
                        str = Editor.Instance.UserSettings.StripFullPath(str);
                        item.PropertyDescriptor.SetValue("Name", new OSExpression(str));
                    }

                    // Handle Writing Procedural Library Parser
                    string pl = node.Tag as string;
                    if (pl != null)
                    {
                        pl = Editor.Instance.UserSettings.StripFullPath(pl);
                        item.PropertyDescriptor.SetValue("Name", pl);
                    }
                }
            } // Close out propertyDescriptor
            // The grid is refreshed whether or not anything was written.
            ownedGrid.Refresh();
        }

        private object GetPropertyGridView(PropertyGrid propertyGrid)
        {
            foreach (Control control in propertyGrid.Controls)
            {
                if (control.GetType().Name == "PropertyGridView")
                {
                    return control;
                }
            }
            // Mono's view is not a child of the grid: it is the only child of the grid's first
            // control.
            return propertyGrid.Controls[0].Controls[0];
        }

        // Mono's view keeps no list of its rows: they are its root's items in display order, each
        // expanded item followed by its own.
        private List<GridItem> GetAllGridEntries(object propertyGridView)
        {
            Type type = propertyGridView.GetType();
            PropertyInfo propertyinfo = type.GetProperty("RootGridItem", BindingFlags.Instance | BindingFlags.NonPublic);

            List<GridItem> items = new List<GridItem>();
            AddVisibleItems(((GridItem)propertyinfo.GetValue(propertyGridView, null)).GridItems, items);
            return items;
        }

        private void AddVisibleItems(GridItemCollection gridItems, List<GridItem> items)
        {
            foreach (GridItem item in gridItems)
            {
                items.Add(item);
                if (item.Expanded)
                    AddVisibleItems(item.GridItems, items);
            }
        }

        private int GetTop(object propertyGridView)
        {
            // The view's top in the grid's client space (Mono's view sits inside another control).
            Control control = (Control)propertyGridView;
            return ownedGrid.PointToClient(control.PointToScreen(Point.Empty)).Y;
        }

        private int GetCachedRowHeight(object propertyGridView)
        {
            Type type = propertyGridView.GetType();
            FieldInfo fieldinfo = type.GetField("row_height", BindingFlags.Instance | BindingFlags.NonPublic);

            return (int)fieldinfo.GetValue(propertyGridView);
        }

        private VScrollBar GetVScrollBar(object propertyGridView)
        {
            Type type = propertyGridView.GetType();
            FieldInfo fieldinfo = type.GetField("vbar", BindingFlags.Instance | BindingFlags.NonPublic);

            return (VScrollBar)fieldinfo.GetValue(propertyGridView);
        }

        private GridItem GetItemAtPoint(List<GridItem> items, int top, int itemHeight, int scrollItems, Point pt)
        {
            // Each row takes row_height. For example, with top 30, row height 17 and mouse y 100,
            // the row is 70 / 17 = 4; with 3 rows scrolled the index is 7.
            // Integer division truncates toward zero, so a point up to 16 pixels above top also
            // gives row 0.
            int itemIndex = (pt.Y - top) / itemHeight;
            // The scroll bar's Value counts the rows scrolled out of view.
            itemIndex += scrollItems;
            if (itemIndex < 0 || itemIndex >= items.Count)
            {
                return null;
            }
            return items[itemIndex];
        }

        private void textBox1_MouseMove(object sender, MouseEventArgs e)
        {
            MouseButtons btn = e.Button;
        }
    }
}
