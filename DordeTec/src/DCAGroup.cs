/*
 * Tracks one DCA group's name, member channels, fader level and mute, and reports changes to
 * MixEngine.
 */
using System.Collections.Generic;

namespace DordeTec
{
    public class DCAGroup
    {
        public bool _muted;
        private int _group;
        private int _fader;

        public string _name;
        public string hardname;
        public List<int> members;

        public int fader { get { return _fader; } }

        public DCAGroup(int group) { _muted = false; _group = group; _fader = 0; members = new List<int>(); 
            // Group indices start at 0, so group 0 is named "DCA 1".
            hardname = "DCA " + (group+1).ToString();
            _name = hardname;
        }

        /// <summary>
        /// Only a real change does anything; a source of "console" skips MixEngine.setParam, but
        /// OnAction still fires either way.
        /// </summary>
        public void setFader(int value, string source)
        {
            if (_fader != value)
            {
                _fader = value;
                if (source != "console") { MixEngine.setParam("DCAFader", _group, value); }
                MixEngine.OnAction("DCAFader", _group);
            }
        }

        public void setMute(bool value, string source)
        {
            if (_muted != value)
            {
                // Unlike setFader, setParam here runs before the stored value changes.
                if (source != "console") {MixEngine.setParam("DCAMute", _group, value);}
                _muted = value;
                MixEngine.OnAction("DCAMute", _group);
            }
        }
    }
}
