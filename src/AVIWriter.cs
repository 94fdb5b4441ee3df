using System;
using System.IO;
using System.Text;

namespace uTubeGrabber
{
    /// <summary>
    /// Writes the frames of an FLV video stream (Sorenson H.263 or VP6) to an AVI 1.0 file with
    /// one video stream and an idx1 index. Each chunk is the video tag data after its first byte.
    /// </summary>
    class AVIWriter : IVideoWriter
    {
        // RIFF, hdrl, avih, strl, strh and strf take the first 212 bytes, written by Finish.
        private const int HeaderSize = 212;
        // Index offsets count from the 'movi' fourcc, 8 bytes into the movi LIST.
        private const int MoviStart = HeaderSize + 8;

        private string _path;
        private int _codecId;
        private BinaryWriter _bw;
        private MemoryStream _index;
        private BinaryWriter _indexWriter;
        private UInt32 _frameCount;
        private UInt32 _maxFrameSize;
        private int _width;
        private int _height;

        public AVIWriter(string path, int codecId)
        {
            _path = path;
            _codecId = codecId;
            _bw = new BinaryWriter(new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.Read, 65536));
            _index = new MemoryStream();
            _indexWriter = new BinaryWriter(_index);

            _bw.Write(new byte[HeaderSize]);
            WriteFourCC(_bw, "LIST");
            _bw.Write((UInt32)0);
            WriteFourCC(_bw, "movi");
        }

        public void WriteChunk(byte[] chunk, uint timeStamp, int frameType)
        {
            // VP6 puts a crop byte before the frame, and VP6 with alpha also the 24-bit big-endian
            // size of the colour frame, after which the alpha frame follows and is dropped.
            int start = 0;
            int length = chunk.Length;
            if (_codecId == 4)
            {
                start = 1;
                length = chunk.Length - 1;
            }
            else if (_codecId == 5)
            {
                start = 4;
                length = chunk.Length < 4 ? 0 : (int)Math.Min(ByteOrder.Reverse(BitConverter.ToUInt32(chunk, 0)) & 0x00FFFFFF, (UInt32)(chunk.Length - 4));
            }
            if (length < 0)
            {
                length = 0;
            }

            if (_width == 0)
            {
                ReadFrameSize(chunk, start, length);
            }

            long offset = _bw.BaseStream.Position - MoviStart;
            WriteFourCC(_bw, "00dc");
            _bw.Write((UInt32)length);
            _bw.Write(chunk, start, length);
            if ((length & 1) != 0)
            {
                _bw.Write((byte)0);
            }

            WriteFourCC(_indexWriter, "00dc");
            _indexWriter.Write((UInt32)(frameType == 1 ? 0x10 : 0));
            _indexWriter.Write((UInt32)offset);
            _indexWriter.Write((UInt32)length);

            _frameCount++;
            _maxFrameSize = Math.Max(_maxFrameSize, (UInt32)length);
        }

        public void Finish(FractionUInt32 averageFrameRate)
        {
            UInt32 moviSize = (UInt32)(_bw.BaseStream.Position - HeaderSize - 8);
            WriteFourCC(_bw, "idx1");
            _bw.Write((UInt32)_index.Length);
            _index.WriteTo(_bw.BaseStream);
            UInt32 fileSize = (UInt32)_bw.BaseStream.Position;

            UInt32 microSecPerFrame = averageFrameRate.N == 0 ? 0 : (UInt32)Math.Round(1000000.0 * averageFrameRate.D / averageFrameRate.N);
            string handler = _codecId == 2 ? "FLV1" : "VP6F";

            _bw.Seek(0, SeekOrigin.Begin);
            WriteFourCC(_bw, "RIFF");
            _bw.Write(fileSize - 8);
            WriteFourCC(_bw, "AVI ");
            WriteFourCC(_bw, "LIST");
            _bw.Write((UInt32)192);
            WriteFourCC(_bw, "hdrl");

            WriteFourCC(_bw, "avih");
            _bw.Write((UInt32)56);
            _bw.Write(microSecPerFrame);
            _bw.Write((UInt32)0);               // max bytes per second
            _bw.Write((UInt32)0);               // padding granularity
            _bw.Write((UInt32)0x10);            // AVIF_HASINDEX
            _bw.Write(_frameCount);
            _bw.Write((UInt32)0);               // initial frames
            _bw.Write((UInt32)1);               // streams
            _bw.Write(_maxFrameSize);
            _bw.Write((UInt32)_width);
            _bw.Write((UInt32)_height);
            _bw.Write(new byte[16]);

            WriteFourCC(_bw, "LIST");
            _bw.Write((UInt32)116);
            WriteFourCC(_bw, "strl");

            WriteFourCC(_bw, "strh");
            _bw.Write((UInt32)56);
            WriteFourCC(_bw, "vids");
            WriteFourCC(_bw, handler);
            _bw.Write((UInt32)0);               // flags
            _bw.Write((UInt16)0);               // priority
            _bw.Write((UInt16)0);               // language
            _bw.Write((UInt32)0);               // initial frames
            _bw.Write(averageFrameRate.D);      // scale
            _bw.Write(averageFrameRate.N);      // rate
            _bw.Write((UInt32)0);               // start
            _bw.Write(_frameCount);             // length
            _bw.Write(_maxFrameSize);
            _bw.Write(UInt32.MaxValue);         // quality: default
            _bw.Write((UInt32)0);               // sample size: varies
            _bw.Write((Int16)0);
            _bw.Write((Int16)0);
            _bw.Write((Int16)_width);
            _bw.Write((Int16)_height);

            WriteFourCC(_bw, "strf");
            _bw.Write((UInt32)40);
            _bw.Write((UInt32)40);              // BITMAPINFOHEADER size
            _bw.Write(_width);
            _bw.Write(_height);
            _bw.Write((UInt16)1);               // planes
            _bw.Write((UInt16)24);              // bit count
            WriteFourCC(_bw, handler);
            _bw.Write((UInt32)(_width * _height * 3));
            _bw.Write(new byte[16]);

            WriteFourCC(_bw, "LIST");
            _bw.Write(moviSize);
            _bw.Close();
        }

        public string Path
        {
            get
            {
                return _path;
            }
        }

        /// <summary>
        /// Takes the picture size from a frame header. An H.263 frame always carries it; a VP6
        /// frame only when it is a key frame, so until one arrives the size stays 0.
        /// </summary>
        private void ReadFrameSize(byte[] chunk, int start, int length)
        {
            if (_codecId == 2)
            {
                // Start code (17 bits), version (5) and temporal reference (8) come before the
                // 3-bit picture size, which is a custom size of 8 or 16 bits each, or a preset.
                if (length < 9)
                {
                    return;
                }
                switch (ReadBits(chunk, start, 30, 3))
                {
                    case 0:
                        _width = ReadBits(chunk, start, 33, 8);
                        _height = ReadBits(chunk, start, 41, 8);
                        break;
                    case 1:
                        _width = ReadBits(chunk, start, 33, 16);
                        _height = ReadBits(chunk, start, 49, 16);
                        break;
                    case 2:
                        _width = 352;
                        _height = 288;
                        break;
                    case 3:
                        _width = 176;
                        _height = 144;
                        break;
                    case 4:
                        _width = 128;
                        _height = 96;
                        break;
                    case 5:
                        _width = 320;
                        _height = 240;
                        break;
                    case 6:
                        _width = 160;
                        _height = 120;
                        break;
                }
            }
            else
            {
                // A key frame has the top bit of its first byte clear. Its second byte ends in
                // the filter bits; with those 0, or with the coefficients in a separate partition
                // (bit 0 of the first byte), a 16-bit offset follows. Then come the macroblock
                // rows and columns, and the FLV crop byte takes pixels off the right and bottom.
                if (length < 2 || (chunk[start] & 0x80) != 0)
                {
                    return;
                }
                int p = start + 2;
                if ((chunk[start] & 1) != 0 || (chunk[start + 1] & 0x06) == 0)
                {
                    p += 2;
                }
                if (p + 2 > start + length)
                {
                    return;
                }
                _height = chunk[p] * 16 - (chunk[0] & 0x0F);
                _width = chunk[p + 1] * 16 - (chunk[0] >> 4);
            }
        }

        /// <summary>
        /// Reads count bits, most significant first, from bit offset bit of the data at start.
        /// </summary>
        private static int ReadBits(byte[] data, int start, int bit, int count)
        {
            int value = 0;
            for (int i = bit; i < bit + count; i++)
            {
                value = (value << 1) | ((data[start + i / 8] >> (7 - i % 8)) & 1);
            }
            return value;
        }

        private static void WriteFourCC(BinaryWriter bw, string fourCC)
        {
            bw.Write(Encoding.ASCII.GetBytes(fourCC));
        }
    }
}
