/*
 * Declares the private delegate signatures that this channel form keeps under its threading
 * region.
 */
using System.Windows.Forms;
using AirControls;

namespace DordeTec
{
    public partial class frmChannel:Form
    {
         #region Threading

     

        //delegates
        
         private delegate void EngineChangedCB(MixEngine.Pr param, int rack, int paramIndex, int value);
        /// <summary>
        /// Has the same shape as the engine delegate, but its second argument is a channel rather
        /// than a rack.
        /// </summary>
        private delegate void CCCallback(Channel.Pr param, int channel, int paramIndex, int value);
        private delegate void ConsoleCallback(string property);
        private delegate void setDynCallback(int channel, int newType, bool reset);

        #endregion //threading
       
    }
}
