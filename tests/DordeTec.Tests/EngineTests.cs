using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using DordeTec;
using Sanford.Multimedia.Midi;
using Xunit;

// Mono's font library is not thread-safe: collections that build controls must not run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DordeTec.Tests
{
    /// <summary>
    /// The engine joined to the stand-in console as the program joins them: start-up, console type,
    /// then connectConsole with the port names, as the Connect button does once the licence check
    /// has passed. MixEngine is static, so every class that drives it belongs to this collection.
    /// </summary>
    [Collection("MixEngine")]
    public class EngineTests : IDisposable
    {
        public EngineTests()
        {
            MixEngine.startEngine();
            MixEngine.setConsoleType("Yamaha LS9-32");
            MixEngine.NewMessage += surfaceMessage;
            MixEngine.connPhase = ConnectionPhase.PostSync;
            Assert.Equal(1, MixEngine.connectConsole(StandInConsole.Name, StandInConsole.Name));
        }

        public void Dispose()
        {
            MixEngine.disconnectConsole();
            MixEngine.NewMessage -= surfaceMessage;
        }

        // The surface's place: disconnectConsole tells it without a null check.
        static void surfaceMessage(string message, int code) { }

        // The value the stand-in console holds at an address, once it arrives (null if it doesn't).
        static int? consoleValue(string address, int expected)
        {
            Stopwatch wait = Stopwatch.StartNew();
            int value = 0;
            while (wait.ElapsedMilliseconds < 10000)
            {
                if (StandInConsole.Values.TryGetValue(address, out value) && value == expected) return value;
                Thread.Sleep(20);
            }
            return StandInConsole.Values.TryGetValue(address, out value) ? value : (int?)null;
        }

        [Fact]
        public void ChannelFaderChangeReachesConsole()
        {
            int value = (MixEngine.chData[2].getParam(Channel.Pr.Fader) + 101) % 1024;
            MixEngine.chData[2].setParam("UI", Channel.Pr.Fader, 0, value);
            // LS9 input fader: element 0033, index 0, channel 2.
            Assert.Equal(value, consoleValue("1201003300000002", value));
        }

        [Fact]
        public void SceneRecallReachesConsole()
        {
            MixEngine.setParam("RecallScene", 7);
            Assert.Equal(7, consoleValue("12004C696252636C5F5F5343454E455F5F5F", 7));
        }

        [Fact]
        public void GEQBandChangeReachesConsole()
        {
            MixEngine.setParam("UI", 2, MixEngine.Pr.GEQBand, 4, -35);
            // Element 007F, index band + 9, GEQ 2.
            Assert.Equal(-35, consoleValue("1201007F000D0002", -35));
        }

        [Fact]
        public void GEQBandOfUpperHalfFoldsOntoItsPair()
        {
            // On the LS9, GEQ 8-15 are the second half of racks 0-7: band + 31.
            MixEngine.setParam("UI", 11, MixEngine.Pr.GEQBand, 0, 42);
            Assert.Equal(42, consoleValue("1201007F00280003", 42));
        }

        [Fact]
        public void SecondDynamicsTypeFollowsItsOwnGroupSwitch()
        {
            // Only the second dynamics block is linked in the groups.
            MixEngine.chGroup[0].dyn1 = false;
            MixEngine.chData[40].setParam("LOGIC", Channel.Pr.Group, 0, 1);
            MixEngine.chData[41].setParam("LOGIC", Channel.Pr.Group, 0, 1);
            MixEngine.chData[40].setParam("UI", Channel.Pr.Dyn1Type, 0, 4);
            Assert.Equal(4, MixEngine.chData[41].getParam(Channel.Pr.Dyn1Type));
            // The other tests find no groups.
            MixEngine.chData[40].setParam("LOGIC", Channel.Pr.Group, 0, 0);
            MixEngine.chData[41].setParam("LOGIC", Channel.Pr.Group, 0, 0);
            MixEngine.chGroup[0].dyn1 = true;
        }

        [Fact]
        public void MissingDeviceNameGivesMinusOne()
        {
            Assert.Equal(-1, MixEngine.connectConsole("No Such Port", StandInConsole.Name));
        }

        [Fact]
        public void DisconnectWritesConnLogRow()
        {
            string log = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\DordeTec\Conn.Log";
            int rows = File.Exists(log) ? File.ReadAllLines(log).Length : 1;
            MixEngine.disconnectConsole();
            string[] lines = File.ReadAllLines(log);
            Assert.Equal(rows + 1, lines.Length);
            Assert.Contains(",LS9,", lines[lines.Length - 1]);
        }

        [Fact]
        public void NothingIsSentWhileDisconnected()
        {
            MixEngine.setParam("RecallScene", 8);
            Assert.Equal(8, consoleValue("12004C696252636C5F5F5343454E455F5F5F", 8));
            MixEngine.disconnectConsole();
            MixEngine.setParam("RecallScene", 9);
            Assert.Equal(8, StandInConsole.Values["12004C696252636C5F5F5343454E455F5F5F"]);
        }

        [Fact]
        public void ParameterWithoutRequestLeavesSyncQueue()
        {
            // reqParam(string) answers an unknown name with a modal MessageBox, and a request
            // never answered times out with an error dialog: neither may happen to these.
            MixEngine.disconnectConsole();
            MixEngine.reqQueue.Add(new MixEngine.reqQueueItem(Channel.Pr.SendToMix, 0, 127));
            Assert.False(MixEngine.reqParam(Channel.Pr.SendToMix, 0, 127));
            Assert.DoesNotContain(MixEngine.reqQueue, item => item.channelParam == Channel.Pr.SendToMix);
        }
    }
}
