/*
 * Shows a tree of sample items and lets the user drag the tree's selected items onto a grid. The
 * tree's drag query stores a snapshot of the selection as the payload, and the drag info handler
 * builds a cue that lists it. The grid's drop query accepts every drop. Its drop info handler
 * marks the cue while a drop is possible and appends the payload to the grid's list when the drop
 * completes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.DragDrop;
using Telerik.Windows.Controls.TreeView;

namespace TreeViewWithScrollbar
{
    public partial class MainPage : UserControl
    {
        public MainPage()
        {
            InitializeComponent();
            this.treeView.ItemsSource = this.GenerateTreeViewData();

            // The source must be a list that accepts Add, because OnDropInfo casts it to IList to
            // append dropped items.
            this.gridView.ItemsSource = new ObservableCollection<object>();

            // Passing true also delivers the query when the tree has already marked the event
            // handled.
            this.treeView.AddHandler(RadDragAndDropManager.DragQueryEvent, new EventHandler<DragDropQueryEventArgs>(this.OnDragQuery), true);
            RadDragAndDropManager.AddDragInfoHandler(this.treeView, this.OnDragInfo);

            RadDragAndDropManager.AddDropQueryHandler(this.gridView, this.OnDropQuery);
            RadDragAndDropManager.AddDropInfoHandler(this.gridView, this.OnDropInfo);
        }

        private ObservableCollection<object> GenerateTreeViewData()
        {
            var data = new ObservableCollection<object>();
            // Builds five roots with five children each; for example, root "Item 2" gets children
            // "Item 2.0" through "Item 2.4".
            for (int i = 0; i < 5; i++)
            {
                var item = new DataItem { Name = string.Format("Item {0}", i) };
                for (int j = 0; j < 5; j++)
                {
                    item.Children.Add(new DataItem { Name = string.Format("Item {0}.{1}", i, j) });
                }

                data.Add(item);
            }

            return data;
        }

        private void OnDropInfo(object sender, DragDropEventArgs e)
        {
            var grid = e.Options.Destination as RadGridView;
            var data = e.Options.Payload as ICollection;
            var dragCue = e.Options.DragCue as TreeViewDragCue;
            if (e.Options.Status == DragStatus.DropPossible)
            {
                // The cue here is the TreeViewDragCue built in OnDragInfo.
                dragCue.IsDropPossible = true;
            }
            else if (e.Options.Status == DragStatus.DropComplete)
            {
                // The payload is the selection list captured in OnDragQuery, and its items are
                // appended in order.
                var gridSource = grid.ItemsSource as IList;
                foreach (var item in data)
                {
                    gridSource.Add(item);
                }
            }
        }

        private void OnDropQuery(object sender, DragDropQueryEventArgs e)
        {
            // Every drop onto the grid is accepted, whatever the payload holds.
            e.QueryResult = true;
            e.Handled = true;
        }

        private void OnDragQuery(object sender, DragDropQueryEventArgs e)
        {
            var tree = sender as RadTreeView;
            if (tree != null)
            {
                // ToList snapshots the selection at drag start; an empty selection sets
                // QueryResult to false, so no drag begins.
                var selection = tree.SelectedItems.ToList();
                e.QueryResult = selection.Count > 0;
                e.Options.Payload = selection;
            }
            else
            {
                // A sender that is not a tree starts a drag with a null payload.
                e.QueryResult = true;
            }
            e.Handled = true;
        }

        private void OnDragInfo(object sender, DragDropEventArgs e)
        {
            var data = e.Options.Payload as IEnumerable;
            // A cue is built only while the drag is in progress, using the dragCueTemplate
            // resource to show each payload item.
            if (e.Options.Status == DragStatus.DragInProgress)
            {
                var dragCue = new TreeViewDragCue
                {
                    ItemTemplate = this.LayoutRoot.Resources["dragCueTemplate"] as DataTemplate,
                    ItemsSource = data
                };

                e.Options.DragCue = dragCue;
            }
        }

    }
}
