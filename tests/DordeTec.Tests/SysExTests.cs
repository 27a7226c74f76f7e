using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using DordeTec;
using Sanford.Multimedia.Midi;
using Xunit;

namespace DordeTec.Tests
{
    /// <summary>
    /// The console's messages coming in, with the stand-in console holding known values: the sync
    /// after connect, changes made on the console, meters and the link supervision. Each test starts
    /// as the Connect button does after a passed licence check: connectConsole, then PreSync when
    /// the sync is wanted.
    /// </summary>
    [Collection("MixEngine")]
    public class SysExTests : IDisposable
    {
        /// <summary>
        /// Each entry is the message text, a space and its code, such as "Sync Complete 0" or
        /// "Connection Lost! -99", so the asserts can match whole strings.
        /// </summary>
        readonly List<string> messages = new List<string>();
        /// <summary>
        /// Entries are "param channel value", such as "Fader 3 777". The paramIndex is dropped.
        /// </summary>
        readonly List<string> changes = new List<string>();

        /// <summary>
        /// The phase is set to PostSync before connecting, so the connection starts without a sync.
        /// The engine is started and the console type set before the events are attached.
        /// connectConsole returns 1 when the link opens.
        /// </summary>
        void connect(string consoleType)
        {
            MixEngine.startEngine();
            MixEngine.setConsoleType(consoleType);
            MixEngine.NewMessage += surfaceMessage;
            MixEngine.ChannelChanged += channelChanged;
            MixEngine.connPhase = ConnectionPhase.PostSync;
            Assert.Equal(1, MixEngine.connectConsole(StandInConsole.Name, StandInConsole.Name));
        }

        public void Dispose()
        {
            // Silent is reset here, so a later test is not left with a console that never answers.
            MixEngine.disconnectConsole();
            StandInConsole.Silent = false;
            MixEngine.NewMessage -= surfaceMessage;
            MixEngine.ChannelChanged -= channelChanged;
        }

        void surfaceMessage(string message, int code) { lock (messages) messages.Add(message + " " + code); }

        void channelChanged(Channel.Pr param, int channel, int paramIndex, int value) { lock (changes) changes.Add(param + " " + channel + " " + value); }

        /// <summary>
        /// Polls every 20 ms until the condition holds or the time runs out. The last call to done
        /// decides, so a condition met exactly at the limit still passes.
        /// </summary>
        static bool waitFor(Func<bool> done, int milliseconds)
        {
            Stopwatch wait = Stopwatch.StartNew();
            while (!done() && wait.ElapsedMilliseconds < milliseconds) Thread.Sleep(20);
            return done();
        }

        static void syncAndWait(int milliseconds)
        {
            // Setting PreSync starts the sync, and the engine moves the phase back to PostSync
            // when it finishes.
            MixEngine.connPhase = ConnectionPhase.PreSync;
            Assert.True(waitFor(() => MixEngine.connPhase == ConnectionPhase.PostSync, milliseconds));
        }

        /// <summary>
        /// Array.CopyTo throws if the bytes run past the end of the image.
        /// </summary>
        static void put(byte[] image, int offset, params byte[] bytes) { bytes.CopyTo(image, offset); }

        [Fact]
        public void LS9SyncFillsTheModelFromTheSceneDump()
        {
            // An LS9 v1.30+ scene (layout byte 1) at the offsets processDumpLS9 reads.
            byte[] image = new byte[0x4480];
            put(image, 0, System.Text.Encoding.ASCII.GetBytes("Opening"));
            // Layout byte 1 selects the v1.30+ offsets.
            put(image, 0x11, 1);
            // Bit 1 set and bit 0 clear give input 2 on and input 1 off.
            put(image, 0x5F3, 0x02);                                  // input 1 off, input 2 on
            // Two big-endian 16-bit faders: 0x0320 is 800 and 0x0258 is 600.
            put(image, 0x68C, 0x03, 0x20, 0x02, 0x58);                // faders 800, 600
            // The first four characters of the two names.
            put(image, 0x4008, System.Text.Encoding.ASCII.GetBytes("KickSnar"));
            // The second halves are "In" padded with nulls and "e", so the names read back as
            // "KickIn" and "Snare".
            put(image, 0x4128, System.Text.Encoding.ASCII.GetBytes("In\0\0e"));
            // GEQ index 2 and band index 4, two bytes each. 0xFFDD read as a signed 16-bit value
            // is -35.
            put(image, 0x3536 + 2 * 2 + 4 * 16, 0xFF, 0xDD);          // GEQ 3, band 5: -35
            StandInConsole.SceneImage = image;
            StandInConsole.SceneNames[5] = "Finale";
            connect("Yamaha LS9-32");

            syncAndWait(10000);

            Assert.Contains("Sync Complete 0", messages);
            Assert.Equal(new object[] { 800, 0, "KickIn" }, new object[] { MixEngine.chData[0].getParam(Channel.Pr.Fader), MixEngine.chData[0].getParam(Channel.Pr.On), MixEngine.chData[0].name });
            Assert.Equal(new object[] { 600, 1, "Snare" }, new object[] { MixEngine.chData[1].getParam(Channel.Pr.Fader), MixEngine.chData[1].getParam(Channel.Pr.On), MixEngine.chData[1].name });
            Assert.Equal(-35, MixEngine.GEQData[2]._Band[4]);
            Assert.Equal("Opening", Console.sceneName);

            // The scene list asks the library for names, and the replies fill it.
            MixEngine.reqParam("SceneName", 5);
            // The name reply comes back asynchronously, so the test waits for it.
            Assert.True(waitFor(() => MixEngine.sceneData[5].sceneName == "Finale", 10000));
            Assert.True(MixEngine.sceneData[5].isValid);
        }

        [Fact]
        public void O1V96SyncAsksEveryParameterAndFillsTheModel()
        {
            lock (StandInConsole.Values)
            {
                StandInConsole.Values["7F011C0000"] = 800;            // faders
                StandInConsole.Values["7F011C0001"] = 600;
                StandInConsole.Values["7F011A0000"] = 0;              // on
                StandInConsole.Values["7F011A0001"] = 1;
                // The value must come back as -20, not as a large positive number.
                StandInConsole.Values["7F011B0000"] = -20;            // pan, a negative 28-bit value
                for (int i = 0; i < 4; i++)
                {
                    // One name character per key, with the character index in the key, stored as
                    // its character code.
                    StandInConsole.Values["0D02040" + i + "00"] = "Kick"[i];
                    StandInConsole.Values["0D02040" + i + "01"] = "Snar"[i];
                }
                StandInConsole.SceneNames[3] = "Verse";
            }
            connect("Yamaha 01V96");

            syncAndWait(60000);

            Assert.Contains("Sync Complete 0", messages);
            // An empty queue shows that every request made during the sync was answered.
            Assert.Empty(MixEngine.reqQueue);
            Assert.Equal(new object[] { 800, 0, -20, "Kick" }, new object[] { MixEngine.chData[0].getParam(Channel.Pr.Fader), MixEngine.chData[0].getParam(Channel.Pr.On), MixEngine.chData[0].getParam(Channel.Pr.Pan), MixEngine.chData[0].name });
            Assert.Equal(new object[] { 600, 1, "Snar" }, new object[] { MixEngine.chData[1].getParam(Channel.Pr.Fader), MixEngine.chData[1].getParam(Channel.Pr.On), MixEngine.chData[1].name });
            Assert.Equal("Verse", MixEngine.sceneData[3].sceneName);
            Assert.True(MixEngine.sceneData[3].isValid);
        }

        [Fact]
        public void ConsoleChangeReachesTheModelAndIsNotSentBack()
        {
            connect("Yamaha LS9-32");

            // Input 4's fader moved on the console.
            StandInConsole.Change("1201003300000003", 777);

            // The model is checked first, then the ChannelChanged event.
            Assert.True(waitFor(() => MixEngine.chData[3].getParam(Channel.Pr.Fader) == 777, 10000));
            Assert.True(waitFor(() => { lock (changes) return changes.Contains("Fader 3 777"); }, 1000));
            // Were it queued back, the send thread would set the console to 777 again.
            lock (StandInConsole.Values) StandInConsole.Values["1201003300000003"] = 5;
            // Gives the send thread time to resend if the change had been queued back.
            Thread.Sleep(300);
            Assert.Equal(5, StandInConsole.Values["1201003300000003"]);
        }

        [Fact]
        public void MeterFramesSetTheStripMeters()
        {
            // The level under key "0001" is expected on chData[1], the second strip.
            lock (StandInConsole.Values) StandInConsole.Levels["0001"] = 90;
            connect("Yamaha LS9-32");

            // As the surface's refreshMeters asks them.
            MixEngine.reqParam("InputMeterRange", 0, 2, 127);

            Assert.True(waitFor(() => MixEngine.chData[1].getParam(Channel.Pr.MeterPre) == 90, 10000));
            Assert.True(waitFor(() => { lock (changes) return changes.Contains("MeterPre 1 90"); }, 1000));
            MixEngine.reqParam("StopMeter", 0, 0);
        }

        [Fact]
        public void SilentConsoleMakesTheLinkBadThenLost()
        {
            StandInConsole.Silent = true;
            connect("Yamaha LS9-32");

            // 6 s of silence, then any message from the console.
            MixEngine.heartBeats = 121;
            Assert.True(waitFor(() => MixEngine.connStatus == ConnectionStatus.Bad, 2000));
            // Any incoming message restores Connected.
            StandInConsole.Change("1201003300000003", 10);
            Assert.True(waitFor(() => MixEngine.connStatus == ConnectionStatus.Connected, 2000));

            // 6 s, then 15 s of silence.
            MixEngine.heartBeats = 121;
            Assert.True(waitFor(() => MixEngine.connStatus == ConnectionStatus.Bad, 2000));
            // 301 beats is past 15 s, the limit for Lost.
            MixEngine.heartBeats = 301;
            Assert.True(waitFor(() => MixEngine.connStatus == ConnectionStatus.Disconnected, 2000));
            Assert.Contains("Connection Bad... -97", messages);
            Assert.Contains("Connection Lost! -99", messages);
        }

        [Fact]
        public void IdleConsoleKeepsTheLink()
        {
            connect("Yamaha LS9-32");

            // 5 s of nothing asked: the console's sign of life comes before the Bad limit.
            MixEngine.heartBeats = 100;
            Assert.True(waitFor(() => MixEngine.heartBeats < 100, 2000));
            Assert.Equal(ConnectionStatus.Connected, MixEngine.connStatus);
            Assert.DoesNotContain("Connection Bad... -97", messages);
        }
    }
}
