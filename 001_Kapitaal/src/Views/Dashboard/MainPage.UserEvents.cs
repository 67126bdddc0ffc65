/*
 * Shows the page's reactions to user-activity events as LookupPopup messages through the Mopups
 * PopupNavigation stack. OnAppearing subscribes ten handlers to static UserEventHandler events and
 * OnDisappearing removes the same ten, so these popups appear only while the page is on screen.
 * Most handlers wait one second and then drop their message if any popup is already open, so a
 * message never stacks on top of another one. The refresh button drives the MainPageVM reload and
 * then confirms it with a popup. The class also builds a card DataTemplate in code, whose labels
 * and colours come from bindings on each item.
 */
using Kapitaal.ViewModels;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Kapitaal;
using Mopups.Services;
using Kapitaal.ViewModels.Mopups;
using CommunityToolkit.Maui.Core.Extensions;
using Kapitaal.ViewModels.Enums;
using Kapitaal.ViewModels.Startup;
using Kapitaal.ViewModels.Queries.Home;
using Newtonsoft.Json;
using UXDivers.Grial;
using Kapitaal.Backend.syncion;
using Kapitaal.Backend.syncion.Helpers;
using CommunityToolkit.Maui.Views;

namespace Kapitaal.Views.Dashboard
{
    public partial class MainPage : ContentPageBase
    {

        /// <summary>
        /// InitializeComponent builds the XAML-declared part of the page and must run before any
        /// named element from it is used.
        /// </summary>
        public MainPage()
        {
            InitializeComponent();

        }

        /// <summary>
        /// The cast of sender to UserEventHandler throws InvalidCastException if the event is
        /// raised by any other type. AnimationError chooses between two messages.
        /// </summary>
        private async void AppEv_UserEventChanged(object sender, EventArgs e)
        {
            UserEventHandler apphnadler = (UserEventHandler)sender;

            if (apphnadler.AnimationError)
            {
                // The one-second wait comes before the stack check, so a popup opened during the
                // wait still suppresses this one.
                await Task.Delay(1000);
                // A non-empty PopupStack means some popup is already shown, and this event is then
                // dropped rather than queued.
                if (PopupNavigation.Instance.PopupStack.Count > 0)
                {
                    return;
                }
                await PopupNavigation.Instance.PushAsync(new LookupPopup("Animation does not exists", "Animation not Found).."));
            }
            else
            {
                // Unlike the error branch, this branch checks the stack at once, without a delay.
                if (PopupNavigation.Instance.PopupStack.Count > 0)
                {
                    return;
                }
                await PopupNavigation.Instance.PushAsync(new LookupPopup("User Event Changed", ""));
            }
        }

        /// <summary>
        /// Same pattern as the handlers below: wait one second, return if any popup is open,
        /// otherwise push a LookupPopup with a fixed title and an empty message. If two events
        /// arrive within the same second, both may pass the check, because neither popup is on the
        /// stack yet.
        /// </summary>
        private async void AppEv_UserAppTyped(object sender, EventArgs e)
        {
            await Task.Delay(1000);
            if (PopupNavigation.Instance.PopupStack.Count > 0)
            {
                return;
            }
            await PopupNavigation.Instance.PushAsync(new LookupPopup("User Typed", ""));

        }

        private async void AppEv_UserStopTyping(object sender, EventArgs e)
        {
            await Task.Delay(1000);
            if (PopupNavigation.Instance.PopupStack.Count > 0)
            {
                return;
            }
            await PopupNavigation.Instance.PushAsync(new LookupPopup("User Stopped Typing", ""));

        }

        private async void AppEv_ApplicationResume(object sender, EventArgs e)
        {
            await Task.Delay(1000);
            if (PopupNavigation.Instance.PopupStack.Count > 0)
            {
                return;
            }
            await PopupNavigation.Instance.PushAsync(new LookupPopup("Application Resumed", ""));

        }

        private async void AppEv_UserStopScroll(object sender, EventArgs e)
        {
            await Task.Delay(1000);
            if (PopupNavigation.Instance.PopupStack.Count > 0)
            {
                return;
            }
            await PopupNavigation.Instance.PushAsync(new LookupPopup("User Stopped Scrolling", ""));

        }

        private async void AppEv_UserScrolling(object sender, EventArgs e)
        {
            await Task.Delay(1000);
            if (PopupNavigation.Instance.PopupStack.Count > 0)
            {
                return;
            }
            await PopupNavigation.Instance.PushAsync(new LookupPopup("User Scrolling", ""));

        }

        private async void AppEv_UserEnterApp(object sender, EventArgs e)
        {
            await Task.Delay(1000);
            if (PopupNavigation.Instance.PopupStack.Count > 0)
            {
                return;
            }
            await PopupNavigation.Instance.PushAsync(new LookupPopup("User Entered To App", ""));

        }

        private async void AppEv_UserLeaveApp(object sender, EventArgs e)
        {
            await Task.Delay(1000);
            if (PopupNavigation.Instance.PopupStack.Count > 0)
            {
                return;
            }
            await PopupNavigation.Instance.PushAsync(new LookupPopup("User Left App", ""));

        }

        /// <summary>
        /// DoubleTap and LongTap come from the same static UserEventHandler events as the activity
        /// messages above.
        /// </summary>
        private async void AppEv_DoubleTap(object sender, EventArgs e)
        {
            await Task.Delay(1000);
            if (PopupNavigation.Instance.PopupStack.Count > 0)
            {
                return;
            }
            await PopupNavigation.Instance.PushAsync(new LookupPopup("Double Tap", ""));

        }

        private async void AppEv_LongTap(object sender, EventArgs e)
        {
            await Task.Delay(1000);
            if (PopupNavigation.Instance.PopupStack.Count > 0)
            {
                return;
            }
            await PopupNavigation.Instance.PushAsync(new LookupPopup("LongPress Tap", ""));

        }

        /// <summary>
        /// Takes TappedEventArgs from a tap gesture recognizer. It follows the delay-and-check
        /// pattern but is not among the handlers subscribed in OnAppearing.
        /// </summary>
        private async void UserEventTapGestureRecognizer_Tapped(object sender, TappedEventArgs e)
        {
            await Task.Delay(1000);
            if (PopupNavigation.Instance.PopupStack.Count > 0)
            {
                return;
            }
            await PopupNavigation.Instance.PushAsync(new LookupPopup("User Event Tapped", ""));

        }

        private async void AboutTapGestureRecognizer_Tapped(object sender, TappedEventArgs e)
        {
            await Task.Delay(1000);
            if (PopupNavigation.Instance.PopupStack.Count > 0)
            {
                return;
            }
            // Unlike the other handlers, this popup carries a non-empty message, used here as
            // instruction text.
            await PopupNavigation.Instance.PushAsync(new LookupPopup("Shared List", "Click on this button after click from any item from list to show item information"));

        }

        /// <summary>
        /// Returns null when Shell.Current is null, for example when the app is not hosted in a
        /// Shell.
        /// </summary>
        private Page? GetCurrentPage()
        {
            return Shell.Current?.CurrentPage;
        }

        private Button animatedButton;

        /// <summary>
        /// Inside MainPage this nested enum hides Microsoft.Maui.Graphics.Color. That is why colour
        /// values elsewhere in the class are written as Colors.White and the like.
        /// </summary>
        public enum Color { Blue, Black, Green }

        private Color _favoriteColor = Color.Blue;
        /// <summary>
        /// The setter raises PropertyChanged for "FavoriteColor" on every assignment, even when the
        /// value is unchanged.
        /// </summary>
        public Color FavoriteColor
        {
            get { return _favoriteColor; }
            set
            {
                _favoriteColor = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Does nothing unless BindingContext is a MainPageVM. The steps run in order: IsNewData is
        /// set to true, a one-second wait follows, GetMemberList(true) runs, the popup is shown,
        /// and IsNewData is set to false. If GetMemberList throws, IsNewData stays true and the
        /// exception leaves this async void handler.
        /// </summary>
        private async void RefreshButton_Clicked(object sender, EventArgs e)
        {
            if (BindingContext is MainPageVM mainPageViewModel)
            {
                // Set IsNewData flag and wait a bit
                mainPageViewModel.IsNewData = true;

                // Wait for 1 second
                await Task.Delay(1000);

                // Fetch new data
                await mainPageViewModel.GetMemberList(true);

                // Show a confirmation using LookupPopup
                await ShowRefreshAnimation();

                // Set IsNewData flag to false after data is loaded
                mainPageViewModel.IsNewData = false;
            }
        }

        /// <summary>
        /// Pushes its popup without checking PopupStack, so it appears even when another popup is
        /// already open.
        /// </summary>
        private async Task ShowRefreshAnimation()
        {
            await PopupNavigation.Instance.PushAsync(new LookupPopup("Refreshed successfully", ""));
        }


        /// <summary>
        /// Serializes the whole handler with Newtonsoft.Json and shows the JSON as the message,
        /// with AppName as the title. PushAsync is not awaited, so the method returns before the
        /// popup is shown.
        /// </summary>
        public void SelectedMemberApp(UserEventHandler myEventHandler)
        {
            string jsonUserEvent = Newtonsoft.Json.JsonConvert.SerializeObject(myEventHandler);

            PopupNavigation.Instance.PushAsync(new LookupPopup(myEventHandler.AppName, jsonUserEvent));


        }

        /// <summary>
        /// Produces the same popup as SelectedMemberApp for the same handler.
        /// </summary>
        public void GetAppLocation(UserEventHandler myEventHandler)
        {
            string jsonUserEvent = Newtonsoft.Json.JsonConvert.SerializeObject(myEventHandler);

            PopupNavigation.Instance.PushAsync(new LookupPopup(myEventHandler.AppName, jsonUserEvent));
        }

        private async void OnCounterClicked(object sender, EventArgs e)
        {
            if (BindingContext is MainPageVM viewModel)
            {
            }
        }

        /// <summary>
        /// The null-conditional means nothing happens when App.Current is not a Kapitaal App. The
        /// object array passes a single false argument to ShowPage.
        /// </summary>
        private void OnMessageButtonClicked(object sender, EventArgs e)
        {
            (App.Current as App)?.ShowPage("chat", new object[] { false });
        }

        /// <summary>
        /// The factory lambda runs once for each realised item, so every item gets its own tree.
        /// The Color, Lable and Year bindings resolve against that item's BindingContext.
        /// </summary>
        private static DataTemplate CreateCardItemTemplate()
        {
            return new DataTemplate(() =>
            {
                var root = new Grid
                {
                    BackgroundColor = Colors.Transparent
                };

                // Background and border are both bound to Color, so the border takes the same
                // colour as the fill.
                var card = new Frame
                {
                    Margin = new Thickness(10, 0),
                    CornerRadius = 15f,
                    HasShadow = false,
                    Padding = new Thickness(10, 0),
                    HeightRequest = 140
                };
                card.SetBinding(VisualElement.BackgroundColorProperty, "Color");
                card.SetBinding(Frame.BorderColorProperty, "Color");

                // Two columns (star, auto) and three rows (star, star, auto). Both labels sit in
                // the auto bottom row, the text on the left and the year in the right column,
                // which is sized to its content.
                var content = new Grid
                {
                    BackgroundColor = Colors.Transparent,
                    ColumnDefinitions =
                    {
                        new ColumnDefinition(GridLength.Star),
                        new ColumnDefinition(GridLength.Auto)
                    },
                    RowDefinitions =
                    {
                        new RowDefinition(GridLength.Star),
                        new RowDefinition(GridLength.Star),
                        new RowDefinition(GridLength.Auto)
                    },
                    Padding = new Thickness(5)
                };

                // A white square at 0.2 opacity, 50 by 50, placed in row 0, column 0 behind the
                // icon.
                var iconBackground = new BoxView
                {
                    Opacity = 0.2,
                    HorizontalOptions = LayoutOptions.Start,
                    WidthRequest = 50,
                    HeightRequest = 50,
                    CornerRadius = new CornerRadius(4),
                    Color = Colors.White
                };
                Grid.SetRow(iconBackground, 0);
                Grid.SetColumn(iconBackground, 0);
                content.Children.Add(iconBackground);

                var iconSource = new FontImageSource
                {
                    Glyph = "\uE95C",
                    Color = Colors.White
                };
                // A dynamic resource lets the glyph's font family follow changes to the
                // "IconsFontFamily" resource at runtime.
                iconSource.SetDynamicResource(FontImageSource.FontFamilyProperty, "IconsFontFamily");

                var icon = new Image
                {
                    HorizontalOptions = LayoutOptions.Start,
                    Margin = new Thickness(15),
                    WidthRequest = 20,
                    HeightRequest = 20,
                    Source = iconSource
                };
                // The icon gets no row or column, so it defaults to row 0, column 0 over the
                // backdrop. Its 15 margin on each side plus the 20 width gives 15+20+15 = 50,
                // which fills the 50-wide box.
                content.Children.Add(icon);

                var labelText = new Label
                {
                    FontSize = 15,
                    TextColor = Colors.White
                };
                Grid.SetRow(labelText, 2);
                Grid.SetColumn(labelText, 0);
                labelText.SetBinding(Label.TextProperty, "Lable");
                content.Children.Add(labelText);

                var yearText = new Label
                {
                    FontAttributes = FontAttributes.Bold,
                    FontSize = 22,
                    TextColor = Colors.White
                };
                Grid.SetRow(yearText, 2);
                Grid.SetColumn(yearText, 1);
                yearText.SetBinding(Label.TextProperty, "Year");
                content.Children.Add(yearText);

                card.Content = content;
                root.Children.Add(card);

                // The decoration is added after the card, so the Grid draws it on top of the card.
                // Its CornerRadius is set through the Effects attached property.
                var decoration = new BackgroundDecoration();
                decoration.SetValue(Effects.CornerRadiusProperty, new CornerRadius(30, 30, 30, 30));
                root.Children.Add(decoration);

                return root;
            });
        }

        /// <summary>
        /// The events are static, so while subscribed they keep a reference to this page. Each +=
        /// adds another invocation, which is why the handlers are removed again in OnDisappearing.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Subscribe to events
            UserEventHandler.UserEventChanged += AppEv_UserEventChanged;
            UserEventHandler.UserAppTyped += AppEv_UserAppTyped;
            UserEventHandler.UserStopTyping += AppEv_UserStopTyping;
            UserEventHandler.ApplicationResume += AppEv_ApplicationResume;
            UserEventHandler.UserStopScroll += AppEv_UserStopScroll;
            UserEventHandler.UserScrolling += AppEv_UserScrolling;
            UserEventHandler.UserEnterApp += AppEv_UserEnterApp;
            UserEventHandler.UserLeaveApp += AppEv_UserLeaveApp;
            UserEventHandler.DoubleTap += AppEv_DoubleTap;
            UserEventHandler.LongTap += AppEv_LongTap;
        }

        /// <summary>
        /// Removes exactly the ten handlers added in OnAppearing. Without this, repeated appear and
        /// disappear cycles would stack duplicate subscriptions and show each popup several times.
        /// </summary>
        protected override void OnDisappearing()
        {
            // Unsubscribe from events
            UserEventHandler.UserEventChanged -= AppEv_UserEventChanged;
            UserEventHandler.UserAppTyped -= AppEv_UserAppTyped;
            UserEventHandler.UserStopTyping -= AppEv_UserStopTyping;
            UserEventHandler.ApplicationResume -= AppEv_ApplicationResume;
            UserEventHandler.UserStopScroll -= AppEv_UserStopScroll;
            UserEventHandler.UserScrolling -= AppEv_UserScrolling;
            UserEventHandler.UserEnterApp -= AppEv_UserEnterApp;
            UserEventHandler.UserLeaveApp -= AppEv_UserLeaveApp;
            UserEventHandler.DoubleTap -= AppEv_DoubleTap;
            UserEventHandler.LongTap -= AppEv_LongTap;
            // The base call runs only after every handler has been detached.
            base.OnDisappearing();
        }
    }
}
