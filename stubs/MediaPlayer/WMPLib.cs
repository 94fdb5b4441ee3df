// Stand-in for the Windows Media Player type library interop (WMPLib), which exists on Windows only.
namespace WMPLib
{
    public interface IWMPControls
    {
        void play();
    }

    public enum WMPPlayState
    {
        wmppsUndefined = 0,
        wmppsPlaying = 3,
        wmppsReady = 10
    }
}
