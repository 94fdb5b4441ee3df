// Stand-in for the Windows Media Player ActiveX control (AxWMPLib wrapper), which exists on Windows only.
// It plays nothing: it shows which file it was given and whether it was told to play it.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WMPLib;

namespace AxWMPLib
{
    public class AxWindowsMediaPlayer : Control, ISupportInitialize
    {
        private readonly PlayerControls controls;
        private string url = "";
        private WMPPlayState state = WMPPlayState.wmppsUndefined;

        public AxWindowsMediaPlayer()
        {
            controls = new PlayerControls(this);
            BackColor = Color.Black;
            ForeColor = Color.White;
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        // The saved ActiveX state from the form's resources; unused.
        public AxHost.State OcxState { get; set; }

        public string URL
        {
            get { return url; }
            set
            {
                url = value ?? "";
                state = WMPPlayState.wmppsReady;
                Invalidate();
            }
        }

        public IWMPControls Ctlcontrols
        {
            get { return controls; }
        }

        public WMPPlayState playState
        {
            get { return state; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private void Play()
        {
            if (url.Length > 0)
            {
                state = WMPPlayState.wmppsPlaying;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            string status = "";
            if (state == WMPPlayState.wmppsPlaying)
            {
                status = "Playing: " + url;
            }
            else if (state == WMPPlayState.wmppsReady)
            {
                status = "Ready: " + url;
            }
            TextRenderer.DrawText(e.Graphics, status, Font, ClientRectangle, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }

        private class PlayerControls : IWMPControls
        {
            private readonly AxWindowsMediaPlayer player;

            public PlayerControls(AxWindowsMediaPlayer player)
            {
                this.player = player;
            }

            public void play()
            {
                player.Play();
            }
        }
    }
}
