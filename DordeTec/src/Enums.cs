namespace DordeTec
{
    /// <summary>
    /// The numbers are those of mivano.ChType, which the remote clients receive (faderService
    /// casts one to the other), so both enums must keep the same values.
    /// </summary>
    public enum ChannelTypes
    {
        None = 0, Input = 1, STIN = 2, Mix = 3, Matrix = 4, Stereo = 5, Monitor = 6
    }

    /// <summary>
    /// The number goes to the remote clients as SystemStatus.consoleType; the name goes to the log
    /// and the metrics file.
    /// </summary>
    public enum ConsoleTypes
    {
        Unknown = 0, LS9 = 1, M7CL = 2, O1V96V2 = 3, PM5D = 4
    }

    public enum ConsoleVersions
    {
        Unknown, M7CLv3, M7CLv35, O1V96V2, O1V96i
    }

    public enum OutportTypes
    {
        Omni, Slot, TwoTR
    }

    /// <summary>
    /// Disconnected is 0, the state before the first connect.
    /// </summary>
    public enum ConnectionStatus
    {
        Disconnected = 0, Connected, Bad, Local, Offline
    }

    /// <summary>
    /// PostSync is 0, so nothing counts as pending or syncing before the first connect sets
    /// PreSync.
    /// </summary>
    public enum ConnectionPhase
    {
        PostSync = 0, PreSync, Syncing
    }
}
