// Stand-in for the messages and event arguments of the Sanford.Multimedia.Midi library (and the
// ErrorEventArgs of Sanford.Multimedia), which no package registry here serves. Only the members
// DordeTec uses are present.
using System;

namespace Sanford.Multimedia.Midi
{
    /// <summary>
    /// A system exclusive message. GetBytes gives the whole message, from F0 to F7.
    /// </summary>
    public sealed class SysExMessage
    {
        private byte[] data;

        public SysExMessage(byte[] message)
        {
            // As in the real library, a message must start with a SysEx status byte.
            if (message.Length < 1 || (message[0] != 0xF0 && message[0] != 0xF7))
                throw new ArgumentException("Message does not start with a SysEx status byte.");
            data = (byte[])message.Clone();
        }

        public byte[] GetBytes()
        {
            return (byte[])data.Clone();
        }
    }

    public class SysExMessageEventArgs : EventArgs
    {
        public SysExMessageEventArgs(SysExMessage message)
        {
            Message = message;
        }

        public SysExMessage Message { get; private set; }
    }

    // Named by handlers that DordeTec never attaches, so they carry nothing.
    public class ChannelMessageEventArgs : EventArgs { }
    public class SysCommonMessageEventArgs : EventArgs { }
    public class SysRealtimeMessageEventArgs : EventArgs { }
}

namespace Sanford.Multimedia
{
    public class ErrorEventArgs : EventArgs
    {
        public ErrorEventArgs(Exception error)
        {
            Error = error;
        }

        public Exception Error { get; private set; }
    }
}
