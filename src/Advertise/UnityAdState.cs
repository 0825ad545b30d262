/*
 * Lists three ad end states, FINISHED, SKIPPED and FAILED, numbered 0 to 2.
 */
namespace Advertise
{
    public enum UnityAdState
    {
        FINISHED,
        SKIPPED,
        FAILED
    }
}
