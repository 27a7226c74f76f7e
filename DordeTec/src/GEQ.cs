/*
 * Holds a 31-band graphic EQ in one rack slot and spreads band changes to linked racks through
 * MixEngine.GEQData.
 */
using System;

namespace DordeTec
{
    public class GEQ
    {
        public int _type; 
        public int _link;
        public int _linkLR;
        public int _on = 1;
        public int[] _Band = new int[31];
        public int BandsAvail = 31;
        public int Rack = 0;

        public delegate void GEQEventHandler(string function, int value);
        public event GEQEventHandler Changed;

        /// <summary>
        /// Out-of-range bands read as 0 instead of throwing.
        /// </summary>
        public int getBand(int band) { if (band >= 0 && band < _Band.Length) { return _Band[band]; } else { return 0; } }

        public int Type
        {
            get { return _type; }
            set { _type = value; MixEngine.OnAction("RackType", Rack); }
        }
    
        public GEQ(int rack)
        {
            Rack = rack;
            for (int i = 0; i < 31; i++) { _Band[i] = 0; }
        }

        public void console_setBand(int band, int value)
        {
            if (band >= 0 && band < _Band.Length)
            {
                _Band[band] = value;
                OnChange("GEQBand", band);
                // The pair link partner of rack 4 is 4-0+1=5, and of rack 5 is 5-2+1=4. The value
                // check stops the mutual calls from recursing forever.
                if (_link != 0 && MixEngine.GEQData[Rack - Rack % 2 * 2 + 1].getBand(band) != value) { MixEngine.GEQData[Rack - Rack % 2 * 2 + 1].console_setBand(band, value);}
                // The left/right link pairs racks 0-7 with 8-15: rack 3 gives 3+8-0=11, and rack
                // 11 gives 11+8-16=3.
                if (_linkLR != 0 && MixEngine.GEQData[Rack + 8 - Rack / 8 * 16].getBand(band) != value) { MixEngine.GEQData[Rack + 8 - Rack / 8 * 16].console_setBand(band, value); }
            }
        }

        protected void OnChange(string function, int value)
        {
            if (Changed != null) { Changed(function, value); }
        }

        public void Notify()
        {
            // Raises Changed with "Unknown" and 0, not tied to any band.
            OnChange("Unknown", 0);
        }
    }
}
