/*
 * Three interchangeable audio sinks share one interface: callers push raw byte chunks through
 * WriteChunk, then call Finish once to close the output. MP3Writer copies bytes straight into a
 * file, WAVWriter passes them to a WAVTools writer as whole sample frames, and DummyAudioWriter
 * discards everything.
 */
using System.IO;
using WAVTools;

namespace uTubeGrabber
{
    interface IAudioWriter
    {
        void WriteChunk(byte[] chunk);
        void Finish();
        string Path { get; }
    }

    class MP3Writer : IAudioWriter
    {
        private string _path;
        private FileStream _fs;

        public MP3Writer(string path)
        {
            _path = path;
            // FileMode.Create overwrites any existing file, and FileShare.Read lets other readers
            // open it while writing goes through a 64 KB buffer.
            _fs = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.Read, 65536);
        }

        public void WriteChunk(byte[] chunk)
        {
            _fs.Write(chunk, 0, chunk.Length);
        }

        public void Finish()
        {
            // Closing flushes the buffered bytes, so later WriteChunk calls throw.
            _fs.Close();
        }

        public string Path
        {
            get
            {
                return _path;
            }
        }
    }

    class WAVWriter : IAudioWriter
    {
        private string _path;
        private WAVTools.WAVWriter _wr;
        private int blockAlign;

        public WAVWriter(string path, int bitsPerSample, int channelCount, int sampleRate)
        {
            _path = path;
            _wr = new WAVTools.WAVWriter(path, bitsPerSample, channelCount, sampleRate);
            // Bytes per frame across all channels, e.g. 16-bit stereo gives 2 * 2 = 4.
            this.blockAlign = (bitsPerSample / 8) * channelCount;
        }

        public void WriteChunk(byte[] chunk)
        {
            // The frame count is rounded down, so a 4098-byte chunk at block align 4 counts as
            // 1024 frames.
            _wr.Write(chunk, chunk.Length / this.blockAlign);
        }

        public void Finish()
        {
            _wr.Close();
        }

        public string Path
        {
            get
            {
                return _path;
            }
        }
    }

    class DummyAudioWriter : IAudioWriter
    {
        public DummyAudioWriter()
        {
        }

        public void WriteChunk(byte[] chunk)
        {
            return;
        }

        public void Finish()
        {
            return;
        }

        public string Path
        {
            get
            {
                // No file is produced, so callers must allow a null path.
                return null;
            }
        }
    }
}
