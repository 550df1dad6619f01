/*
 * Sync states of a mapped file, numbered zero to eight.
 */
namespace SolreVex
{
    public enum FileSyncStatus
    {
        Undefined = 0,
        FileNotInCrm = 1,
        FileNotDownloaded = 2,
        Conflict = 3,
        PendingUpdate = 4,
        Updating = 5,
        PendingPublish = 6,
        Publishing = 7,
        Published = 8
    }
}
