using Kapitaal.ViewModels.Startup;
using Kapitaal.Views.Startup;

namespace Kapitaal.Tests;

public class StartTests
{
    [Fact]
    public async Task StartShowsLoginWithNothingStoredAndPinCheckForReturningUser()
    {
        await using (var host = await AppHost.StartAsync())
            Assert.IsType<LoginPage>(host.CurrentPage);

        await using (var host = await AppHost.StartAsync(signedIn: true))
        {
            var pin = Assert.IsType<PinCode>(host.CurrentPage);
            Assert.Equal(AppHost.Pin, pin.viewModel.CorrectPin);
            Assert.Equal(PinVerificationState.SecondEntry, pin.viewModel.VerificationState);
        }
    }
}
