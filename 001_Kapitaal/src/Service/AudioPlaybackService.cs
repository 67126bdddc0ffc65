using Plugin.Maui.Audio;

namespace Kapitaal.Service
{
    /// <summary>
    /// Holds only the most recently created player: a new clip disposes the previous player, and
    /// StopAudioAsync stops the last clip started.
    /// </summary>
    public class AudioPlaybackService
    {
        private readonly IAudioManager _audioManager;
        private IAudioPlayer _audioPlayer;

        public AudioPlaybackService()
        {
            _audioManager = AudioManager.Current;
        }

        public async Task PlayAudioAsync(byte[] audioBytes)
        {
            try
            {
                _audioPlayer?.Dispose();
                _audioPlayer = null;
                var audioStream = new MemoryStream(audioBytes);
                audioStream.Position = 0; // Reset stream position
                // The MemoryStream is not disposed here, so it stays readable
                // while playback may still be running.
                _audioPlayer = _audioManager.CreatePlayer(audioStream);

                if (_audioPlayer != null)
                {
                    _audioPlayer.Play(); // Play audio
                }
            }
            catch (Exception ex)
            {
                // Playback errors are only logged; the caller's task still completes normally.
                Console.WriteLine($"Audio playback failed: {ex.Message}");
            }
        }

        public async Task StopAudioAsync()
        {
            _audioPlayer?.Stop();
        }
    }
}
