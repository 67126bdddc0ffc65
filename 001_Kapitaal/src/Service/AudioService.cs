/*
 * Records microphone input to a WAV file in the app cache and returns that file as bytes. Callers
 * check permission, call StartRecordingAsync, then call StopRecordingAsync, which reads the file
 * that the start created.
 */
using Microsoft.Maui.ApplicationModel;
using Plugin.Maui.Audio;

namespace Kapitaal.Service
{
    public class AudioService
    {
        private readonly IAudioManager _manager;
        private readonly IAudioRecorder _recorder;
        private string _audioFilePath;

        public AudioService()
        {
            _manager = AudioManager.Current;
            _recorder = _manager.CreateRecorder();
        }

        public async Task<bool> CheckAndRequestMicrophonePermission()
        {
            var status = await Permissions.CheckStatusAsync<Permissions.Microphone>();

            if (status != PermissionStatus.Granted)
            {
                // Prompts the user only when the check did not already report Granted.
                status = await Permissions.RequestAsync<Permissions.Microphone>();
            }

            return status == PermissionStatus.Granted;
        }

        public async Task StartRecordingAsync()
        {
            // A second start while already recording is ignored, so the first file path is kept.
            if (!_recorder.IsRecording)
            {
                _audioFilePath = Path.Combine(FileSystem.CacheDirectory, $"audio_{DateTime.Now.Ticks}.wav");
                await _recorder.StartAsync(_audioFilePath);
            }
        }

        public async Task<byte[]> StopRecordingAsync()
        {
            if (_recorder.IsRecording)
            {
                await _recorder.StopAsync();

                if (File.Exists(_audioFilePath))
                {
                    return await File.ReadAllBytesAsync(_audioFilePath);
                }
            }
            // Null when nothing was recording or the recorded file is absent.
            return null;
        }
    }
}
