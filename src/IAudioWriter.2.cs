namespace uTubeGrabber
{
    /// <summary>
    /// Data arrives through WriteChunk, Finish follows the last chunk, and Path names the output.
    /// </summary>
    interface IAudioWriter
    {
        void WriteChunk(byte[] chunk);
        void Finish();

        string Path { get; }
    }
}
