// Stand-in for the Windows Media Player ActiveX control (AxWMPLib.AxWindowsMediaPlayer and the
// WMPLib types the kiosk names). It plays no media: it keeps the playlist, the current item and
// the play state, raises PlayStateChange when the state changes, and draws the current item's
// name and state.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WMPLib
{
    public enum WMPPlayState
    {
        wmppsUndefined = 0,
        wmppsStopped = 1,
        wmppsPaused = 2,
        wmppsPlaying = 3,
        wmppsMediaEnded = 8,
        wmppsReady = 10
    }

    public interface IWMPMedia
    {
        string name { get; }
        string sourceURL { get; }
    }

    public interface IWMPPlaylist
    {
        string name { get; }
        int count { get; }
        IWMPMedia get_Item(int lIndex);
        void appendItem(IWMPMedia pIWMPMedia);
    }

    public interface IWMPControls
    {
        void play();
        void pause();
        void stop();
    }

    public interface IWMPSettings
    {
        void setMode(string bstrMode, bool varfMode);
    }

    public interface IWMPPlaylistCollection
    {
        IWMPPlaylist newPlaylist(string bstrName);
    }
}

namespace AxWMPLib
{
    using WMPLib;

    public class _WMPOCXEvents_OpenStateChangeEvent
    {
        public int newState;
        public _WMPOCXEvents_OpenStateChangeEvent(int newState) { this.newState = newState; }
    }

    public class _WMPOCXEvents_PlayStateChangeEvent
    {
        public int newState;
        public _WMPOCXEvents_PlayStateChangeEvent(int newState) { this.newState = newState; }
    }

    public class _WMPOCXEvents_KeyUpEvent
    {
        public short nKeyCode;
        public short nShiftState;
        public _WMPOCXEvents_KeyUpEvent(short nKeyCode, short nShiftState) { this.nKeyCode = nKeyCode; this.nShiftState = nShiftState; }
    }

    public class _WMPOCXEvents_MouseUpEvent
    {
        public short nButton;
        public short nShiftState;
        public int fX;
        public int fY;
        public _WMPOCXEvents_MouseUpEvent(short nButton, short nShiftState, int fX, int fY) { this.nButton = nButton; this.nShiftState = nShiftState; this.fX = fX; this.fY = fY; }
    }

    public delegate void _WMPOCXEvents_OpenStateChangeEventHandler(object sender, _WMPOCXEvents_OpenStateChangeEvent e);
    public delegate void _WMPOCXEvents_PlayStateChangeEventHandler(object sender, _WMPOCXEvents_PlayStateChangeEvent e);
    public delegate void _WMPOCXEvents_KeyUpEventHandler(object sender, _WMPOCXEvents_KeyUpEvent e);
    public delegate void _WMPOCXEvents_MouseUpEventHandler(object sender, _WMPOCXEvents_MouseUpEvent e);

    public class AxWindowsMediaPlayer : Control, ISupportInitialize, IWMPControls, IWMPSettings, IWMPPlaylistCollection
    {
        private class Media : IWMPMedia
        {
            public string name { get; set; }
            public string sourceURL { get; set; }
        }

        private class Playlist : IWMPPlaylist
        {
            private readonly List<IWMPMedia> items = new List<IWMPMedia>();
            public string name { get; set; }
            public int count => items.Count;
            public IWMPMedia get_Item(int lIndex) => items[lIndex];
            public void appendItem(IWMPMedia pIWMPMedia) => items.Add(pIWMPMedia);
        }

        private IWMPPlaylist playlist = new Playlist();
        private int current;
        private WMPPlayState state = WMPPlayState.wmppsUndefined;

        public event _WMPOCXEvents_OpenStateChangeEventHandler OpenStateChange;
        public event _WMPOCXEvents_PlayStateChangeEventHandler PlayStateChange;
        public event _WMPOCXEvents_KeyUpEventHandler KeyUpEvent;
        public event _WMPOCXEvents_MouseUpEventHandler MouseUpEvent;

        public AxWindowsMediaPlayer()
        {
            BackColor = Color.Black;
            ForeColor = Color.Lime;
        }

        public AxHost.State OcxState { get; set; }
        public string uiMode { get; set; } = "full";
        /// <summary>
        /// fullScreen, uiMode, enableContextMenu, Ctlenabled and OcxState are only stored. The real
        /// control changes its display, menus and input with them.
        /// </summary>
        public bool fullScreen { get; set; }
        public bool enableContextMenu { get; set; }
        public bool Ctlenabled { get; set; }
        public IWMPControls Ctlcontrols => this;
        public IWMPSettings settings => this;
        public IWMPPlaylistCollection playlistCollection => this;
        public WMPPlayState playState => state;

        public IWMPPlaylist currentPlaylist
        {
            get { return playlist; }
            set
            {
                playlist = value;
                current = 0;
                OpenStateChange?.Invoke(this, new _WMPOCXEvents_OpenStateChangeEvent(13));
                Invalidate();
            }
        }

        /// <summary>The item in play; setting it makes a one-item playlist of it.</summary>
        public string URL
        {
            get { return playlist.count > 0 ? playlist.get_Item(current).sourceURL : ""; }
            set
            {
                var single = new Playlist { name = value };
                if (!string.IsNullOrEmpty(value)) single.appendItem(newMedia(value));
                currentPlaylist = single;
            }
        }

        public IWMPMedia newMedia(string bstrURL)
        {
            string name = bstrURL.Substring(bstrURL.LastIndexOfAny(new[] { '/', '\\' }) + 1);
            return new Media { name = name, sourceURL = bstrURL };
        }

        public IWMPPlaylist newPlaylist(string bstrName) => new Playlist { name = bstrName };

        /// <summary>Nothing plays to its end here, so a mode such as "loop" changes nothing.</summary>
        public void setMode(string bstrMode, bool varfMode) { }

        /// <summary>
        /// Play moves straight to playing in one PlayStateChange, while the real control passes
        /// through transitioning or buffering states first. current is never advanced, so the first
        /// item of the playlist stays in play.
        /// </summary>
        public void play() => SetState(playlist.count > 0 ? WMPPlayState.wmppsPlaying : WMPPlayState.wmppsReady);
        public void pause() { if (state == WMPPlayState.wmppsPlaying) SetState(WMPPlayState.wmppsPaused); }
        public void stop() => SetState(WMPPlayState.wmppsStopped);

        private void SetState(WMPPlayState value)
        {
            if (state == value) return;
            state = value;
            Invalidate();
            PlayStateChange?.Invoke(this, new _WMPOCXEvents_PlayStateChangeEvent((int)value));
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            KeyUpEvent?.Invoke(this, new _WMPOCXEvents_KeyUpEvent((short)e.KeyCode, (short)((int)e.Modifiers >> 16)));
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // The shift state is always 0 here, while the real MouseUp event reports the Shift,
            // Ctrl and Alt keys held.
            MouseUpEvent?.Invoke(this, new _WMPOCXEvents_MouseUpEvent((short)((int)e.Button >> 20), 0, e.X, e.Y));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            string text = playlist.count > 0 ? playlist.get_Item(current).name + " (" + state + ")" : "";
            TextRenderer.DrawText(e.Graphics, text, Font, ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
