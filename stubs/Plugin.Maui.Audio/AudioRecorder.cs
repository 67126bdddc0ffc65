// Stand-in for Plugin.Maui.Audio: the recorder; it records silence, written on stop as a WAV file as long as the recording ran.
using System.Diagnostics;

namespace Plugin.Maui.Audio;

public interface IAudioRecorder
{
    bool IsRecording { get; }

    Task StartAsync(string filePath);

    Task<IAudioSource> StopAsync();
}

public interface IAudioSource
{
    Stream GetAudioStream();
}

internal sealed class FileAudioSource(string filePath) : IAudioSource
{
    public string FilePath { get; } = filePath;

    public Stream GetAudioStream() => File.OpenRead(FilePath);
}

internal sealed class SilentRecorder : IAudioRecorder
{
    const int SampleRate = 8000; // mono, 16-bit PCM

    readonly Stopwatch _clock = new();
    string _filePath;

    public bool IsRecording => _clock.IsRunning;

    public Task StartAsync(string filePath)
    {
        if (IsRecording)
            throw new InvalidOperationException("Already recording.");
        _filePath = filePath;
        _clock.Restart();
        return Task.CompletedTask;
    }

    public async Task<IAudioSource> StopAsync()
    {
        if (!IsRecording)
            throw new InvalidOperationException("Not recording.");
        _clock.Stop();
        int dataSize = (int)(_clock.Elapsed.TotalSeconds * SampleRate) * 2;
        await using (var writer = new BinaryWriter(File.Create(_filePath)))
        {
            writer.Write("RIFF"u8);
            writer.Write(36 + dataSize);
            writer.Write("WAVEfmt "u8);
            writer.Write(16);              // fmt chunk size
            writer.Write((short)1);        // PCM
            writer.Write((short)1);        // channels
            writer.Write(SampleRate);
            writer.Write(SampleRate * 2);  // bytes per second
            writer.Write((short)2);        // bytes per frame
            writer.Write((short)16);       // bits per sample
            writer.Write("data"u8);
            writer.Write(dataSize);
            writer.Write(new byte[dataSize]);
        }
        return new FileAudioSource(_filePath);
    }
}
