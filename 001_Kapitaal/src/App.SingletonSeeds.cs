/*
 * Hands the service provider to the Grial remoter, seeds three singleton keys with initial
 * results, then resolves the shell as the main page.
 */
using Microsoft.Extensions.DependencyInjection;
using UXDivers.Grial;

namespace Kapitaal;

public partial class App : Application
{
    public App(CustomServiceProvider serviceProvider, IRemotionProvider remotionProvider,
        ISettingsProvider settingsProvider)
    {
        UXDivers.Grial.Remoter.RunBy(serviceProvider);
        
        // Rates and exchange rates begin with an empty response and an empty list rather than null
        // items.
        remotionProvider.Trigger(SingletonKeys.Rates, new SingletonSeed<ServicesResults<RatesResponse>>(new()
        {
            Item = new RatesResponse()
        }));
        remotionProvider.Trigger(SingletonKeys.ExchangeRates, new SingletonSeed<ServicesResults<List<ExchangeRateModel>>>(new()
        {
            Item = []
        }));
        
        // This seed takes the stored settings value, which may be null.
        remotionProvider.Trigger(SingletonKeys.KvKEstimatedProfit, new SingletonSeed<ServicesResults<int?>>(new()
        {
            Item = settingsProvider.EstimatedProfit
        }));
        
        MainPage = serviceProvider.GetRequiredService<AppShell>();
    }
}
