/*
 * Internal callback shape that receives a FileInfo plus an untyped extra argument.
 */
using System.IO;

namespace SolreVex
{
    internal delegate void FileObserverNotification(FileInfo file, object addInfo);
}
