// Stands in for Silverlight's XAML build step, which isn't here: App.xaml declares nothing yet.
namespace TreeViewWithScrollbar
{
    public partial class App
    {
        public void InitializeComponent()
        {
        }
    }
}
