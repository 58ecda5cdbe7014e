// Stands in for Silverlight's XAML build step, which isn't here: creates what MainPage.xaml declares,
// less what only layout and drawing use.
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace TreeViewWithScrollbar
{
    public partial class MainPage
    {
        internal Grid LayoutRoot;
        internal DataTemplate dragCueTemplate;
        internal RadTreeView treeView;
        internal RadGridView gridView;

        public void InitializeComponent()
        {
            this.LayoutRoot = new Grid();
            this.dragCueTemplate = new DataTemplate();
            this.LayoutRoot.Resources["dragCueTemplate"] = this.dragCueTemplate;
            this.LayoutRoot.Resources["treeItemTemplate"] = new HierarchicalDataTemplate();
            this.treeView = new RadTreeView
            {
                SelectionMode = SelectionMode.Multiple,
                ItemTemplate = this.LayoutRoot.Resources["treeItemTemplate"] as DataTemplate
            };
            this.gridView = new RadGridView();
            this.LayoutRoot.Children.Add(this.treeView);
            this.LayoutRoot.Children.Add(this.gridView);
            this.Content = this.LayoutRoot;
        }
    }
}
