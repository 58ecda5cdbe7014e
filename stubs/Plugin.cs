// A plain stand-in for the Silverlight browser plug-in: creates the application, raises Startup and
// runs what the dispatcher queues, headless, until nothing is left queued.
using System;
using System.Windows;

namespace TreeViewWithScrollbar
{
    public static class Plugin
    {
        public static void Main()
        {
            Start();
        }

        public static App Start()
        {
            var app = new App();
            Run(app, app.RaiseStartup);
            var queue = Deployment.Current.Dispatcher.Queue;
            while (queue.Count > 0)
            {
                Run(app, queue.Dequeue());
            }

            return app;
        }

        // An exception that escapes is raised as UnhandledException and ends the run unless a handler
        // marks it handled.
        private static void Run(Application app, Action action)
        {
            try
            {
                action();
            }
            catch (Exception exception)
            {
                if (!app.RaiseUnhandledException(exception))
                {
                    throw;
                }
            }
        }
    }
}
