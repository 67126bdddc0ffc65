#if ANDROID
using AndroidX.Core.Location;
#endif
using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Maui.Storage;
using Font = Microsoft.Maui.Font;
using Kapitaal.Models;
using Kapitaal.ViewModels;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Graphics.Platform;
using Microsoft.Maui.Media;
using Microsoft.Maui.Networking;
using Microsoft.Maui.Storage;

namespace Kapitaal.Service
{
    public static class MediaService
    {
        internal const int OpenGallery = 100;
        internal const int SaveFile = 101;
        private static ILocalizer _localizer = ServiceHelper.GetService<ILocalizer>();


        private static IImageResizer _imageResizer = ServiceHelper.GetService<IImageResizer>();

        public static async Task<MediaFileResult> PickOrTakePhotoAsync(string title, MediaPickerOptions options = null)
        {
#if IOS
            return await PickPhotoAsync(options);

#else
            if (MediaPicker.Default.IsCaptureSupported)
            {

                string camera = BaseViewModel.Localizer.Localize("MediaServiceTakePhotoText");
                string choose = BaseViewModel.Localizer.Localize("MediaServiceChoosePhotoText");
                string cancel = BaseViewModel.Localizer.Localize("MediaServiceCancelText");

                string action = await BaseViewModel.DialogService.ActionSheetAsync(title ?? BaseViewModel.Localizer.Localize("MediaServicePickImageText"), cancel, null, camera, choose);
                if ((action == cancel) || action == null)
                {
                    return null;//no action.
                }
                MediaFileResult result = null;
                if (action == camera)
                {
                    result = await TakePhotoAsync();
                }
                else
                {
                    if (Equals(options, null))
                    {
                        options = new MediaPickerOptions
                        {
                            Title = _localizer.Localize("MediaServicePickImageText")
                        };
                    }
                    result = await PickPhotoAsync(options);
                }
                return result;
            }
            // Without a camera the gallery is the only choice.
            return await PickPhotoAsync(options);
#endif
        }

        public static async Task<MediaFileResult> TakePhotoAsync()
        {
#if WINDOWS
            return null;
#else
            if (MediaPicker.Default.IsCaptureSupported)
            {
                if (!await IsCameraPermissionGranted())
                {
                    return null;
                }
                try
                {
                    FileResult file = await MediaPicker.Default.CapturePhotoAsync();
                    if (file != null)
                    {
                        using (Stream sourceStream = await file.OpenReadAsync())
                        {
                            byte[] bytes = await ConvertStreamToByteArrayAsync(sourceStream);
                            if (bytes.Length > _imageResizer.maxsize())
                            {
                                var info = _imageResizer.GetSizeInfo(bytes);
                                bytes = _imageResizer.ResizeImage(bytes, info.Item2, info.Item3, info.Item1);
                            }
                            var imageresult = new MediaFileResult()
                            {
                                FileName = file.FileName,
                                LocalFilePath = null,
                                Bytes = bytes
                            };
                            return imageresult;
                        }
                    }
                }
                catch (FeatureNotEnabledException fneEx)
                {
                    var error_message = _localizer.Localize("StringError");
                    await Application.Current.MainPage.DisplayAlert(error_message, _localizer.Localize("MediaManagerNoCameraFoundText"), _localizer.Localize("AlertOkButtonText"));
                }
                catch (FeatureNotSupportedException fnsEx)
                {
                    var error_message = _localizer.Localize("StringError");
                    await Application.Current.MainPage.DisplayAlert(error_message, _localizer.Localize("MediaManagerNoCameraFoundText"), _localizer.Localize("AlertOkButtonText"));
                }
                catch (Exception exception)
                {
                    var error_message = _localizer.Localize("StringError");
                    await Application.Current.MainPage.DisplayAlert(error_message, exception.Message, _localizer.Localize("AlertOkButtonText"));
                }
                return null;
            }
            else
            {
                var error_message = _localizer.Localize("StringError");

                await Application.Current.MainPage.DisplayAlert(error_message, _localizer.Localize("MediaManagerCameraNotAvailableText"), _localizer.Localize("AlertOkButtonText"));
                return null;
            }
#endif
        }

        /// <summary>
        /// convert To ByteArray From Stream
        /// </summary>
        /// <param name="sourceStream"></param>
        /// <returns></returns>
        public async static Task<byte[]> ConvertStreamToByteArrayAsync(Stream sourceStream)
        {
            using (var memoryStream = new MemoryStream())
            {
                await sourceStream.CopyToAsync(memoryStream);
                return memoryStream.ToArray();
            }

        }

        /// <summary>
        /// Pick Photo 
        /// </summary>
        /// <param name="options"></param>
        /// <returns></returns>
        public static async Task<MediaFileResult> PickPhotoAsync(MediaPickerOptions options = null)
        {
            var status = await CheckAndRequestPhotosPermission();
            if (status == PermissionStatus.Denied)
                return null;

            if (Equals(options, null))
            {
                options = new MediaPickerOptions
                {
                    Title = _localizer.Localize("MediaServicePickImageText")
                };
            }
            FileResult file = await MediaPicker.Default.PickPhotoAsync(options);
            if (file != null)
            {
                byte[] bytes = System.IO.File.ReadAllBytes(file.FullPath);
                if (bytes != null)
                {
                    if (bytes.Length > _imageResizer.maxsize())
                    {
                        var info = _imageResizer.GetSizeInfo(bytes);
                        bytes = _imageResizer.ResizeImage(bytes, info.Item2, info.Item3, info.Item1);
                    }
                }
                var imageresult = new MediaFileResult()
                {
                    FileName = file.FileName,
                    LocalFilePath = file.FullPath,
                    Bytes = bytes
                };
                return imageresult;

            }
            return null;
        }

        public static async Task<MediaFileResult> PickFileAsync(PickOptions options = null)
        {
            try
            {
#if ANDROID
                if (!await PlatformGetExternalStoragePermissions(_localizer.Localize("MediaServiceRequiredStoragePermissionText"), OpenGallery))
                {
                    var error_message = _localizer.Localize("StringError");
                    await Application.Current.MainPage.DisplayAlert(error_message, "Read storage permission is required", _localizer.Localize("AlertOkButtonText"));
                    return null;
                }
#else
                if (!IsFilesPermissionGranted())
                {
                    return null;
                }
#endif
                if (Equals(options, null))
                {
                    options = new PickOptions
                    {
                        PickerTitle = _localizer.Localize("MediaManagerPickAFileText"),
                        FileTypes = new FilePickerFileType(new Dictionary<DevicePlatform, IEnumerable<string>> {
                                            {
                                                DevicePlatform.Android, new[]
                                                {
                                                    "application/pdf",
                                                    "image/png",
                                                    "image/jpg",
                                                    "image/jpeg",
                                                    "application/msword",
                                                    "application/vnd.openxmlformats-officedocument.wordprocessingml.document"
                                                }
                                            },
                                            {
                                                DevicePlatform.iOS, new[]
                                                {
                                                    "public.content",
                                                    "com.adobe.pdf",
                                                    "public.jpeg" ,
                                                    "public.png"
                                                }
                                            },
                                        })
                    };
                }

                var file = await FilePicker.Default.PickAsync(options);
                if (file != null)
                {
                    string localFilePath = Path.Combine(FileSystem.CacheDirectory, file.FileName);
                    using (Stream sourceStream = await file.OpenReadAsync())
                    {

                        using (FileStream localFileStream = System.IO.File.Create(localFilePath))
                        {
                            await sourceStream.CopyToAsync(localFileStream);
                            return new MediaFileResult
                            {
                                FileName = file.FileName,
                                LocalFilePath = localFilePath,
                                Bytes = File.ReadAllBytes(file.FullPath)
                            };
                        }
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }

        }

        public static async Task SaveFileAsync(MemoryStream memoryStream, string fileName)
        {
            try
            {
#if ANDROID
                var cancellationTokenSource = new CancellationTokenSource();
                var cancellationToken = cancellationTokenSource.Token;
                if (!await PlatformGetExternalStoragePermissions(_localizer.Localize("MediaManagerStoragePermissionsText"), SaveFile))

                {
                    await Application.Current.MainPage.DisplayAlert(_localizer.Localize("MediaManagerPermissionRequiredText"),
                    _localizer.Localize("MediaManagerStoragePermissionText"), _localizer.Localize("AlertOkButtonText"));
                }

                var fileSaver = ServiceHelper.GetService<IFileSaver>();
                FileSaverResult result = await fileSaver.SaveAsync(fileName, memoryStream, cancellationToken);
                if (result.IsSuccessful)
                {
                    await Toast.Make(_localizer.Localize("FileSaveAlertSuccessMessage"), ToastDuration.Long).Show(cancellationToken);
                }
#endif
            }
            catch (Exception ex)
            {
                await Application.Current.MainPage.DisplayAlert(_localizer.Localize("StringError"), ex.Message, _localizer.Localize("AlertOkButtonText"));
            }
        }

        private static async Task<bool> IsCameraPermissionGranted()
        {
            var cameraStatus = await Permissions.CheckStatusAsync<Permissions.Camera>();
            if (cameraStatus == PermissionStatus.Granted)
            {
                return true;
            }
            cameraStatus = await Permissions.RequestAsync<Permissions.Camera>();
            if (cameraStatus == PermissionStatus.Granted)
            {
                return true;
            }
            return false;
        }
        private static async Task<bool> IsGalleryPermissionGranted()
        {
            var photoStatus = await Permissions.CheckStatusAsync<Permissions.Photos>();
            if (photoStatus == PermissionStatus.Granted)
            {
                return true;
            }
            if (await Application.Current.MainPage.DisplayAlert("Photos Permission", "We need access  toto your photo library to select and upload photos. Please grant this permission to continue..", "OK",
                "Cancel"))
            {
                photoStatus = await Permissions.RequestAsync<Permissions.Photos>();
                if (photoStatus == PermissionStatus.Granted)
                {
                    return true;
                }
            }
            else
            { return false; }
            return false;
        }
        public static async Task<PermissionStatus> CheckAndRequestPhotosPermission()
        {
            PermissionStatus status = await Permissions.CheckStatusAsync<Permissions.Photos>();

            if (status == PermissionStatus.Granted || status == PermissionStatus.Limited)
                return status;

            if (status == PermissionStatus.Denied && DeviceInfo.Platform == DevicePlatform.iOS)
            {
                // Prompt the user to turn on in settings
                // On iOS once a permission has been denied it may not be requested again from the application

                if (await Application.Current.MainPage.DisplayAlert(_localizer.Localize("MediaManagerPhotosPermissionText"), _localizer.Localize("MediaManagerPleaseTurnOnText"),
                     _localizer.Localize("AlertYesButtonText"), _localizer.Localize("AlertNoButtonText")))
                {
                    AppInfo.ShowSettingsUI();
                }
                return status;
            }

            status = await Permissions.RequestAsync<Permissions.Photos>();

            return status;
        }

        private static bool IsFilesPermissionGranted()
        {
            bool filesStatus = false;
            Application.Current.Dispatcher.Dispatch(async () =>
            {
                if (OperatingSystem.IsAndroidVersionAtLeast(33)) // Android 13
                {
                    var mediaStatus = await Permissions.CheckStatusAsync<Permissions.Media>();
                    if (mediaStatus == PermissionStatus.Granted)
                    {
                        filesStatus = true;
                    }
                    mediaStatus = await Permissions.RequestAsync<Permissions.Media>();
                    if (mediaStatus == PermissionStatus.Granted)
                    {
                        filesStatus = true;
                    }

                    if (!Permissions.ShouldShowRationale<Permissions.Media>())
                    {
                        await Application.Current.MainPage.DisplayAlert(_localizer.Localize("MediaManagerMediaPermissionText"),
                        _localizer.Localize("MediaManagerMediaPermissionText"), _localizer.Localize("AlertOkButtonText"));
                        filesStatus = false;
                    }
                    filesStatus = false;
                }
                else
                {
                    var storageStatus = await Permissions.CheckStatusAsync<Permissions.StorageRead>();
                    if (storageStatus == PermissionStatus.Granted)
                    {
                        filesStatus = true;
                    }
                    storageStatus = await Permissions.RequestAsync<Permissions.StorageRead>();
                    if (storageStatus == PermissionStatus.Granted)
                    {
                        filesStatus = true;
                    }

                    if (!Permissions.ShouldShowRationale<Permissions.StorageRead>())
                    {
                        await Application.Current.MainPage.DisplayAlert(_localizer.Localize("MediaManagerStoragePermissionText"),
                                               _localizer.Localize("MediaManagerStoragePermissionText"), _localizer.Localize("AlertOkButtonText"));
                        filesStatus = false;
                    }
                    filesStatus = false;
                }
            });
            return filesStatus; //it'll return false everytime.
        }

#if ANDROID
        private static async Task<bool> PlatformGetExternalStoragePermissions(string requestMessage, int permissionType = OpenGallery)
        {
            try
            {
                Android.Content.PM.Permission checkSelfPermission = Android.Content.PM.Permission.Denied;
                if ((int)Android.OS.Build.VERSION.SdkInt >= 33) //android 13
                {
                    switch (permissionType)
                    {
                        case OpenGallery:
                            checkSelfPermission = AndroidX.Core.Content.ContextCompat.CheckSelfPermission(Android.App.Application.Context, Android.Manifest.Permission.ReadMediaImages);
                            break;
                        case SaveFile:
                            checkSelfPermission = AndroidX.Core.Content.ContextCompat.CheckSelfPermission(Android.App.Application.Context, Android.Manifest.Permission.WriteExternalStorage);
                            break;
                    }
                }
                else
                {
                    switch (permissionType)
                    {
                        case OpenGallery:
                            checkSelfPermission = AndroidX.Core.Content.ContextCompat.CheckSelfPermission(Android.App.Application.Context, Android.Manifest.Permission.ReadExternalStorage);
                            break;
                        case SaveFile:
                            checkSelfPermission = AndroidX.Core.Content.ContextCompat.CheckSelfPermission(Android.App.Application.Context, Android.Manifest.Permission.WriteExternalStorage);
                            break;
                    }
                }

                if (checkSelfPermission != Android.Content.PM.Permission.Granted)
                {
                    if ((int)Android.OS.Build.VERSION.SdkInt >= 33) //android 13
                    {
                        switch (permissionType)
                        {
                            case OpenGallery:
                                if (AndroidX.Core.App.ActivityCompat.ShouldShowRequestPermissionRationale(Platform.CurrentActivity, Android.Manifest.Permission.ReadMediaImages))
                                {
                                    await Application.Current.MainPage.DisplayAlert(_localizer.Localize("MediaManagerPermissionRequiredText"), requestMessage,
                                        _localizer.Localize("AlertOkButtonText"));
                                }
                                AndroidX.Core.App.ActivityCompat.RequestPermissions(Platform.CurrentActivity, new[] { Android.Manifest.Permission.ReadMediaImages }, 0);
                                break;
                            case SaveFile:
                                if (AndroidX.Core.App.ActivityCompat.ShouldShowRequestPermissionRationale(Platform.CurrentActivity, Android.Manifest.Permission.WriteExternalStorage))
                                {
                                    await Application.Current.MainPage.DisplayAlert(_localizer.Localize("MediaManagerPermissionRequiredText"), requestMessage,
                                        _localizer.Localize("AlertOkButtonText"));
                                }
                                AndroidX.Core.App.ActivityCompat.RequestPermissions(Platform.CurrentActivity, new[] { Android.Manifest.Permission.WriteExternalStorage }, 0);
                                break;
                        }
                    }
                    else
                    {
                        switch (permissionType)
                        {
                            case OpenGallery:
                                if (AndroidX.Core.App.ActivityCompat.ShouldShowRequestPermissionRationale(Platform.CurrentActivity, Android.Manifest.Permission.ReadExternalStorage))
                                {
                                    await Application.Current.MainPage.DisplayAlert(_localizer.Localize("MediaManagerPermissionRequiredText"), requestMessage,
                                        _localizer.Localize("AlertOkButtonText"));
                                }
                                AndroidX.Core.App.ActivityCompat.RequestPermissions(Platform.CurrentActivity, new[] { Android.Manifest.Permission.ReadExternalStorage }, 0);
                                break;
                            case SaveFile:
                                if (AndroidX.Core.App.ActivityCompat.ShouldShowRequestPermissionRationale(Platform.CurrentActivity, Android.Manifest.Permission.WriteExternalStorage))
                                {
                                    await Application.Current.MainPage.DisplayAlert(_localizer.Localize("MediaManagerPermissionRequiredText"), requestMessage,
                                        _localizer.Localize("AlertOkButtonText"));
                                }
                                AndroidX.Core.App.ActivityCompat.RequestPermissions(Platform.CurrentActivity, new[] { Android.Manifest.Permission.WriteExternalStorage }, 0);
                                break;
                        }
                    }

                    if ((int)Android.OS.Build.VERSION.SdkInt >= 33) //android 13
                    {
                        switch (permissionType)
                        {
                            case OpenGallery:
                                checkSelfPermission = AndroidX.Core.Content.ContextCompat.CheckSelfPermission(Android.App.Application.Context, Android.Manifest.Permission.ReadMediaImages);
                                break;
                            case SaveFile:
                                checkSelfPermission = AndroidX.Core.Content.ContextCompat.CheckSelfPermission(Android.App.Application.Context, Android.Manifest.Permission.WriteExternalStorage);
                                break;
                        }
                    }
                    else
                    {
                        switch (permissionType)
                        {
                            case OpenGallery:
                                checkSelfPermission = AndroidX.Core.Content.ContextCompat.CheckSelfPermission(Android.App.Application.Context, Android.Manifest.Permission.ReadExternalStorage);
                                break;
                            case SaveFile:
                                checkSelfPermission = AndroidX.Core.Content.ContextCompat.CheckSelfPermission(Android.App.Application.Context, Android.Manifest.Permission.WriteExternalStorage);
                                break;
                        }
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                await Application.Current.MainPage.DisplayAlert(_localizer.Localize("Common.ExceptionText"), e.ToString(),
                                        _localizer.Localize("AlertOkButtonText"));
            }
            return false; //if it's gotten here then well...
        }
#endif
    }

    public class MediaFileResult
    {
        public string ContentType { get; set; }
        public string FileName { get; set; }
        public string LocalFilePath { get; set; }
        public byte[] Bytes { get; set; }
    }
}
