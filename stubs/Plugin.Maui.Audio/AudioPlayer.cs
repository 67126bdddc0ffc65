// Stand-in for Plugin.Maui.Audio: the player; it reads a WAV's length from its header and "plays" for that long without sound.
using System.Buffers.Binary;
using System.Diagnostics;
using System.Text;

namespace Plugin.Maui.Audio;

public interface IAudioPlayer : IDisposable
{
    bool IsPlaying { get; }

    // Seconds.
    double Duration { get; }

    double CurrentPosition { get; }

    event EventHandler PlaybackEnded;

    void Play();

    void Stop();
}

internal sealed class SilentPlayer : IAudioPlayer
{
    readonly object _gate = new();
    readonly Stopwatch _clock = new();
    Timer _timer;

    public SilentPlayer(Stream audioStream)
    {
        // Read now: callers may dispose the stream while playback runs.
        using var copy = new MemoryStream();
        audioStream.CopyTo(copy);
        Duration = ReadWavDuration(copy.ToArray());
    }

    public event EventHandler PlaybackEnded;

    public bool IsPlaying { get; private set; }

    public double Duration { get; }

    public double CurrentPosition => IsPlaying ? Math.Min(_clock.Elapsed.TotalSeconds, Duration) : 0;

    // Starts from the beginning, also when already playing.
    public void Play()
    {
        lock (_gate)
        {
            _timer?.Dispose();
            IsPlaying = true;
            _clock.Restart();
            Timer timer = null;
            timer = new Timer(_ => End(timer), null, TimeSpan.FromSeconds(Duration), Timeout.InfiniteTimeSpan);
            _timer = timer;
        }
    }

    public void Stop()
    {
        lock (_gate)
            Halt();
    }

    public void Dispose() => Stop();

    void End(Timer timer)
    {
        lock (_gate)
        {
            if (timer != _timer)
                return;
            Halt();
        }
        PlaybackEnded?.Invoke(this, EventArgs.Empty);
    }

    void Halt()
    {
        _timer?.Dispose();
        _timer = null;
        IsPlaying = false;
        _clock.Reset();
    }

    static double ReadWavDuration(byte[] wav)
    {
        if (wav.Length < 12 || Encoding.ASCII.GetString(wav, 0, 4) != "RIFF" || Encoding.ASCII.GetString(wav, 8, 4) != "WAVE")
            throw new InvalidDataException("Only WAV audio can be played.");
        int bytesPerSecond = 0;
        for (int pos = 12; pos + 8 <= wav.Length;)
        {
            string id = Encoding.ASCII.GetString(wav, pos, 4);
            int size = BinaryPrimitives.ReadInt32LittleEndian(wav.AsSpan(pos + 4));
            if (size < 0)
                break;
            if (id == "fmt " && pos + 20 <= wav.Length)
                bytesPerSecond = BinaryPrimitives.ReadInt32LittleEndian(wav.AsSpan(pos + 16));
            else if (id == "data" && bytesPerSecond > 0)
                return (double)Math.Min(size, wav.Length - pos - 8) / bytesPerSecond;
            pos += 8 + size + (size & 1);
        }
        throw new InvalidDataException("WAV data without format or samples.");
    }
}
