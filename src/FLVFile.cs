using System;
using System.IO;
using uTubeGrabber.WorkingClasses;

namespace uTubeGrabber
{
    /// <summary>
    /// Splits an FLV file into an audio file (.mp3 or .wav), a video file (.avi) and a list of the
    /// video frames' timestamps (.txt), next to each other under one path without extension.
    /// </summary>
    public class FLVFile
    {
        private string _path;
        private IAudioWriter _audioWriter;
        private IVideoWriter _videoWriter;
        private StreamWriter _timeCodeWriter;
        private UInt32 _videoFrameCount;
        private UInt32 _firstVideoTimeStamp;
        private UInt32 _lastVideoTimeStamp;

        public FLVFile(string path)
        {
            _path = path;
        }

        public void ExtractStreams(bool extractAudio, bool extractVideo, bool extractTimeCodes, string outputPathWithoutExtension)
        {
            _audioWriter = null;
            _videoWriter = null;
            _timeCodeWriter = null;
            _videoFrameCount = 0;

            BinaryReader br = new BinaryReader(new FileStream(_path, FileMode.Open, FileAccess.Read, FileShare.Read, 65536));
            try
            {
                // The header is "FLV", a version byte, a flags byte and the big-endian offset of
                // the first tag. Each tag follows the 32-bit size of the tag before it.
                byte[] header = br.ReadBytes(9);
                if (header.Length < 9 || header[0] != 'F' || header[1] != 'L' || header[2] != 'V')
                {
                    throw new InvalidDataException(General.ReadResourceValue("ThisIsntAFLVFile"));
                }
                br.BaseStream.Seek(ByteOrder.Reverse(BitConverter.ToUInt32(header, 5)) + 4, SeekOrigin.Begin);

                while (true)
                {
                    // Tag type, 24-bit data size, 24-bit timestamp with its upper 8 bits in the
                    // next byte, and a 24-bit stream id, all big-endian. A file that ends inside
                    // a tag (an unfinished download) ends the walk there.
                    byte[] tagHeader = br.ReadBytes(11);
                    if (tagHeader.Length < 11)
                    {
                        break;
                    }
                    int dataSize = (int)(ByteOrder.Reverse(BitConverter.ToUInt32(tagHeader, 0)) & 0x00FFFFFF);
                    UInt32 stamp = ByteOrder.Reverse(BitConverter.ToUInt32(tagHeader, 4));
                    UInt32 timeStamp = (stamp >> 8) | (stamp << 24);
                    byte[] data = br.ReadBytes(dataSize);
                    if (data.Length < dataSize)
                    {
                        break;
                    }
                    br.ReadBytes(4);

                    // Type 18, the script data (onMetaData), holds nothing needed here.
                    if (tagHeader[0] == 8 && dataSize > 0 && extractAudio)
                    {
                        WriteAudio(data, outputPathWithoutExtension);
                    }
                    else if (tagHeader[0] == 9 && dataSize > 0)
                    {
                        WriteVideo(data, timeStamp, extractVideo, extractTimeCodes, outputPathWithoutExtension);
                    }
                }

                if (_audioWriter != null)
                {
                    IAudioWriter audioWriter = _audioWriter;
                    _audioWriter = null;
                    try
                    {
                        audioWriter.Finish();
                    }
                    catch (Exception ex)
                    {
                        throw new IOException(General.ReadResourceValue("UnableToExtractAudio"), ex);
                    }
                }
                if (_videoWriter != null)
                {
                    IVideoWriter videoWriter = _videoWriter;
                    StreamWriter timeCodeWriter = _timeCodeWriter;
                    _videoWriter = null;
                    _timeCodeWriter = null;
                    try
                    {
                        videoWriter.Finish(AverageFrameRate());
                        if (timeCodeWriter != null)
                        {
                            timeCodeWriter.Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        throw new IOException(General.ReadResourceValue("UnableToExtractVideo"), ex);
                    }
                }
            }
            finally
            {
                // Writers are still set here only after an error. Errors while closing them would
                // hide the first one, so they are dropped.
                if (_audioWriter != null)
                {
                    try
                    {
                        _audioWriter.Finish();
                    }
                    catch
                    {
                    }
                }
                if (_videoWriter != null)
                {
                    try
                    {
                        _videoWriter.Finish(AverageFrameRate());
                    }
                    catch
                    {
                    }
                }
                if (_timeCodeWriter != null)
                {
                    try
                    {
                        _timeCodeWriter.Close();
                    }
                    catch
                    {
                    }
                }
                _audioWriter = null;
                _videoWriter = null;
                _timeCodeWriter = null;
                br.Close();
            }
        }

        /// <summary>
        /// The first byte of an audio tag gives the format (upper 4 bits), the rate (2 bits), the
        /// sample size (1 bit) and mono or stereo (1 bit); the sound data follows it.
        /// </summary>
        private void WriteAudio(byte[] data, string outputPathWithoutExtension)
        {
            try
            {
                if (_audioWriter == null)
                {
                    int format = data[0] >> 4;
                    if (format == 2 || format == 14)
                    {
                        // 14 is MP3 at 8 kHz.
                        _audioWriter = new MP3Writer(outputPathWithoutExtension + ".mp3");
                    }
                    else if (format == 0 || format == 3)
                    {
                        // Linear PCM: 3 is little-endian, and 0, platform-endian, is taken as
                        // little-endian too. 8-bit samples are unsigned, as WAV wants them.
                        int[] sampleRates = { 5512, 11025, 22050, 44100 };
                        int bitsPerSample = (data[0] & 0x02) != 0 ? 16 : 8;
                        int channelCount = (data[0] & 0x01) != 0 ? 2 : 1;
                        _audioWriter = new WAVWriter(outputPathWithoutExtension + ".wav", bitsPerSample, channelCount, sampleRates[(data[0] >> 2) & 0x03]);
                    }
                    else
                    {
                        _audioWriter = new DummyAudioWriter();
                    }
                }

                byte[] chunk = new byte[data.Length - 1];
                Buffer.BlockCopy(data, 1, chunk, 0, chunk.Length);
                _audioWriter.WriteChunk(chunk);
            }
            catch (Exception ex)
            {
                throw new IOException(General.ReadResourceValue("UnableToExtractAudio"), ex);
            }
        }

        /// <summary>
        /// The first byte of a video tag gives the frame type (upper 4 bits, 1 for a key frame)
        /// and the codec id; the frame follows it.
        /// </summary>
        private void WriteVideo(byte[] data, UInt32 timeStamp, bool extractVideo, bool extractTimeCodes, string outputPathWithoutExtension)
        {
            int frameType = data[0] >> 4;
            int codecId = data[0] & 0x0F;
            // Frame type 5 is a command to the player, not a picture.
            if (frameType == 5)
            {
                return;
            }

            // Only Sorenson H.263 (2) and VP6 (4, and 5 with alpha) go into the AVI file.
            if (_videoWriter == null && extractVideo && codecId != 2 && codecId != 4 && codecId != 5)
            {
                throw new NotSupportedException(string.Format(General.ReadResourceValue("UnsupportedVideoCodec"), codecId));
            }

            try
            {
                if (_videoWriter == null)
                {
                    if (extractVideo)
                    {
                        _videoWriter = new AVIWriter(outputPathWithoutExtension + ".avi", codecId);
                    }
                    else
                    {
                        _videoWriter = new DummyVideoWriter();
                    }
                    if (extractTimeCodes)
                    {
                        _timeCodeWriter = new StreamWriter(outputPathWithoutExtension + ".txt", false);
                        _timeCodeWriter.WriteLine("# timecode format v2");
                    }
                }

                byte[] chunk = new byte[data.Length - 1];
                Buffer.BlockCopy(data, 1, chunk, 0, chunk.Length);
                _videoWriter.WriteChunk(chunk, timeStamp, frameType);
                if (_timeCodeWriter != null)
                {
                    _timeCodeWriter.WriteLine(timeStamp);
                }
            }
            catch (Exception ex)
            {
                throw new IOException(General.ReadResourceValue("UnableToExtractVideo"), ex);
            }

            if (_videoFrameCount == 0)
            {
                _firstVideoTimeStamp = timeStamp;
            }
            _lastVideoTimeStamp = timeStamp;
            _videoFrameCount++;
        }

        /// <summary>
        /// Frames per second over the whole video: the frames after the first per millisecond
        /// between the first and last timestamps, times 1000.
        /// </summary>
        private FractionUInt32 AverageFrameRate()
        {
            UInt32 duration = _lastVideoTimeStamp - _firstVideoTimeStamp;
            if (_videoFrameCount < 2 || _lastVideoTimeStamp <= _firstVideoTimeStamp)
            {
                return new FractionUInt32(1, 1);
            }

            // Millisecond timestamps blur the rate a little, so a rate within 0.03% of a whole
            // number, or of a whole number times 1000/1001 (29.97 and the like), is taken as that.
            double rate = (_videoFrameCount - 1) * 1000.0 / duration;
            UInt32 whole = (UInt32)Math.Round(rate);
            if (whole > 0 && Math.Abs(rate - whole) <= whole * 0.0003)
            {
                return new FractionUInt32(whole, 1);
            }
            UInt32 ntsc = (UInt32)Math.Round(rate * 1.001);
            if (ntsc > 0 && Math.Abs(rate - ntsc / 1.001) <= ntsc * 0.0003)
            {
                return new FractionUInt32(ntsc * 1000, 1001);
            }
            FractionUInt32 exact = new FractionUInt32((_videoFrameCount - 1) * 1000, duration);
            exact.Reduce();
            return exact;
        }
    }
}
