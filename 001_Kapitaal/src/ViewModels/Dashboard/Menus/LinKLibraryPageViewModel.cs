/*
 * Loads the link library's folders through a mediator request. Once the base list logic has filled
 * Items, it copies them into FolderItems for binding. Tapping a folder navigates to LinkDetailPage
 * and passes the folder under the "Link" query key.
 */
using System;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Kapitaal.ServiceHandlers.Requests;
using MediatR;
using Microsoft.Maui.Controls;
using Kapitaal.Models;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace Kapitaal.ViewModels.Dashboard.Menus
{
    public partial class LinKLibraryPageViewModel : ListViewModelBase<PagedApiResponse<Models.LinkFolder>, Models.LinkFolder>
    {

        IMediator _mediator;

        [ObservableProperty]
        ObservableCollection<LinkFolder> folderItems;

        public LinKLibraryPageViewModel(IMediator mediator)
        {
            _mediator = mediator;
        }
        public override async Task AssignDataToViewModel(PagedApiResponse<Models.LinkFolder> data)
        {
            await base.AssignDataToViewModel(data);

            // This runs after the base call, so Items already holds the new response. Building a
            // new collection replaces the bound one instead of adding to it, so a reload does not
            // stack folders on top of earlier ones.
            FolderItems = new ObservableCollection<LinkFolder>(Items);

        }
        protected override Func<Task<PagedApiResponse<Models.LinkFolder>>> ApiManagerMethod =>
            () =>
            {
                // Paging and the search bar are switched off each time the list is requested, just
                // before the request is sent.
                HasPaging = false;
                ShowSearchBar = false;
                return _mediator.Send(new GetLinkLibraryRequest(new Models.REQ()));
            };

        public override void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            base.ApplyQueryAttributes(query);
        }

        [RelayCommand]
        async Task FolderItem(Models.LinkFolder item)
        {
                await BlockUserInputAndExecute(async () =>
                {
                    // The "Link" key must match the key LinkDetailViewModel.ApplyQueryAttributes
                    // checks, which then reads the folder's ItemsList.
                    await Shell.Current.GoToAsync("LinkDetailPage", new Dictionary<string, object> { { "Link", item } });
                });
        }
    }

}
