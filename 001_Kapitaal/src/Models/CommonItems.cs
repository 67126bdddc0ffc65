/*
 * Provides a keyed observable collection for grouped lists and a plain title and value pair.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Newtonsoft.Json;
using System.Collections.ObjectModel;

namespace Kapitaal.Models
{
    public class Grouping<K, T> : ObservableCollection<T>
    {
        public K Key { get; private set; }

        /// <summary>
        /// Items go straight into the inner Items list, so no change events fire while the group is
        /// built; a null items throws.
        /// </summary>
        public Grouping(K key, IEnumerable<T> items)
        {
            Key = key;
            foreach (var item in items)
                this.Items.Add(item);
        }
    }
    public class RelationRow
    {
        public RelationRow(string title, string value)
        {
            Title = title;
            Value = value;
        }

        public string Title { get; set; }
        public string Value { get; set; }
    }
}
