/*
 * Holds a channel's four-band parametric EQ settings, with high-pass and low-pass options on bands
 * 1 and 4, plus an overall type, attenuation and on state.
 */
namespace DordeTec
{
    public class PEQ
    {
        public int eqType = 0;
        public bool eqOn;
        public bool eqHPFOn = false;
        public int eqHPFFreq = 0;
        public int eqAtt = 0;
        public int eq1Type = 0;
        public bool eq1HPF = false;
        public int eq4Type = 0;
        public bool eq4LPF = false;
        public int eq1Q;
        public int eq1F = 0;
        public int eq1G = 0;
        public int eq2Q;
        public int eq2F = 0;
        public int eq2G = 0;
        public int eq3Q;
        public int eq3F = 0;
        public int eq3G = 0;
        public int eq4Q;
        public int eq4F = 0;
        public int eq4G = 0;
        public bool isSet = false;

        public delegate void PEQEventHandler();
        public event PEQEventHandler Changed;

        protected void OnChange() { if (Changed != null) { Changed(); } }
        
        /// <summary>
        /// isSet is set before Changed fires, so it records that Notify has run at least once, and
        /// handlers already see it.
        /// </summary>
        public void Notify()
        {
            isSet = true;
            OnChange();
        }
    }
}
