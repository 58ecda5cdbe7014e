// A plain stand-in for the Telerik.Windows.Controls library, which can't be had here: only the members
// that the application calls. The mouse isn't rebuilt: RadDragAndDropManager.DoDragDrop does its part.
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace Telerik.Windows.Controls
{
    public class RadTreeView : ItemsControl
    {
        public SelectionMode SelectionMode { get; set; }

        public ObservableCollection<object> SelectedItems { get; } = new ObservableCollection<object>();
    }

    public class RadGridView : ItemsControl
    {
    }

    public class HierarchicalDataTemplate : DataTemplate
    {
    }
}

namespace Telerik.Windows.Controls.TreeView
{
    public class TreeViewDragCue : ItemsControl
    {
        public bool IsDropPossible { get; set; }
    }
}

namespace Telerik.Windows.Controls.DragDrop
{
    public enum DragStatus
    {
        DragQuery,
        DragInProgress,
        DropDestinationQuery,
        DropPossible,
        DropComplete
    }

    public class DragDropOptions
    {
        public object Payload { get; set; }

        public object DragCue { get; set; }

        public UIElement Destination { get; set; }

        public DragStatus Status { get; set; }
    }

    public class DragDropEventArgs : RoutedEventArgs
    {
        public DragDropOptions Options { get; set; }
    }

    public class DragDropQueryEventArgs : DragDropEventArgs
    {
        public bool QueryResult { get; set; }
    }

    public static class RadDragAndDropManager
    {
        public static readonly RoutedEvent DragQueryEvent = new RoutedEvent();
        private static readonly RoutedEvent DragInfoEvent = new RoutedEvent();
        private static readonly RoutedEvent DropQueryEvent = new RoutedEvent();
        private static readonly RoutedEvent DropInfoEvent = new RoutedEvent();

        public static void AddDragInfoHandler(UIElement element, EventHandler<DragDropEventArgs> handler)
        {
            element.AddHandler(DragInfoEvent, handler, false);
        }

        public static void AddDropQueryHandler(UIElement element, EventHandler<DragDropQueryEventArgs> handler)
        {
            element.AddHandler(DropQueryEvent, handler, false);
        }

        public static void AddDropInfoHandler(UIElement element, EventHandler<DragDropEventArgs> handler)
        {
            element.AddHandler(DropInfoEvent, handler, false);
        }

        // Presses on the source, moves over the destination and releases there; one options object
        // travels through the whole drag.
        public static void DoDragDrop(UIElement source, UIElement destination)
        {
            var options = new DragDropOptions();
            if (Query(source, DragQueryEvent, options, DragStatus.DragQuery))
            {
                Inform(source, DragInfoEvent, options, DragStatus.DragInProgress);
                options.Destination = destination;
                if (Query(destination, DropQueryEvent, options, DragStatus.DropDestinationQuery))
                {
                    // Unlike Telerik's manager, this stub sends no DropImpossible when the
                    // destination refuses, and never tells the source DragComplete after the drop,
                    // so only the destination learns that the drag ended.
                    Inform(destination, DropInfoEvent, options, DragStatus.DropPossible);
                    Inform(destination, DropInfoEvent, options, DragStatus.DropComplete);
                }
            }
        }

        private static bool Query(UIElement element, RoutedEvent routedEvent, DragDropOptions options, DragStatus status)
        {
            options.Status = status;
            var args = new DragDropQueryEventArgs { Options = options };
            element.RaiseEvent(routedEvent, args);
            return args.QueryResult;
        }

        private static void Inform(UIElement element, RoutedEvent routedEvent, DragDropOptions options, DragStatus status)
        {
            options.Status = status;
            element.RaiseEvent(routedEvent, new DragDropEventArgs { Options = options });
        }
    }
}
