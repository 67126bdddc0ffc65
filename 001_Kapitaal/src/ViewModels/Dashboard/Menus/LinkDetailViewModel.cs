/*
 * Shows the links of one folder passed in by navigation and opens a tapped link through the MAUI
 * Launcher. ApplyQueryAttributes copies the folder's ItemsList from the "Link" query entry into
 * FolderItem. SelectedItem skips missing or very short addresses. OpenUrlAsync adds an http scheme
 * when none is given, then hands the resulting absolute URI to the launcher.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using MediatR;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Mopups.Interfaces;

namespace Kapitaal.ViewModels.Dashboard.Menus
{
    public partial class LinkDetailViewModel : BaseViewModel
    {
        [ObservableProperty] string title;

        [ObservableProperty]
        ObservableCollection<Models.LinkItem> folderItem;

        readonly IMediator mediator;
        private readonly IPopupNavigation _popupNavigation;


        public LinkDetailViewModel(IMediator mediator,IPopupNavigation popupNavigation)
        {
            this.mediator = mediator;
            _popupNavigation = popupNavigation;
            Title = Localizer.Localize("LinkLibraryDetailPageTitle");
        }
        public override async void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            if (query.ContainsKey("Link"))
            {
                // ToList takes a snapshot of the folder's items, and that snapshot becomes the
                // bound FolderItem collection.
                List<Models.LinkItem> tmp = (query["Link"] as Models.LinkFolder).ItemsList.ToList();
                FolderItem = new ObservableCollection<Models.LinkItem>(tmp);
                Title = Localizer.Localize("LinkLibraryDetailPageTitle");
            }

            base.ApplyQueryAttributes(query);

        }

        [RelayCommand]
        async Task SelectedItem(Models.LinkItem item)
        {

            // Addresses of five characters or fewer are ignored. For example, "a.com" (5) does
            // nothing, while "ab.com" (6) goes on to be opened.
            if (item != null && item.LINK1 != null && item.LINK1.Length > 5)
            {
                await OpenUrlAsync(item.LINK1);
            }
        }
        private async Task OpenUrlAsync(string url)
        {
            if (string.IsNullOrWhiteSpace(url))
                return;

            // Ensure it has a scheme
            if (!url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) &&
                !url.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
            {
                url = "http://" + url;
            }

            // A string that still does not parse as an absolute URI is dropped silently, with no
            // message to the user.
            if (Uri.TryCreate(url, UriKind.Absolute, out var uri))
            {
                await Launcher.Default.OpenAsync(uri);
            }
        }

    }
}
