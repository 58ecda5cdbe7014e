// A plain stand-in for the Silverlight runtime, which can't be had here: only the members that the
// application calls, so that it builds and runs on .NET.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Threading;

namespace System.Windows
{
    public class Application
    {
        public event EventHandler<StartupEventArgs> Startup;

        public event EventHandler Exit;

        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        public UIElement RootVisual { get; set; }

        internal void RaiseStartup()
        {
            this.Startup?.Invoke(this, new StartupEventArgs());
        }

        internal bool RaiseUnhandledException(Exception exception)
        {
            var args = new ApplicationUnhandledExceptionEventArgs { ExceptionObject = exception };
            this.UnhandledException?.Invoke(this, args);
            return args.Handled;
        }
    }

    public class StartupEventArgs : EventArgs
    {
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public Exception ExceptionObject { get; set; }

        public bool Handled { get; set; }
    }

    public class Deployment
    {
        public static Deployment Current { get; } = new Deployment();

        public Dispatcher Dispatcher { get; } = new Dispatcher();
    }

    public class RoutedEvent
    {
    }

    public class RoutedEventArgs : EventArgs
    {
        public bool Handled { get; set; }
    }

    public class UIElement
    {
        private readonly List<(RoutedEvent Event, Delegate Handler, bool HandledEventsToo)> handlers = new List<(RoutedEvent, Delegate, bool)>();

        public void AddHandler(RoutedEvent routedEvent, Delegate handler, bool handledEventsToo)
        {
            this.handlers.Add((routedEvent, handler, handledEventsToo));
        }

        // Calls the handlers registered for the event in order; T is the argument type they were added with.
        internal void RaiseEvent<T>(RoutedEvent routedEvent, T args) where T : RoutedEventArgs
        {
            foreach (var entry in this.handlers)
            {
                if (entry.Event == routedEvent && (entry.HandledEventsToo || !args.Handled))
                {
                    ((EventHandler<T>)entry.Handler)(this, args);
                }
            }
        }
    }

    public class FrameworkElement : UIElement
    {
        public Dictionary<object, object> Resources { get; } = new Dictionary<object, object>();
    }

    public class DataTemplate
    {
    }
}

namespace System.Windows.Threading
{
    public class Dispatcher
    {
        internal readonly Queue<Action> Queue = new Queue<Action>();

        public void BeginInvoke(Action action)
        {
            this.Queue.Enqueue(action);
        }
    }
}

namespace System.Windows.Controls
{
    public class UserControl : FrameworkElement
    {
        public UIElement Content { get; set; }
    }

    public class Grid : FrameworkElement
    {
        public List<UIElement> Children { get; } = new List<UIElement>();
    }

    public class ItemsControl : FrameworkElement
    {
        public IEnumerable ItemsSource { get; set; }

        public DataTemplate ItemTemplate { get; set; }
    }

    public enum SelectionMode
    {
        Single,
        Multiple
    }
}

namespace System.Windows.Browser
{
    // The hosting page, which isn't rebuilt: a browser would run the script, this writes it to standard error.
    public static class HtmlPage
    {
        public static HtmlWindow Window { get; } = new HtmlWindow();
    }

    public class HtmlWindow
    {
        public object Eval(string code)
        {
            Console.Error.WriteLine(code);
            return null;
        }
    }
}

// App.xaml.cs names these namespaces and uses nothing in them.
namespace System.Windows.Ink
{
}

namespace System.Windows.Media.Animation
{
}
