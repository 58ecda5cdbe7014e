/*
 * Holds a tree node with a name and a list of child nodes. The list is observable, so bound
 * controls see items that are added or removed.
 */
using System.Collections.ObjectModel;

namespace TreeViewWithScrollbar
{
    public class DataItem
    {
        private string name;
        private ObservableCollection<DataItem> children;

        public DataItem()
        {
            // Every node starts with an empty list, so children can be added without a null check.
            this.Children = new ObservableCollection<DataItem>();
        }

        public string Name 
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }

        public ObservableCollection<DataItem> Children 
        {
            get
            {
                return this.children;
            }
            set
            {
                this.children = value;
            }
        }
    }
}
