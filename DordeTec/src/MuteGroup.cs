/*
 * Holds one mute group's member channel indices and mute state; setting muted only stores it and
 * raises nothing.
 */
using System.Collections.Generic;

namespace DordeTec
{
    public class MuteGroup
    {
        private bool _muted;
        private int _group;

        public List<int> members;
        public bool muted { get { return _muted; } set { _muted = value; } }

        public MuteGroup(int group) { _muted = false; _group = group; members = new List<int>(); }
    }
}
