using CommunityToolkit.Mvvm.ComponentModel;

namespace Kapitaal.Models
{
    public partial class MainMenuItems : ObservableObject
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Icon { get; set; }
        public Type CreatorPage { get; set; }
        public Thickness Margen { get; set; }

        /// <summary>
        /// The kind of entry (Home, Tax, Bank ...), which picks its icon in the menu.
        /// </summary>
        public string Type { get; set; }
        public string Title => Name;
        

        /// <summary>
        /// Plain settable properties: later changes do not raise change notifications. CreatorPage
        /// holds the page type for the entry.
        /// </summary>
        public MainMenuItems(int id, string name, Thickness margin, string icon, Type creatorPage)
        {
            Id = id;
            Name = name;
            Margen = margin;
            Icon = icon;
            CreatorPage = creatorPage;
        }
    }
}
