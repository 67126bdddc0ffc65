using System.Net.Mail;
using System.Net.Security;
using Core.DateCore;
using Grial.Models.Diagnostics;
using UXDivers.Grial;
using Grial.Models.Images;
using Core.Logging;
using Converter.Json.Api.Request;
using Converter.Json.Api.Response;
using UXDivers.Extensions.Net;
using Kapitaal.Common.ViewModels;
using MediatR;
using Microsoft.Maui.Devices.Sensors;
using Newtonsoft.Json;
using Microsoft.Maui.Media;
using Email = Grial.Models.Diagnostics.Email;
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
