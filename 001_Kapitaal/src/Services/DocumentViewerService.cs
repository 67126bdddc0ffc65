using System.Net.Mail;
using System.Net.Security;
using UXDivers.Grial;
using MediatR;
using Microsoft.Maui.Devices.Sensors;
using Newtonsoft.Json;
using Microsoft.Maui.Media;
using PropertyChangedEventArgs = System.ComponentModel.PropertyChangedEventArgs;

namespace Kapitaal.Services;




public class DocumentViewerService
{
    public event EventHandler<EventArgs>? DocumentLoadedEvent;

    public event EventHandler? DocumentMenuItemSelected;

    /// <summary>
    /// Getter-only with a null initialiser, so this stays null.
    /// </summary>
    public string? DocumentNamedResource { get; } = null;
    
    public string? DocumentDiskResource { get; }
}
