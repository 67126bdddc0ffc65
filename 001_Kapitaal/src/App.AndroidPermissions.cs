using CommunityToolkit.Maui.Alerts;
using Kapitaal.Protos;
using Kapitaal.Services.Management;
using System.Diagnostics;
using static Microsoft.Maui.ApplicationModel.Permissions;

namespace Kapitaal;

public partial class App : Application
{
	public App()
	{
		InitializeComponent();

		MainPage = new Views.MainPage();

		// This is not awaited, so the constructor returns and the main page shows while the
		// prompts run.
		RequestPermissions();

	}

	async void RequestPermissions()
	{
		if (DeviceInfo.Current.Platform == DevicePlatform.Android)
		{
			try
			{
				// Each request is awaited before the next starts, so only one permission dialog
				// shows at a time.
				await RequestAsync<Permissions.AppendExternalStorage>();
				await RequestAsync<Permissions.ReadExternalStorage>();
				await RequestAsync<Permissions.WriteExternalStorage>();
				await RequestAsync<Permissions.StorageRead>();
				await RequestAsync<Permissions.StorageWrite>();
				await RequestAsync<Permissions.MediaLibrary>();
			}
			catch (Exception ex)
			{
				await Toast.Make("Permissions.Android : " + ex.Message).Show();
				if (Debugger.IsAttached)
					Debugger.Break();
			}
		}

		async Task RequestAsync<T>() where T : BasePermission, new()
		{
			// If CheckStatusAsync throws, status stays Denied, so on iOS the Denied branch returns
			// without showing any prompt.
			PermissionStatus status = PermissionStatus.Denied;

			try
			{
				status = await new T().CheckStatusAsync();
			}
			catch
			{
			}

			try
			{
				if (status is PermissionStatus.Granted)
					return;
				else if (status is PermissionStatus.Denied && DeviceInfo.Current.Platform == DevicePlatform.iOS)
				{
					// On iOS once a permission has been denied it may not be requested again from the application
					status = await new T().CheckStatusAsync();
					return;
				}

				// A refusal here leads to one more request below. Errors are swallowed, so the
				// outer catch never sees them.
				status = await new T().RequestAsync();
				if (status is PermissionStatus.Granted)
					return;

				status = await new T().RequestAsync();
				if (status is PermissionStatus.Granted)
					return;
			}
			catch
			{
			}
		}
	}
}
