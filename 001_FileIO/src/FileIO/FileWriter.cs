/*
 * Opens a file for writing, truncating or appending, and reports any failure from the open as an
 * IOException.
 */
namespace FileIO {
    using System;
    using System.IO;

    internal class FileWriter : StreamBase {
        internal FileWriter(FileOpener opener) : this(opener._Ff(), false) {
        }
        internal FileWriter(FileOpener opener, bool append) : this(opener._fh(), append) {
        }
        internal FileWriter(string path) : this(path, false) {
        }
        /// <summary>
        /// FileShare.None gives this writer exclusive access to the file while it stays open.
        /// </summary>
        internal FileWriter(string path, bool append) : this(path, append, FileShare.None) {
        }
        internal FileWriter(string path, bool append, FileShare share) {
            try {
                _PG = FileOpener._db(path, append ? FileMode.Append : FileMode.Create, FileAccess.Write, share);
            }
            catch (Exception ex) {
                // Every exception type becomes an IOException that keeps the original as its inner
                // exception.
                throw new IOException(ex.Message, ex);
            }
        }
    }

}
