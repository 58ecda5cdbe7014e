/*
 * Runs the whole application headless through Plugin.Start and checks three things: what the page
 * shows, what a drag from tree to grid does, and how an unhandled exception reaches the hosting
 * page. Start builds a new App each time, but the dispatcher queue lives on the static
 * Deployment.Current. An action queued before Start therefore runs during that Start, after
 * Startup.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using Telerik.Windows.Controls.DragDrop;
using Telerik.Windows.Controls.TreeView;
using Xunit;

namespace TreeViewWithScrollbar.Tests
{
    // One class, so that no two tests share the dispatcher's queue at once.
    public class MainPageTests
    {
        [Fact]
        public void StartShowsTheTreeOfItemsAndAnEmptyGrid()
        {
            var page = (MainPage)Plugin.Start().RootVisual;

            var items = page.treeView.ItemsSource.Cast<DataItem>().ToList();
            // Top-level names count up from Item 0 and a child adds its own index, so the third
            // child of Item 3 is named Item 3.2.
            Assert.Equal(new[] { "Item 0", "Item 1", "Item 2", "Item 3", "Item 4" }, items.Select(item => item.Name));
            Assert.All(items, item => Assert.Equal(5, item.Children.Count));
            Assert.Equal(new[] { "Item 3.0", "Item 3.1", "Item 3.2", "Item 3.3", "Item 3.4" }, items[3].Children.Select(child => child.Name));
            Assert.Same(page.LayoutRoot.Resources["treeItemTemplate"], page.treeView.ItemTemplate);
            // Assert.Empty also fails on a null source, so the grid must start with an empty
            // collection that drops can append to.
            Assert.Empty(page.gridView.ItemsSource);
        }

        [Fact]
        public void DraggingTheSelectedItemsOntoTheGridAppendsThem()
        {
            var page = (MainPage)Plugin.Start().RootVisual;
            object cue = null;
            // Added after startup, this runs after any drop handler registered on the grid during
            // startup. It keeps the cue from the last DropInfo raised, which is the DropComplete
            // step.
            RadDragAndDropManager.AddDropInfoHandler(page.gridView, (sender, e) => cue = e.Options.DragCue);

            RadDragAndDropManager.DoDragDrop(page.treeView, page.gridView);
            Assert.Null(cue);
            Assert.Empty(page.gridView.ItemsSource);

            var items = page.treeView.ItemsSource.Cast<DataItem>().ToList();
            // The selection mixes a top-level item and a nested child, so a drag is not limited to
            // roots, and insertion order is the expected order.
            var selection = new object[] { items[1], items[3].Children[2] };
            foreach (var item in selection)
            {
                page.treeView.SelectedItems.Add(item);
            }

            // Two drags of the same two items must append rather than replace, giving four rows in
            // selection order with the duplicates kept.
            RadDragAndDropManager.DoDragDrop(page.treeView, page.gridView);
            RadDragAndDropManager.DoDragDrop(page.treeView, page.gridView);

            Assert.Equal(selection.Concat(selection), page.gridView.ItemsSource.Cast<object>());
            var dragCue = Assert.IsType<TreeViewDragCue>(cue);
            Assert.True(dragCue.IsDropPossible);
            Assert.Same(page.dragCueTemplate, dragCue.ItemTemplate);
            Assert.Equal(selection, dragCue.ItemsSource.Cast<object>());
        }

        [Fact]
        public void AnUnhandledExceptionIsReportedToThePage()
        {
            var standardError = Console.Error;
            var error = new StringWriter();
            // HtmlWindow.Eval writes the page script to standard error, so the test captures it
            // here and restores the real stream in finally.
            Console.SetError(error);
            try
            {
                // The quotes and the CR LF pair test how the message is escaped into the script.
                Deployment.Current.Dispatcher.BeginInvoke(() => throw new InvalidOperationException("a \"b\"\r\nc"));
                Plugin.Start();
            }
            finally
            {
                Console.SetError(standardError);
            }

            // Start returned without rethrowing, so a handler marked the exception handled. The
            // quotes became apostrophes and CR LF became a literal backslash n.
            Assert.StartsWith("throw new Error(\"Unhandled Error in Silverlight Application a 'b'\\nc", error.ToString());
        }
    }
}
