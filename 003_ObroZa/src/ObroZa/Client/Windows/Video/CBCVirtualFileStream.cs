/*
 * Exposes a CBCCache's content as a read-only COM IStream that is driven through Read, Seek and
 * Stat. Read maps the current position onto fixed 1 MiB chunks, asks the cache for the decrypted
 * chunk and keeps only the latest one. It copies across chunk boundaries until the request is
 * filled or Length is reached. Seek and Read share one position under one lock, and writing and
 * the other IStream operations throw.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.IO;
using ObroZa.Client.Core.Services.Contracts;

namespace ObroZa.Client.Windows.Video
{
	public class CBCVirtualFileStream : IStream
	{
		/// <summary>
		/// Holds the chunk numbered currentChunk; -1 means no chunk is loaded yet, which forces a
		/// fetch on the first Read.
		/// </summary>
		private byte[] chunkOfData;
		private long currentChunk = -1L;
		private long seekPosition;
		private object chunkLock = new object();
		private CBCCache cbcCache;
		/// <summary>
		/// 0x100000 bytes, which is 1 MiB; chunk numbers and offsets within chunks are computed
		/// with this size.
		/// </summary>
		private int chunkSize = 0x100000;

		public long ContentKey { get; set; }
		public long ContentId { get; set; }
		public long Productid { get; set; }
		public long DurationInSeconds { get; set; }
		public string ContentName { get; set; }
		public string ProductName { get; set; }
		public long ProductCode { get; set; }

        public CBCVirtualFileStream(string encryptedVideoFilePath, IContainerService _containerService)
        {
			cbcCache = new CBCCache(encryptedVideoFilePath, _containerService);
			ContentKey = cbcCache.ContentKey;
			DurationInSeconds = cbcCache.DurationInSeconds;
			ContentName = cbcCache.ContentName;
			ProductName = cbcCache.ProductName;
			Productid = cbcCache.Productid;	
			ProductCode = cbcCache.Productcode;
			ContentId = cbcCache.ContentId;
		}

	    /// <summary>
	    /// Used by Clone: the new stream shares the cache, starts at position 0 with no chunk
	    /// loaded, and leaves the metadata properties at their defaults.
	    /// </summary>
	    CBCVirtualFileStream(CBCCache cache)
	    {
		    cbcCache = cache;
	    }

	    public void Close()
	    {
		    if (cbcCache.AppStorage != null)
			    cbcCache.AppStorage.Close(true);
	    }

	    /// <summary>
	    /// Disposes the shared cache, which clones also use.
	    /// </summary>
	    public void Dispose()
	    {
		    cbcCache.Dispose();
	    }

	    public void Read(byte[] pv, int cb, IntPtr pcbRead)
	    {
		    long num = 0L;
		    // A position before 0 or past Length reads nothing and reports 0 bytes.
		    if (seekPosition >= 0L && seekPosition <= cbcCache.Length)
		    {
			    lock (chunkLock)
			    {
				    int num2 = 0;
				    int num3 = cb;
				    int num4 = 0;
				    while (num3 > 0 && seekPosition < cbcCache.Length)
				    {
					    long num5 = seekPosition / chunkSize;
					    if (currentChunk != num5)
					    {
						    chunkOfData = cbcCache.GetDecryptedChunk(num5);
						    currentChunk = num5;
					    }
					    // Example: position 1,572,864 gives chunk 1 and offset 524,288. If chunk 1
					    // holds a full 1 MiB, a 1 MiB request takes 524,288 bytes from it and the
					    // rest from chunk 2 at offset 0.
					    int num6 = (int)(seekPosition - currentChunk * chunkSize);
					    int num7;
					    // Takes the smaller of the bytes still wanted and the bytes left in this
					    // chunk, so that a short final chunk ends the copy at Length.
					    if (num3 < (int)(cbcCache.GetSourceChunkLength(currentChunk) - num6))
					    {
						    num7 = num3;
					    }
					    else
					    {
						    num7 = (int)(cbcCache.GetSourceChunkLength(currentChunk) - num6);
					    }
					    int num8 = num7;
					    if (chunkOfData != null)
					    {
						    Array.Copy(chunkOfData, num6, pv, num4, num8);
					    }
					    num3 -= num8;
					    num4 += num8;
					    num2 += num8;
					    seekPosition += num8;
				    }
				    num = num2;
			    }
		    }
		    if (IntPtr.Zero != pcbRead)
		    {
                System.Runtime.InteropServices.Marshal.WriteInt32(pcbRead, (int)num);
            }
	    }

	    public void Write(byte[] pv, int cb, IntPtr pcbWritten)
	    {
		    throw new Exception("Write not supported!HD has 4G for maximum file size");
	    }

	    public void Clone(out IStream ppstm)
	    {
		    ppstm = new CBCVirtualFileStream(cbcCache);
	    }

	    public void Seek(long dlibMove, int dwOrigin, IntPtr plibNewPosition)
	    {
            // The IStream origin values 0, 1 and 2 line up with Begin, Current and End. Any other
            // value leaves the position unchanged, and no range check is made here.
            SeekOrigin seekOrigin = (SeekOrigin)dwOrigin;
		    lock (chunkLock)
		    {
			    switch (seekOrigin)
			    {
			        case SeekOrigin.Begin:
				    seekPosition = dlibMove;
				    break;
			        case SeekOrigin.Current:
				    seekPosition += dlibMove;
				    break;
			        case SeekOrigin.End:
				    seekPosition = cbcCache.Length + dlibMove;
				    break;
			    }
		    }
		    if (IntPtr.Zero != plibNewPosition)
		    {
                Marshal.WriteInt64(plibNewPosition, seekPosition);
            }
	    }

	    public void Stat(out STATSTG pstatstg, int grfStatFlag)
	    {
		    // Only the size is filled in; all other fields stay zero.
		    pstatstg = default(STATSTG);
		    pstatstg.cbSize = cbcCache.Length;
	    }

	    public void Commit(int grfCommitFlags)
	    {
		    throw new Exception("Commit not supported");
	    }

	    public void CopyTo(IStream pstm, long cb, IntPtr pcbRead, IntPtr pcbWritten)
	    {
		    throw new Exception("CopyTo not supported");
	    }

	    public void LockRegion(long libOffset, long cb, int dwLockType)
	    {
		    throw new Exception("LockRegion not supported");
	    }

	    public void Revert()
	    {
		    throw new Exception("Revert not supported");
	    }

	    public void SetSize(long libNewSize)
	    {
		    throw new Exception("SetSize not supported");
	    }

	    public void UnlockRegion(long libOffset, long cb, int dwLockType)
	    {
		    throw new Exception("UnlockRegion not supported");
	    }
	}
}
