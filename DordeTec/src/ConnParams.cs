namespace DordeTec
{
    /// <summary>
    /// The MIDI port names that doConnect hands to connectConsole.
    /// </summary>
    public class ConnParams
    {
        public string inputName;
        public string outputName;
    }
}
