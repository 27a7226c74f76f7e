// Stand-in for the MIDI devices of the Sanford.Multimedia.Midi library (WinMM ports), which no
// package registry here serves. The only input and output are the ports of the stand-in console
// (StandInConsole.cs): what is sent on the output reaches the console, and its answers arrive on
// the input's SysExMessageReceived while the input is recording.
using System;

namespace Sanford.Multimedia.Midi
{
    public struct MidiInCaps
    {
        public string name;
    }

    public struct MidiOutCaps
    {
        public string name;
    }

    public class InputDevice
    {
        public static int DeviceCount
        {
            get { return 1; }
        }

        public static MidiInCaps GetDeviceCapabilities(int deviceID)
        {
            if (deviceID < 0 || deviceID >= DeviceCount) throw new ArgumentOutOfRangeException("deviceID");
            return new MidiInCaps { name = StandInConsole.Name };
        }

        public event EventHandler<SysExMessageEventArgs> SysExMessageReceived;

        // Raised by the real library on driver errors; the stand-in has no driver to fail.
#pragma warning disable 67
        public event EventHandler<Sanford.Multimedia.ErrorEventArgs> Error;
#pragma warning restore 67

        public InputDevice(int deviceID)
        {
            if (deviceID < 0 || deviceID >= DeviceCount) throw new ArgumentOutOfRangeException("deviceID");
        }

        public void StartRecording()
        {
            StandInConsole.recorder = this;
        }

        public void StopRecording()
        {
            if (StandInConsole.recorder == this) StandInConsole.recorder = null;
        }

        public void Reset()
        {
            StopRecording();
        }

        public void Close()
        {
            StopRecording();
        }

        internal void receive(byte[] message)
        {
            EventHandler<SysExMessageEventArgs> handler = SysExMessageReceived;
            if (handler != null) handler(this, new SysExMessageEventArgs(new SysExMessage(message)));
        }
    }

    public abstract class OutputDeviceBase
    {
        public static int DeviceCount
        {
            get { return 1; }
        }

        public static MidiOutCaps GetDeviceCapabilities(int deviceID)
        {
            if (deviceID < 0 || deviceID >= DeviceCount) throw new OutputDeviceException("The specified device identifier is out of range.");
            return new MidiOutCaps { name = StandInConsole.Name };
        }
    }

    public class OutputDevice : OutputDeviceBase
    {
        public OutputDevice(int deviceID)
        {
            if (deviceID < 0 || deviceID >= DeviceCount) throw new OutputDeviceException("The specified device identifier is out of range.");
        }

        /// <summary>
        /// Hands the message to the stand-in console. Safe to call from several threads.
        /// </summary>
        public void Send(SysExMessage message)
        {
            StandInConsole.receive(message.GetBytes());
        }

        // Nothing is buffered on the way to the stand-in console, so there is nothing to reset or
        // release.
        public void Reset()
        {
        }

        public void Close()
        {
        }
    }

    public class OutputDeviceException : Exception
    {
        public OutputDeviceException(string message) : base(message)
        {
        }
    }
}
