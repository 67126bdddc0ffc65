// Stand-in for Plugin.Maui.Audio: the entry point that hands out recorders and players (no sound device here).
namespace Plugin.Maui.Audio;

public interface IAudioManager
{
    IAudioRecorder CreateRecorder();

    IAudioPlayer CreatePlayer(Stream audioStream);
}

public class AudioManager : IAudioManager
{
    public static IAudioManager Current { get; } = new AudioManager();

    public IAudioRecorder CreateRecorder() => new SilentRecorder();

    public IAudioPlayer CreatePlayer(Stream audioStream) => new SilentPlayer(audioStream);
}
