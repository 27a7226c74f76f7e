using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using mivano;
using ProtoBuf;
using Sanford.Multimedia.Midi;
using Xunit;

namespace DordeTec.Tests
{
    /// <summary>
    /// The remote-client server as the program runs it (engine start-up, FaderService.start on a
    /// port), driven over loopback by clients that frame each BaseMessage with a 4-byte big-endian
    /// length. Users are added through the server's own user list, kept in a temporary AppData.
    /// </summary>
    [Collection("MixEngine")]
    public class FaderServiceTests : IDisposable
    {
        /// <summary>
        /// Zero until the first instance has started the engine and server; being static, it keeps
        /// them running for every later instance in the run.
        /// </summary>
        static int port;
        readonly List<Client> clients = new List<Client>();

        public FaderServiceTests()
        {
            if (port == 0)
            {
                // Set before the engine starts, so its settings folder resolves under the
                // temporary directory.
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "DordeTec.Tests")).FullName);
                MixEngine.startEngine();
                // Binding port 0 lets the operating system pick a free port; the probe is stopped
                // so the server can bind that same number.
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                Assert.True(MixEngine.faderServer.start(IPAddress.Loopback, port));
                MixEngine.faderServer.updateUser(new UserRecord { userName = "alice", passHash = "hashA", active = true });
                MixEngine.faderServer.updateUser(new UserRecord { userName = "bob", passHash = "hashB", active = true });
                // carol is stored inactive, for the denial case in LoginIsDenied.
                MixEngine.faderServer.updateUser(new UserRecord { userName = "carol", passHash = "hashC", active = false });
            }
            MixEngine.setConsoleType(DordeTec.Properties.Settings.Default.ConsoleType);
            // A passed server-key check allows 99 clients.
            MixEngine.licenseClients = 99;
            MixEngine.NewMessage += surfaceMessage;
            MixEngine.connPhase = ConnectionPhase.PostSync;
            Assert.Equal(1, MixEngine.connectConsole(StandInConsole.Name, StandInConsole.Name));
        }

        public void Dispose()
        {
            // Closes every socket made through login, so the next test starts with no client
            // connections of its own on the shared server.
            clients.ForEach(c => c.tcp.Close());
            MixEngine.disconnectConsole();
            MixEngine.NewMessage -= surfaceMessage;
        }

        /// <summary>
        /// Subscribed to NewMessage in the constructor; it ignores each message and code it
        /// receives.
        /// </summary>
        static void surfaceMessage(string message, int code) { }

        class Client
        {
            public readonly TcpClient tcp = new TcpClient();
            NetworkStream stream;
            public uint session;

            // Connects and sends the login; the answer is in reply.
            public Client(string user, string pass, string version = "20151201.0")
            {
                tcp.Connect(IPAddress.Loopback, port);
                stream = tcp.GetStream();
                // With a 3 second limit, a message that never comes makes Read throw an
                // IOException instead of blocking the test forever.
                stream.ReadTimeout = 3000;
                send(new BaseMessage { userName = user, passHash = pass, version = version });
                // Messages without genMessage that arrive before the login answer are dropped.
                reply = next(m => m.genMessage != null);
                // session is zero until here, so the login goes out with session 0; every later
                // send carries this value.
                session = reply.sessionID;
            }
            public BaseMessage reply;

            // 4-byte big-endian length, then the message.
            public void send(BaseMessage message)
            {
                message.sessionID = session;
                MemoryStream body = new MemoryStream();
                Serializer.Serialize(body, message);
                // HostToNetworkOrder puts the length in big-endian order before GetBytes; a
                // 300-byte body is prefixed with 00 00 01 2C.
                stream.Write(BitConverter.GetBytes(IPAddress.HostToNetworkOrder((int)body.Length)), 0, 4);
                stream.Write(body.ToArray(), 0, (int)body.Length);
            }

            public void send(CmdParam command, int channelLo = 0, int channelHi = 0, ChParam param = ChParam.CH_NONE)
            {
                send(new BaseMessage { command = new Command { command = command, channelLo = channelLo, channelHi = channelHi, param = param } });
            }

            byte[] read(int count)
            {
                byte[] data = new byte[count];
                // Read may return fewer bytes than asked, so the loop continues until count bytes
                // are in; a return of 0 means the server closed the connection.
                for (int got = 0, n; got < count; got += n)
                    if ((n = stream.Read(data, got, count - got)) == 0) throw new EndOfStreamException();
                return data;
            }

            public BaseMessage receive()
            {
                // The inner read takes the 4-byte prefix, which gives the length of the body read
                // next.
                return Serializer.Deserialize<BaseMessage>(new MemoryStream(read(IPAddress.NetworkToHostOrder(BitConverter.ToInt32(read(4), 0)))));
            }

            // The next message that is wanted; the ones before it go to skipped.
            public BaseMessage next(Func<BaseMessage, bool> wanted, List<BaseMessage> skipped = null)
            {
                // Returns only with a wanted message; if none comes, the read timeout ends the
                // wait with an IOException.
                for (BaseMessage message = receive(); ; message = receive())
                {
                    if (wanted(message)) return message;
                    if (skipped != null) skipped.Add(message);
                }
            }

            public ChannelParam next(ChParam param, int channel)
            {
                return next(m => m.channelParam != null && m.channelParam.param == param && m.channelParam.channel == channel).channelParam;
            }
        }

        Client login(string user, string pass, string version = "20151201.0")
        {
            Client client = new Client(user, pass, version);
            // Kept in clients so Dispose closes it.
            clients.Add(client);
            return client;
        }

        // Whether the stand-in console comes to hold the value at the address.
        static bool consoleHolds(string address, int value)
        {
            int held;
            // Polls for up to 10 seconds, because console writes arrive asynchronously; held is
            // compared only after TryGetValue has set it.
            return SpinWait.SpinUntil(() => StandInConsole.Values.TryGetValue(address, out held) && held == value, 10000);
        }

        [Fact]
        public void LoginGivesAuthAndSession()
        {
            // The name is sent capitalised and the reply carries the stored lower-case name, so
            // the test expects the lookup to ignore case.
            BaseMessage reply = login("Alice", "hashA").reply;
            Assert.Equal(MsgType.MSG_AUTH, reply.genMessage.msgtype);
            Assert.NotEqual(0u, reply.sessionID);
            Assert.Equal("alice", reply.userRecord.userName);
        }

        [Theory]
        [InlineData("nobody", "hashA", "20151201.0", "User does not exist.")]
        [InlineData("alice", "wrong", "20151201.0", "Password does not match.")]
        [InlineData("carol", "hashC", "20151201.0", "User not enabled.")]
        [InlineData("alice", "hashA", "20120101.0", "Please update DordeTec mobile client.\n(Server is 3.x)")]
        public void LoginIsDenied(string user, string pass, string version, string text)
        {
            Client a = login(user, pass, version);
            Assert.Equal(MsgType.MSG_DENIED, a.reply.genMessage.msgtype);
            Assert.Equal(text, a.reply.genMessage.message);
            // After a denial the server closes the connection, so the next read meets end of
            // stream rather than the timeout.
            Assert.Throws<EndOfStreamException>(() => a.receive());
        }

        [Fact]
        public void OtherSessionIsBlocked()
        {
            Client a = login("alice", "hashA");
            // One past the issued ID, so the server sees a session that is not this client's.
            a.session++;
            a.send(CmdParam.CMD_GETSYS);
            // The predicate also accepts sysStatus so that an unblocked answer fails at once (its
            // genMessage is null) instead of waiting for the read timeout.
            Assert.Equal("Transaction blocked.", a.next(m => m.genMessage != null || m.sysStatus != null).genMessage.message);
        }

        [Fact]
        public void ClientsBeyondLicenceAreDenied()
        {
            MixEngine.licenseClients = 1;
            // Connections closed by earlier tests may still be counted; waiting up to 3 seconds
            // for none lets alice take the single slot.
            SpinWait.SpinUntil(() => MixEngine.faderServer.workerSockets.Count == 0, 3000);
            login("alice", "hashA");
            Assert.Equal("Server user limit exceeded.", login("bob", "hashB").reply.genMessage.message);
        }

        [Fact]
        public void SyncCommandsAnswerFromModel()
        {
            MixEngine.chData[5].setParam("CONSOLE", Channel.Pr.Fader, 0, 612);
            MixEngine.chData[5].setParam("CONSOLE", Channel.Pr.Name, 0, "Vox");
            MixEngine.setParam("CONSOLE", 3, MixEngine.Pr.GEQBand, 6, -21);
            MixEngine.setParam("CONSOLE", 2, MixEngine.Pr.MuteMaster, 0, 1);
            Client a = login("alice", "hashA");
            a.send(CmdParam.CMD_GETSYS);
            SystemStatus sys = a.next(m => m.sysStatus != null).sysStatus;
            Assert.Equal(new[] { Console.maxInputs, MixEngine.chOffsetStereo, (int)Console.type }, new[] { sys.maxInputs, sys.chOffsetStereo, sys.consoleType });
            a.send(CmdParam.CMD_CHANNELSYNC, 5);
            ChannelSync channel = a.next(m => m.channelSync != null).channelSync;
            Assert.Equal(new object[] { 612, "Vox" }, new object[] { channel.Fader, channel.Name });
            a.send(CmdParam.CMD_BUSSYNC, MixEngine.chOffsetStereo);
            BusSync bus = a.next(m => m.busSync != null).busSync;
            // Level is indexed by channel, so index 5 holds the 612 set on channel 5 above.
            Assert.Equal(new[] { MixEngine.chOffsetStereo + 3, 612 }, new[] { bus.Name.Count, bus.Level[5] });
            a.send(CmdParam.CMD_GEQSYNC, 3);
            Assert.Equal(-21, a.next(m => m.geqSync != null).geqSync.GEQBand[6]);
            a.send(CmdParam.CMD_RACKSYNC);
            // RACKSYNC answers with one message per slot, 0 to 15, each matched by its RackSlot.
            for (int i = 0; i < 16; i++)
                Assert.Equal(MixEngine.RackData[i]._type, a.next(m => m.rackSync != null && m.rackSync.RackSlot == i).rackSync.RackType);
            a.send(CmdParam.CMD_MUTEMASTERSYNC);
            Assert.Equal(MixEngine.muteGroup.Select(g => g.muted ? 1 : 0), a.next(m => m.generalParam != null).generalParam.value);
            a.send(CmdParam.CMD_SYNCPARAM, 4, 6, ChParam.CH_FADER);
            // The fader sync for channels 4 to 6 comes as one message for channel 4, so value[1]
            // is channel 5's fader.
            Assert.Equal(612, a.next(ChParam.CH_FADER, 4).value[1]);
            // Consumes the CH_NONE message on channel 0 that ends the reply, so it is not taken as
            // part of the next command's answer.
            a.next(ChParam.CH_NONE, 0);
            a.send(CmdParam.CMD_SYNCCHANNEL, 4, 6);
            // SYNCCHANNEL sends the name before the fader; both lists start at channel 4, so index
            // 1 is channel 5.
            Assert.Equal("Vox", a.next(ChParam.CH_NAME, 4).valuestr[1]);
            Assert.Equal(612, a.next(ChParam.CH_FADER, 4).value[1]);
            a.next(ChParam.CH_NONE, 0);
            // An output port message carries the kind of its parameter.
            MemoryStream body = new MemoryStream();
            // A round trip through the serializer only; no server takes part.
            Serializer.Serialize(body, new OutportParam { param = GenParam.GEN_OUT_ATT, index = 3, value = -12 });
            body.Position = 0;
            Assert.Equal(GenParam.GEN_OUT_ATT, Serializer.Deserialize<OutportParam>(body).param);
        }

        [Fact]
        public void ClientChangeReachesModelConsoleAndOtherClientOnly()
        {
            Client a = login("alice", "hashA"), b = login("bob", "hashB");
            // Adding 101 modulo 1024 gives a value other than the current one and within 0 to
            // 1023; a current fader of 1000 gives 77.
            int fader = (MixEngine.chData[3].getParam(Channel.Pr.Fader) + 101) % 1024;
            a.send(new BaseMessage { channelParam = new ChannelParam { channel = 3, param = ChParam.CH_FADER, value = { fader } } });
            // b receives the change that a made, carried in value[0].
            Assert.Equal(fader, b.next(ChParam.CH_FADER, 3).value[0]);
            Assert.Equal(fader, MixEngine.chData[3].getParam(Channel.Pr.Fader));
            Assert.True(consoleHolds("1201003300000003", fader));

            a.send(new BaseMessage { geqSetParam = new GEQSetParam { rack = 3, index = 5, param = GEQParam.GEQ_BAND, value = { -17 } } });
            Assert.Equal(-17, b.next(m => m.geqSetParam != null).geqSetParam.value[0]);
            Assert.Equal(-17, MixEngine.GEQData[3]._Band[5]);
            Assert.True(consoleHolds("1201007F000E0003", -17));

            a.send(new BaseMessage { generalParam = new GeneralParam { index = 4, param = GenParam.GEN_MUTEMASTER, value = { 1 } } });
            Assert.Equal(4, b.next(m => m.generalParam != null).generalParam.index);
            Assert.True(MixEngine.muteGroup[4].muted);
            Assert.True(consoleHolds("1201015500000004", 1));

            // Anything sent back to a would arrive before the answer to its next command.
            List<BaseMessage> before = new List<BaseMessage>();
            a.send(CmdParam.CMD_GETSYS);
            // Messages before the SystemStatus are collected in before rather than dropped.
            a.next(m => m.sysStatus != null, before);
            Assert.DoesNotContain(before, m => m.channelParam != null || m.geqSetParam != null || m.generalParam != null);
        }

        [Fact]
        public void SurfaceAndConsoleChangesGoToAllClients()
        {
            Client a = login("alice", "hashA"), b = login("bob", "hashB");
            int fader = (MixEngine.chData[6].getParam(Channel.Pr.Fader) + 101) % 1024;
            // Set with the "UI" source, so no client sent it and both are expected to receive it.
            MixEngine.chData[6].setParam("UI", Channel.Pr.Fader, 0, fader);
            Assert.Equal(fader, a.next(ChParam.CH_FADER, 6).value[0]);
            Assert.Equal(fader, b.next(ChParam.CH_FADER, 6).value[0]);

            // The console holds another value; asked for it, it tells the engine.
            StandInConsole.Values["1201003300000007"] = 333;
            MixEngine.reqParam(Channel.Pr.Fader, 0, 7);
            Assert.Equal(333, a.next(ChParam.CH_FADER, 7).value[0]);
            Assert.Equal(333, b.next(ChParam.CH_FADER, 7).value[0]);
        }

        [Fact]
        public void HeartbeatReachesClients()
        {
            foreach (Client client in new[] { login("alice", "hashA"), login("bob", "hashB") })
            {
                // The first message after the login reply is expected to be the heartbeat,
                // carrying that client's session.
                BaseMessage beat = client.receive();
                Assert.Equal(client.session, beat.sessionID);
                // The expression is null only when the message has neither genMessage nor
                // channelParam.
                Assert.Null(beat.genMessage ?? (object)beat.channelParam);
            }
        }
    }
}
