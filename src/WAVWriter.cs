using System;
using System.IO;
using System.Text;
using uTubeGrabber.WorkingClasses;

namespace WAVTools
{
    /// <summary>
    /// Writes PCM samples to a RIFF WAVE file. The sizes in the header are filled in by Close.
    /// </summary>
    public class WAVWriter
    {
        private BinaryWriter _bw;
        private int _blockAlign;
        private long _dataLength;

        public WAVWriter(string path, int bitsPerSample, int channelCount, int sampleRate)
        {
            if (bitsPerSample != 8 && bitsPerSample != 16 && bitsPerSample != 24 && bitsPerSample != 32)
            {
                throw new ArgumentException(General.ReadResourceValue("BitsPerSampleIsInvalid"));
            }
            if (channelCount < 1)
            {
                throw new ArgumentException(General.ReadResourceValue("ChannelCountIsInvalid"));
            }
            if (sampleRate <= 0)
            {
                throw new ArgumentException(General.ReadResourceValue("SampleRateIsInvalid"));
            }

            _blockAlign = (bitsPerSample / 8) * channelCount;
            _bw = new BinaryWriter(new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.Read, 65536));

            // The RIFF size at 4 and the data size at 40 stay 0 until Close.
            _bw.Write(Encoding.ASCII.GetBytes("RIFF"));
            _bw.Write((UInt32)0);
            _bw.Write(Encoding.ASCII.GetBytes("WAVE"));
            _bw.Write(Encoding.ASCII.GetBytes("fmt "));
            _bw.Write((UInt32)16);
            _bw.Write((UInt16)1);
            _bw.Write((UInt16)channelCount);
            _bw.Write((UInt32)sampleRate);
            _bw.Write((UInt32)(sampleRate * _blockAlign));
            _bw.Write((UInt16)_blockAlign);
            _bw.Write((UInt16)bitsPerSample);
            _bw.Write(Encoding.ASCII.GetBytes("data"));
            _bw.Write((UInt32)0);
        }

        /// <summary>
        /// Writes sampleCount sample frames, that is sampleCount * block align bytes, from the
        /// start of buffer.
        /// </summary>
        public void Write(byte[] buffer, int sampleCount)
        {
            int length = sampleCount * _blockAlign;
            _bw.Write(buffer, 0, length);
            _dataLength += length;
        }

        public void Close()
        {
            // A RIFF chunk of odd size is followed by a pad byte that its size does not count.
            if ((_dataLength & 1) != 0)
            {
                _bw.Write((byte)0);
            }
            _bw.Seek(4, SeekOrigin.Begin);
            _bw.Write((UInt32)(36 + _dataLength + (_dataLength & 1)));
            _bw.Seek(40, SeekOrigin.Begin);
            _bw.Write((UInt32)_dataLength);
            _bw.Close();
        }
    }
}
