/*
 * Tracks one chunked transfer of a byte buffer. The data is padded to a multiple of four bytes,
 * and a running position moves forward or back by the chunk size. DataAvailable shrinks the chunk
 * size to whatever remains, so the last chunk ends at the end of the payload.
 */
using System;

namespace Telveren
{
   internal class FileTaskData
   {
      private bool _isUpload;
      private bool _isForced;
      private ushort _id;
      private byte[] _data;
      private int _actualCount;
      private int _chunkSize;
      private uint _crc32;

      internal FileTaskData(ushort id, byte[] data, int chunkSize, bool isUpload, bool isForced)
      {
         _id = id;
         _data = createPayload(data);
         _isUpload = isUpload;
         _isForced = isForced;
         // Starts at -1, so DataAvailable reports data before the first IncrementCount call.
         _actualCount = -1;
         _chunkSize = chunkSize;
      }
      private byte[] createPayload(byte[] data)
      {
         // Rounds up to whole 4-byte words and fills the gap with 0xff: 10 bytes give 3 words, so
         // the result is a 12-byte buffer whose last 2 bytes are 0xff.
         int payloadSize = data.Length / 4;
         if(0 < data.Length % 4)
         {
            payloadSize++;
         }
         byte[] tmp = new byte[payloadSize * 4];
         Array.Copy(data, tmp, data.Length);
         for(int i = data.Length; i < tmp.Length; i++)
         {
            tmp[i] = 0xff;
         }
         return tmp;
      }

      internal void IncrementCount()
      {
         _actualCount += _chunkSize;
      }

      internal void DecrementCount()
      {
         _actualCount -= _chunkSize;
      }

      internal bool DataAvailable()
      {
         // With a 12-byte payload, a chunk of 8 and a count of 8, only 4 bytes remain, so the
         // chunk size becomes 4 and stays 4 for later increments and decrements.
         if(_chunkSize > _data.Length - _actualCount)
         {
            _chunkSize = _data.Length - _actualCount;
         }
         return _actualCount < _data.Length;
      }

      internal ushort Id { get { return _id; } }
      internal byte[] Data { get { return _data; } }
      internal bool IsUpload { get { return _isUpload; } }
      internal bool IsForced { get { return _isForced; } }
      internal int Count { get { return _actualCount; } set { _actualCount = value; } }
      internal int ChunkSize { get { return _chunkSize; } set { _chunkSize = value; } }
      internal uint Crc32 { get { return _crc32; } set { _crc32 = value; } }

   }
}
