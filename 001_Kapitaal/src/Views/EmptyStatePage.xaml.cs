/*
 * Shows a fixed disclaimer in two text elements and offers two ways to leave the page. The close
 * button pops the page off its navigation stack, while the image button goes back through Shell
 * routing with the relative route "..".
 */
using MediatR;
using Microsoft.Maui.Controls;
using System.IO.Compression;
using Kapitaal.Services;
using Kapitaal.Models;
using System;
using Kapitaal.ViewModels;
using CommunityToolkit.Maui.Views;
using Kapitaal.Controls;
using CommunityToolkit.Mvvm.Messaging;
using CommunityToolkit.Maui.Storage;

namespace Kapitaal.Views;

public partial class EmptyStatePage : ContentPageBase
{
    public EmptyStatePage()
	{
        // Must run before Title_txt and Body_txt are used, because it creates the named elements
        // from the XAML.
        InitializeComponent();

        Title_txt.Text = "Belangrijke Disclaimer";
        // The body text uses \r\n pairs for its line and paragraph breaks.
        Body_txt.Text = "Alle gegevens en cijfers op deze pagina zijn schattingen die bedoeld zijn om u te ondersteunen bij het nemen van weloverwogen beslissingen over investeringen in uw onderneming.\r\n Ze geven u een indicatie van uw jaarwinst, belastingbedragen en andere relevante financiële aspecten.\r\n\r\nAlle gegevens op deze pagina hebben uitsluitend betrekking op het bij ons geregistreerde bedrijf.\r\nZe zijn niet van toepassing op uw persoonlijke inkomen als “werknemer”, een ander bedrijf, of het inkomen van uw partner of kinderen.\r\nWij zijn niet verantwoordelijk voor de resultaten van uw onderneming of voor de keuzes die u maakt met betrekking tot investeringen of toegenomen uitgaven.\r\nDeze pagina dient uitsluitend als hulpmiddel, en de weergegeven gegevens zijn niet 100% nauwkeurig.\r\n\r\nDit komt door factoren buiten onze controle, zoals wijzigingen in wet- en regelgeving.\r\nHet verwachte belastingbedrag is een schatting, berekend op basis van de regels van de Belastingdienst en de door hen vastgestelde jaarlijkse winstpercentages.\r\nWij houden geen rekening met belastingaftrek.\r\nHet werkelijke bedrag dat u betaalt, kan daarom afwijken van de bedragen in dit rapport.\r\n\r\nWij streven ernaar om deze rapportages zo duidelijk mogelijk voor u te maken.";
    }

    /// <summary>
    /// Event handlers are async void, so an exception from the awaited navigation is not returned
    /// to the caller.
    /// </summary>
    async void OnCloseButtonClicked(object sender, EventArgs args)
    {
        await Navigation.PopAsync();
    }

    private async void ImageButton_Clicked(object sender, EventArgs e)
    {
        // Relies on Shell.Current, so this path needs the page to be shown inside a Shell.
        await Shell.Current.GoToAsync("..");
    }
}
