/*
 * Holds a set of per-parameter flags and a list of member channel indices; the constructor sets
 * every flag true and starts with no members.
 */
using System.Collections.Generic;

namespace DordeTec
{
    public class Group
    {
        public bool ha;
        public bool eq;
        public bool dyn1;
        public bool dyn2;
        /// <summary>
        /// These arrays are sized 16 and 8, matching Console's default maxMIX and maxMATRIX, but
        /// the sizes are fixed here rather than read from those limits.
        /// </summary>
        public bool[] mixSend = new bool[16];
        public bool mixLevelOn;
        public bool mixLevelSend;
        public bool[] matrixSend = new bool[8];
        public bool matrixLevelOn;
        public bool matrixLevelSend;
        public bool fader;
        public bool on;
        public bool insert;
        public bool directout;
        public bool att;

        public List<int> members;

        public Group()
        {
            ha = true;
            dyn1 = true;
            dyn2 = true;
            eq = true;
            on = true;
            fader = true;
            insert = true;
            directout = true;
            att = true;
            mixLevelSend = true;
            mixLevelOn = true;
            matrixLevelSend = true;
            matrixLevelOn = true;
            // Both arrays need filling because bool arrays start false.
            for (int i = 0; i < 16; i++) { mixSend[i] = true; }
            for (int i = 0; i < 8; i++) { matrixSend[i] = true; }
            members = new List<int>();
        }
    }
}
