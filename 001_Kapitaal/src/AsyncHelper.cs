namespace Kapitaal;

/// <summary>
/// Runs one page action at a time: a call made while another is running is dropped.
/// </summary>
public static class AsyncHelper
{
    private static bool isRunning;

    public static async Task BlockUserInputAndExecute(Func<Task> action)
    {
        if (isRunning)
            return;
        isRunning = true;
        try
        {
            await action();
        }
        finally
        {
            isRunning = false;
        }
    }
}
