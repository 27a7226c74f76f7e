/*
 * Adds a two-argument reqParam shorthand to the partial MixEngine class.
 */
namespace DordeTec
{
    using System.Windows.Forms;
    using System.Net.Sockets;

    public partial class MixEngine
    {
        /// <summary>
        /// Returns the three-argument overload's result, passing zero as the last argument.
        /// </summary>
        public static bool reqParam(string param, int channel) { return reqParam(param, channel, 0); }
    }
}
