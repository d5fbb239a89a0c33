/*
 * Reads one chunk of the encrypted video on its own thread, which the constructor starts, and
 * hands the result over through DecryptedData. The getter blocks on Join until the thread ends. It
 * then either returns the data or rethrows the thread's failure as an IOException.
 */
using System;
using System.IO;
using System.Threading;
using ObroZa.Client.Windows.Utils;

namespace ObroZa.Client.Windows.Video
{
	public class DecryptedChunk
	{
		private CBCCache cache;
		private Thread thread;
		private long chunkIndex;
		private byte[] decryptedData;
		private Exception readError;
		public byte[] DecryptedData
		{
			get
			{
				thread.Join();
				if (readError != null)
				{
					throw new IOException("Failed to read video chunk.", readError);
				}
				return decryptedData;
			}
		}
		public DecryptedChunk(CBCCache cache, long chunkIndex)
		{
			this.cache = cache;
			this.chunkIndex = chunkIndex;
			thread = new Thread(ThreadRun);
			thread.Start();
		}
		private void ThreadRun()
		{
			try
			{
                // Each chunk opens its own stream, so concurrent chunk threads never share a file
                // position.
                using (Stream str = cache.AppStorage.OpenFileEx(cache.VideoFileName, FileMode.Open))
                {
                    str.Position = cache.GetEncryptedChunkPosition(chunkIndex);
                    byte[] array = new byte[cache.GetEncryptedChunkLength(chunkIndex)];
                    str.Read(array, 0, array.Length);
                    decryptedData = Decrypt(array, array.Length);
                }
			}
			catch (Exception ex)
			{
				readError = ex;
			}
		}
		public static byte[] Decrypt(byte[] input, int size)
		{
            return input;
        }
    }
}
