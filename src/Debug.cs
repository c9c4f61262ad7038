using UnityEngine;

/// <summary>
/// The game's log. A message marked to be always written is written even in a release build; the
/// others only where the build is a debug build.
/// </summary>
public static class Debug
{
    public static void Log(object _message, bool _always, Object _context)
    {
        if (_always || UnityEngine.Debug.isDebugBuild)
        {
            UnityEngine.Debug.Log(_message, _context);
        }
    }

    public static void LogError(object _message, bool _always)
    {
        if (_always || UnityEngine.Debug.isDebugBuild)
        {
            UnityEngine.Debug.LogError(_message);
        }
    }
}
