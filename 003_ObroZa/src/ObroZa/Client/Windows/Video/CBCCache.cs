using System;
using System.IO;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Shared.Dtos;

namespace ObroZa.Client.Windows.Video
{
	/// <summary>
	/// The video of one content container, read chunk by chunk for CBCVirtualFileStream. The
	/// container at the given path is opened read-only through IContainerService; its file-name tag
	/// names the video inside it and its content tags give the ids and names.
	/// The video is cut into chunks of ChunkSize bytes: chunk i starts at i * ChunkSize and the last
	/// chunk holds what is left. A chunk is stored as it is read (DecryptedChunk.Decrypt returns its
	/// input), so its encrypted position and length are those of its source bytes.
	/// </summary>
	public class CBCCache : IDisposable
	{
		public const int ChunkSize = 0x100000;

		private readonly object chunkLock = new object();
		private DecryptedChunk nextChunk;
		private long nextChunkIndex = -1L;

		public ContainerStorage AppStorage { get; private set; }
		public string VideoFileName { get; private set; }
		public long Length { get; private set; }
		public long ChunkCount { get; private set; }

		public long ContentKey { get; private set; }
		public long DurationInSeconds { get; private set; }
		public string ContentName { get; private set; }
		public string ProductName { get; private set; }
		public long Productid { get; private set; }
		public long Productcode { get; private set; }
		public long ContentId { get; private set; }

		public CBCCache(string encryptedVideoFilePath, IContainerService containerService)
		{
			containerService.Open(encryptedVideoFilePath, AppConstants.SECRET_KEY, true);
			AppStorage = new ContainerStorage(containerService);

			VideoFileName = containerService.filename;
			ContentKey = containerService.contentkey;
			DurationInSeconds = containerService.durationinseconds;
			ContentName = containerService.contentname;
			ProductName = containerService.productname;
			Productid = containerService.productid;
			Productcode = containerService.productcode;
			ContentId = containerService.contentid;

			using (Stream str = AppStorage.OpenFileEx(VideoFileName, FileMode.Open))
			{
				Length = str.Length;
			}
			ChunkCount = (Length + ChunkSize - 1) / ChunkSize;
		}

		/// <summary>
		/// The bytes of chunk index. The next chunk is read ahead on its own thread, so a stream
		/// reading the file in order finds it ready. Null past the last chunk; a chunk that cannot be
		/// read throws IOException.
		/// </summary>
		public byte[] GetDecryptedChunk(long index)
		{
			if (index < 0 || index >= ChunkCount)
				return null;

			DecryptedChunk chunk;
			lock (chunkLock)
			{
				chunk = nextChunkIndex == index ? nextChunk : new DecryptedChunk(this, index);
				nextChunkIndex = index + 1 < ChunkCount ? index + 1 : -1L;
				nextChunk = nextChunkIndex >= 0 ? new DecryptedChunk(this, nextChunkIndex) : null;
			}
			return chunk.DecryptedData;
		}

		/// <summary>
		/// ChunkSize for every chunk but the last, which holds the rest of the file; 0 past the end.
		/// </summary>
		public long GetSourceChunkLength(long index)
		{
			return Math.Max(0L, Math.Min(ChunkSize, Length - index * ChunkSize));
		}

		public long GetEncryptedChunkPosition(long index)
		{
			return index * ChunkSize;
		}

		public long GetEncryptedChunkLength(long index)
		{
			return GetSourceChunkLength(index);
		}

		/// <summary>
		/// Drops the chunk read ahead and closes the container.
		/// </summary>
		public void Dispose()
		{
			lock (chunkLock)
			{
				nextChunk = null;
				nextChunkIndex = -1L;
			}
			AppStorage.Close(true);
		}

		/// <summary>
		/// The container the video is read from: each chunk opens its own read-only stream on it.
		/// </summary>
		public class ContainerStorage
		{
			private readonly IContainerService containerService;

			public ContainerStorage(IContainerService containerService)
			{
				this.containerService = containerService;
			}

			/// <summary>
			/// Only FileMode.Open is served: the container is open for reading.
			/// </summary>
			public Stream OpenFileEx(string fileName, FileMode mode)
			{
				if (mode != FileMode.Open)
					throw new NotSupportedException("The content container is open for reading only.");
				return containerService.OpenFileEx(fileName, AppConstants.SECRET_KEY);
			}

			public void Close(bool force)
			{
				containerService.Close(force);
			}
		}
	}
}
