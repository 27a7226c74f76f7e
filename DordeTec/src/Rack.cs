/*
 * A Rack holds a slot index, a type and a source. Assigning its type updates the type of the
 * matching shared GEQ entries in MixEngine, then reports "RackType" with the slot index through
 * MixEngine.OnAction. The static mapOutPatch table lists patch point names, with NONE at index 0.
 * Subscribers to Changed hear only through OnChange, which Notify calls with a placeholder name.
 */
using System;

namespace DordeTec
{
    public class Rack
    {
        /// <summary>
        /// Backing field for Type; writing it directly skips the GEQ update and the RackType
        /// action.
        /// </summary>
        public int _type;
        /// <summary>
        /// Set once by the constructor; used both as the GEQData index and as the value sent with
        /// RackType.
        /// </summary>
        public int _rack;
        public int _source;
        /// <summary>
        /// Static, so all racks share this one name table.
        /// </summary>
        public static string[] mapOutPatch = { "NONE", "MIX1", "MIX2", "MIX3", "MIX4", "MIX5", "MIX6", "MIX7", "MIX8", "MIX9", "MIX10", "MIX11", "MIX12", "MIX13", "MIX14", "MIX15", "MIX16", "MATRIX1", "MATRIX2", "MATRIX3", "MATRIX4", "MATRIX5", "MATRIX6", "MATRIX7", "MATRIX8", "STL", "STR", "STC", "MONL", "MONR", "MONC", "DIRECT1", "DIRECT2", "DIRECT3", "DIRECT4", "DIRECT5", "DIRECT6", "DIRECT7", "DIRECT8", "DIRECT9", "DIRECT10", "DIRECT11", "DIRECT12", "DIRECT13", "DIRECT14", "DIRECT15", "DIRECT16", "DIRECT17", "DIRECT18", "DIRECT19", "DIRECT20", "DIRECT21", "DIRECT22", "DIRECT23", "DIRECT24", "DIRECT25", "DIRECT26", "DIRECT27", "DIRECT28", "DIRECT29", "DIRECT30", "DIRECT31", "DIRECT32", "DIRECT33", "DIRECT34", "DIRECT35", "DIRECT36", "DIRECT37", "DIRECT38", "DIRECT39", "DIRECT40", "DIRECT41", "DIRECT42", "DIRECT43", "DIRECT44", "DIRECT45", "DIRECT46", "DIRECT47", "DIRECT48", "DIRECT49", "DIRECT50", "DIRECT51", "DIRECT52", "DIRECT53", "DIRECT54", "DIRECT55", "DIRECT56", "DIRECT57", "DIRECT58", "DIRECT59", "DIRECT60", "DIRECT61", "DIRECT62", "DIRECT63", "DIRECT64", "INSIN1", "INSIN2", "INSIN3", "INSIN4", "INSIN5", "INSIN6", "INSIN7", "INSIN8", "INSIN9", "INSIN10", "INSIN11", "INSIN12", "INSIN13", "INSIN14", "INSIN15", "INSIN16", "INSIN17", "INSIN18", "INSIN19", "INSIN20", "INSIN21", "INSIN22", "INSIN23", "INSIN24", "INSIN25", "INSIN26", "INSIN27", "INSIN28", "INSIN29", "INSIN30", "INSIN31", "INSIN32", "INSMIX1", "INSMIX2", "INSMIX3", "INSMIX4", "INSMIX5", "INSMIX6", "INSMIX7", "INSMIX8", "INSMIX9", "INSMIX10", "INSMIX11", "INSMIX12", "INSMIX13", "INSMIX14", "INSMIX15", "INSMIX16", "INSMTX1", "INSMTX2", "INSMTX3", "INSMTX4", "INSMTX5", "INSMTX6", "INSMTX7", "INSMTX8", "INSSTL", "INSSTR", "INSSTC", "CASMIX1", "CASMIX2", "CASMIX3", "CASMIX4", "CASMIX5", "CASMIX6", "CASMIX7", "CASMIX8", "CASMIX9", "CASMIX10", "CASMIX11", "CASMIX12", "CASMIX13", "CASMIX14", "CASMIX15", "CASMIX16", "CASMTX1", "CASMTX2", "CASMTX3", "CASMTX4", "CASMTX5", "CASMTX6", "CASMTX7", "CASMTX8", "CASSTL", "CASSTR", "CASSTC", "CASCUEL", "CASCUER", "STL+C", "STR+C" };

        public delegate void RackEventHandler(string function, int value);
        public event RackEventHandler Changed;

        /// <summary>
        /// Setting the type also sets the GEQ type of the matching GEQ slots: type 1 sets GEQ[rack]
        /// to 0, and type 2 sets both GEQ[rack] and GEQ[rack+8] to 1. Any other value leaves the
        /// GEQs alone. RackType is always raised.
        /// </summary>
        public int Type
        {
            get { return _type; }
            set
            {
                // The new type is stored before the GEQ writes, so if an index is out of range and
                // throws, _type already holds the new value and RackType is not raised.
                _type = value;
                if (_type == 1)
                {
                    MixEngine.GEQData[_rack].Type = 0;
                }
                else if (_type == 2)
                {
                    MixEngine.GEQData[_rack].Type = 1;
                    // With type 2 the rack uses two GEQ slots eight apart, so _rack must be below
                    // 8 for the index to stay in range.
                    MixEngine.GEQData[_rack + 8].Type = 1;
                }
                // Raised on every assignment, even an unchanged value, carrying the rack index
                // rather than the type.
                MixEngine.OnAction("RackType", _rack);
            }
        }

        /// <summary>
        /// Only the index is set; _type starts at 0 and the GEQs are untouched until Type is
        /// assigned.
        /// </summary>
        public Rack(int rack)
        { 
            _rack = rack; 
        }

        protected void OnChange(string function, int value)
        {
            // With no subscribers the event is skipped.
            if (Changed != null) { Changed(function, value); }
        }

        public void Notify()
        {
            // Signals a change without naming one, as "Unknown" with 0.
            OnChange("Unknown", 0);
        }
    }
}
