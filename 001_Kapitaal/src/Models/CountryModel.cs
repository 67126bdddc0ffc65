using CommunityToolkit.Mvvm.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace Kapitaal.Models
{
    public partial class CountryModel : ObservableObject
    {
        public CountryModel()
        {
        }

        /// <summary>
        /// Builds a UI country from the list entry; IsSelected starts false.
        /// </summary>
        public CountryModel(CountryListModel country)
        {
            Id = country.Id;
            Alpha3Code = country.Alpha3Code;
            Name = country.Name;
            Alpha2Code = country.Alpha2Code;
            // The flag image name is the lower-case Alpha3Code, for example "NLD" gives "nld.png";
            // a null code gives ".png".
            Flag = country.Alpha3Code?.ToLower() + ".png";
            IsActive = country.IsActive;
        }

        public int Id { get; set; }

        /// <summary>
        /// Country Alpha3Code - this is unique
        /// </summary>
        public string Alpha3Code { get; set; }

        /// <summary>
        /// Country name
        /// </summary>
        public string Name { get; set; }

        public string Alpha2Code { get; set; }

        /// <summary>
        /// Country flag - mapped to Country Alpha3Code
        /// </summary>
        public string Flag { get; set; }

        /// <summary>
        /// Select country in UI - property not bound to API
        /// </summary>
        [ObservableProperty]
        private bool isSelected;

        public bool IsActive { get; set; }
    }
}
