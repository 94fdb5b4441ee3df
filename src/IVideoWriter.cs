/*
 * Defines the contract for video sinks that take chunks tagged with a timestamp and frame type and
 * are finished with the average frame rate. DummyVideoWriter is a no-op implementation of that
 * contract.
 */
namespace uTubeGrabber
{
    internal interface IVideoWriter
    {
        void WriteChunk(byte[] chunk, uint timeStamp, int frameType);
        void Finish(FractionUInt32 averageFrameRate);
        string Path { get; }
    }

    class DummyVideoWriter : IVideoWriter
    {
        public DummyVideoWriter()
        {
        }

        public void WriteChunk(byte[] chunk, uint timeStamp, int frameType)
        {
            return;
        }

        public void Finish(FractionUInt32 averageFrameRate)
        {
            return;
        }

        public string Path
        {
            get
            {
                // No output file exists, so Path is null.
                return null;
            }
        }
    }
}
