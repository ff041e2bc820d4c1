/*
 * Outcome reported after showing a Unity ad: failed, skipped or finished.
 */
namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed = 0,
        Skipped = 1,
        Finished = 2,
    }
}
