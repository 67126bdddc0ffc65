/*
 * Lists the user's notifications and shows a tapped one's two message fields in an alert.
 * Navigation can pass an "Id": ApplyQueryAttributes stores it and clears IsLoaded. On the next
 * load, AssignDataToViewModel shows the matching notification once and then clears the id.
 * FilterData sets each notification's Type from its STATUS before the base filtering runs.
 * ShowFromIdAsync looks up an id in the Items already loaded instead of waiting for a load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Input;
using Kapitaal.ServiceHandlers.Requests;
using MediatR;

namespace Kapitaal.ViewModels.Dashboard.Menus
{
    public partial class NotificationsPageViewModel : ListViewModelBase<PagedApiResponse<Models.Notif>, Models.Notif>
    {
        IMediator _mediator;
        /// <summary>
        /// Holds the id of a notification to open after the next load. An empty string means none
        /// is pending.
        /// </summary>
        string id;

        public NotificationsPageViewModel(IMediator mediator)
        {
            _mediator = mediator;
            id = "";
        }
        public override async Task AssignDataToViewModel(PagedApiResponse<Models.Notif> data)
        {
            await base.AssignDataToViewModel(data);

            // No id was requested by navigation, so a normal load shows no alert.
            if (string.IsNullOrWhiteSpace(id))
            {
                return;
            }
            var notification = Items.FirstOrDefault(x => x.ID == id);

            if (notification != null)
            {
                await DialogService.AlertAsync((_) => { }, notification.MSSG1, notification.MSSG2, "", "");
            }
            // The id is cleared whether or not a match was found, so later reloads do not show the
            // same alert again.
            id = "";
        }
        protected override Func<Task<PagedApiResponse<Models.Notif>>> ApiManagerMethod =>
          () =>
          {
              HasPaging = false;
              ShowLoadMoreButton = false;

              return _mediator.Send(new GetNotificationItemsRequest());
          };

        protected override void FilterData(List<Models.Notif> data, bool first = false)
        {
            data.ForEach((item) =>
            {
                // Only a STATUS of exactly "2" maps to Status2. Any other value, including null,
                // becomes Status1.
                item.Type = item.STATUS == "2" ? NotificationType.Status2 : NotificationType.Status1;
            });
            base.FilterData(data, first);
        }

        [RelayCommand]
        public async Task ItemTapped(Models.Notif param)
        {
            await BlockUserInputAndExecute(async () =>
            {
                await DialogService.AlertAsync((_) => { }, param.MSSG1, param.MSSG2, "", "");
            });
        }
        internal async Task ShowFromIdAsync(string id)
        {
            await BlockUserInputAndExecute(async () =>
            {
                // This searches only what is already in Items, so an id that has not been loaded
                // yet shows nothing.
                var notification = Items.FirstOrDefault(x => x.ID == id);
                if (notification != null)
                {
                    await DialogService.AlertAsync((_) => { }, notification.MSSG1, notification.MSSG2, "", "");
                }
            });

        }

        public override void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            if (query.ContainsKey("Id"))
            {
                // A non-string value under "Id" leaves id null, and the IsNullOrWhiteSpace check
                // later treats that as no request.
                id = query["Id"] as string;
                // The list loads again when the page appears, also after an earlier visit, so the
                // notification opens from the fresh list.
                IsLoaded = false;
            }
            base.ApplyQueryAttributes(query);
        }
    }
}
