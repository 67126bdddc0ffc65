/*
 * Backs an action sheet that offers media sources (gallery, camera, file and an optional recording
 * entry), two main-menu buttons and two relation buttons. Each list is an ObservableCollection of
 * ActionsItems built in the constructor. Each tap arrives through one of three commands that
 * switch on the item's ActionId. The media paths close the top modal page and then pass their
 * result to whichever of the public callbacks MediaAction, ChatMediaAction or ChatRecordAction the
 * host has set, so a host must assign these before the user taps. Main-menu taps navigate by Shell
 * route instead.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using Kapitaal.Models;
using Kapitaal.Service;

namespace Kapitaal.ViewModels.Startup;

public partial class ActionsPageViewModel : BaseViewModel
{
    public ActionsItems Actions;
    /// <summary>
    /// ShowActionButtons reads this to decide whether to add the recording entry, so it only has an
    /// effect if it is set before that method runs.
    /// </summary>
    [ObservableProperty] private bool showRecordingButton;
    public ICommand ActionItemCommand { get; set; }
    public ICommand ActionMainMenuCommand { get; set; }
    public ICommand RelationActionCommand { get; set; }
    public ObservableCollection<ActionsItems> Items { get; set; } = new ();
    //Action sheet buttons
    public ObservableCollection<ActionsItems> MainMenuItems { get; set; } = new ();
    public ObservableCollection<ActionsItems> RelationsItems { get; set; } = new ();

    public ActionsPageViewModel()
    {
        // This runs while ShowRecordingButton still holds its default false, so the constructor
        // leaves Items with three entries: gallery, camera and file.
        ShowActionButtons();
        // ActionId values repeat across lists (main menu 1–2, relations 1–2, media 1–4). Each
        // command reads only the ids of its own list, so ids need to be unique only within one
        // collection.
        ActionsItems mainMenu1 = new ActionsItems
            { ActionId = 1, ActionLabel = Localizer.Localize("ActionsPageUploadYourExpenseText"), Actioncolor = Color.FromHex("#bf9b30"), Actionmargin = new Thickness(50, 0, 0, 0), ActionIconeSize = 24, ActionLabelSize = 17, Actionradius = 27, Actionheight = 54, Actionwidth = 54,
                ActionIcon = "\ue92f"
            };

        ActionsItems mainMenu2 = new ActionsItems
            { ActionId = 2, ActionLabel = Localizer.Localize("ActionsPageUploadYourRevenueText"),  Actioncolor = Color.FromHex("#1d243a"),  Actionmargin = new Thickness(60, 0, 0, 0), ActionIconeSize = 18, ActionLabelSize = 14,Actionradius = 22, Actionheight = 44, Actionwidth = 44,
                ActionIcon = "\ue92f"
            };

        ActionsItems relation1 = new ActionsItems
            { ActionId = 1, ActionLabel = Localizer.Localize("ActionsPageCompanyText"), ActionIcon = "\ue97f" };

        ActionsItems relation2 = new ActionsItems
            { ActionId = 2, ActionLabel = Localizer.Localize("ActionsPagePersonalText"), ActionIcon = "\uea22" };

        MainMenuItems = new ObservableCollection<ActionsItems>()
        {
            mainMenu1,
            mainMenu2
        };

        RelationsItems = new ObservableCollection<ActionsItems>()
        {
            relation1,
            relation2
        };


        ActionItemCommand = new Command<ActionsItems>(ActionItemAction);
        ActionMainMenuCommand = new Command<ActionsItems>(ActionMainMenuAction);
        RelationActionCommand = new Command<ActionsItems>(RelationCommandAction);
    }

    /// <summary>
    /// Each call replaces Items with a new collection in the order gallery, camera, file and, when
    /// ShowRecordingButton is true, recording. This order matches ActionIds 1 to 4, which
    /// ActionItemAction dispatches on.
    /// </summary>
    public void ShowActionButtons()
    {
        ActionsItems Gallery = new ActionsItems()
            { ActionId = 1, ActionLabel = Localizer.Localize("ActionsPageGalleryText"), ActionIcon = "\ue981" };
        ActionsItems Camera = new ActionsItems()
            { ActionId = 2, ActionLabel = Localizer.Localize("ActionsPageCameraText"), ActionIcon = "\ue92f" };
        ActionsItems Folder = new ActionsItems()
            { ActionId = 3, ActionLabel = Localizer.Localize("ActionsPageFileText"), ActionIcon = "\ue96a" };
        ActionsItems recording = new ActionsItems()
            { ActionId = 4, ActionLabel = Localizer.Localize("Recording"), ActionIcon = "\ue9b5" };
        
        if(ShowRecordingButton)
        {
            Items = new ObservableCollection<ActionsItems>()
            {
                Gallery,
                Camera,
                Folder,
                recording
            };
        }
        else
        {
            Items = new ObservableCollection<ActionsItems>()
            {
                Gallery,
                Camera,
                Folder
            };
        }
    }

    async void ActionItemAction(ActionsItems actions)
    {
        await BlockUserInputAndExecute(async () =>
        {
            // Ids outside 1–4 fall through the switch and do nothing.
            switch (actions.ActionId)
            {
                case 1:
                    await GalleryAction();
                    break;
                case 2:
                    await CameraAction();
                    break;
                case 3:
                    await FileAction();
                    break;
                case 4:
                    await RecordingAction();
                    break;
            }
        });
    }

    /// <summary>
    /// Arguments are the file bytes, a flag that is true only for the file picker, the local path
    /// (or the file name for camera shots), and a flag that is false only for camera shots.
    /// </summary>
    public Action<byte[], bool, string, bool> MediaAction { get; set; }
    /// <summary>
    /// Receives the whole MediaFileResult, whose Bytes are set to null right after this call
    /// returns, so a handler must read or copy them synchronously.
    /// </summary>
    public Action<MediaFileResult> ChatMediaAction { get; set; }
    /// <summary>
    /// RecordingAction invokes this with the fixed value 1.
    /// </summary>
    public Action<int> ChatRecordAction { get; set; }
    
    async void ActionMainMenuAction(ActionsItems menu)
    {
        await BlockUserInputAndExecute(async () =>
            {
                // Id 1 opens the AddExpense route and id 2 opens AddRevenue; other ids are
                // ignored.
                switch (menu.ActionId)
                {
                    case 1:
                        await Shell.Current.GoToAsync("AddExpense");
                        break;
                    case 2:
                        await Shell.Current.GoToAsync("AddRevenue");
                        break;
                }
            }
        );
    }

    void RelationCommandAction(ActionsItems actions)
    {
    }
    async Task GalleryAction()
    {
        MediaFileResult bytes = await MediaService.PickPhotoAsync();
        
       
            // A null result returns early without closing the modal page.
            if (Equals(bytes, null))
                return;

            // A result without a LocalFilePath is also dropped, again leaving the modal page open.
            if (bytes?.LocalFilePath != null)
            {
                // The modal page is closed before the callbacks run, so the handlers act on the
                // page underneath.
                await Application.Current.MainPage.Navigation.PopModalAsync();
                
                MediaAction?.Invoke(bytes.Bytes, false, bytes?.LocalFilePath,true);
                ChatMediaAction?.Invoke(bytes);
                
                // This drops the result's reference to the byte array once both callbacks have
                // returned; MediaAction still holds the array it was passed.
                bytes.Bytes = null;
               
                
            }
        
    }
    
    async Task RecordingAction()
    {
        // The modal page is closed first, and then the recording callback is signalled.
        await Application.Current.MainPage.Navigation.PopModalAsync();
        ChatRecordAction?.Invoke(1);
        

        
    }
    async Task CameraAction()
    {
        PermissionStatus permissionStatus = await Permissions.CheckStatusAsync<Permissions.Camera>();
        // Without granted permission an alert is shown first, and TakePicture runs only from the
        // alert's close callback. With permission, the photo is taken directly.
        if (permissionStatus != PermissionStatus.Granted)
        {
            await DialogService.AlertAsync( async (isClose) =>
            {
                await TakePicture();
            }, Localizer.Localize("CameraPermission"), Localizer.Localize("CameraPermissionMessage"), "", "");

        }
        else
        {
            await TakePicture();
        }
       
    }
    
    
    
    public async Task TakePicture()
    {
        MediaFileResult photo = await MediaService.TakePhotoAsync();
        // A null photo, or one without bytes, ends here and leaves the modal page open.
        if (photo == null || photo.Bytes == null)
            return;

        await Application.Current.MainPage.Navigation.PopModalAsync();
        if(photo.Bytes != null)
        MediaAction?.Invoke(photo.Bytes, false,photo.FileName, false);
        // ChatMediaAction gets the same result object, whose Bytes are cleared on the next line.
        ChatMediaAction?.Invoke(photo);
        
        photo.Bytes = null;
    }
    
    async Task FileAction()
    {
        // Only iOS and Android get a filter: any content type on iOS, and PDFs only on Android.
        var customFileType =
            new FilePickerFileType(
                new Dictionary<DevicePlatform, IEnumerable<string>>
                {
                    { DevicePlatform.iOS, new[] { "public.content" } },
                    { DevicePlatform.Android, new[] { "application/pdf" } },
                });

        var options = new PickOptions
        {
            FileTypes = customFileType,
            PickerTitle = Localizer.Localize("MediaManagerPickAFileText")
        };

        MediaFileResult bytes = await MediaService.PickFileAsync(options);

       
            // As in the gallery path, a null result or a missing LocalFilePath leaves the modal
            // page open.
            if (Equals(bytes, null))
                return;

            if (bytes?.LocalFilePath != null)
            {
                await Application.Current.MainPage.Navigation.PopModalAsync();
                
                MediaAction?.Invoke(bytes.Bytes, true, bytes?.LocalFilePath, true);
                ChatMediaAction?.Invoke(bytes);
                
                bytes.Bytes = null;
               
                
            }
        
    }

}
