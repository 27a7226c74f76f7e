/*
 * Runs a TCP server that lets remote clients log in against a user list kept on disk, then read
 * and change the mixer state held by MixEngine: channels, GEQ racks, effect racks and output
 * ports. start binds the listener and posts an accept. onClientConnect wraps each accepted socket
 * in a SocketPacket, adds it to workerSockets up to MixEngine.licenseClients, and arms
 * WaitForData. OnDataReceived gathers bytes into a per-client buffer, cuts out frames that each
 * carry a 4-byte big-endian length and a protobuf BaseMessage, and passes each one to processProc.
 * processProc checks the login or the session ID, answers sync requests and applies parameter
 * changes. Outgoing data always travels as a length-prefixed BaseMessage stamped with the
 * receiving client's session ID, and the overloads that take a sourcetag send to every client
 * except the one whose tag matches.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Text.RegularExpressions;
using ProtoBuf;
using mivano;

namespace DordeTec
{
    /// <summary>
    /// One instance owns the listening socket, the list of connected clients and the in-memory user
    /// database. The accept callback, the receive callback and the heartbeat timer all run on
    /// thread-pool threads and share workerSockets, which is why the add, remove and broadcast
    /// paths lock that list.
    /// </summary>
    public class FaderService
    {
        /// <summary>
        /// Socket information for each client
        /// </summary>
        public class SocketPacket
        {
            /// <summary>
            /// The accepted connection. It is closed on disconnect, receive errors, any denial,
            /// goodbye or an admin drop. After that its Connected flag turns false, which stops
            /// every single-client sendProto overload from writing to it.
            /// </summary>
            public Socket currentSocket;
            /// <summary>
            /// Taken from clientCount just after the increment at accept time. In this class it
            /// appears only in dropConnection's log line.
            /// </summary>
            public int clientNumber;
            public string message;
            /// <summary>
            /// Set at accept time to "AFLITE_" followed by the remote IP and port. It is passed as
            /// the source of every change this client makes. The broadcast overloads compare it
            /// with their sourcetag argument so that the client a change came from is not sent its
            /// own change back.
            /// </summary>
            public string sourcetag;
            /// <summary>
            /// Zero until a login succeeds; after that a random value of at least 1. Later messages
            /// that carry no user name must echo it, and every message sent to this client carries
            /// it in BaseMessage.sessionID.
            /// </summary>
            public uint sessionID;
            /// <summary>
            /// The logged-in user's ID, left at 0 until login. updateUser matches it against the
            /// changed record so that clients already logged in as that user are told about the new
            /// access, or are cut off.
            /// </summary>
            public uint userID;
            /// <summary>
            /// Version text from the login message, null before login. It is compared as text to
            /// pick the meter default and to filter meter broadcasts, and it is tallied into the
            /// Android and iOS connection maxima.
            /// </summary>
            public string clientVersion;
            /// <summary>
            /// Decides whether meter parameters are sent to this client. It is set at login from a
            /// text comparison of the version, and later a GEN_METERS message can turn it on or
            /// off.
            /// </summary>
            public bool useMeters;
            /// <summary>
            /// Stamped with the current local time whenever a login message with a usable version
            /// gets past the version checks, before the user name is looked up.
            /// </summary>
            public DateTime dtConnected;

            /// <summary>
            /// Number of bytes waiting at the front of msgBuffer that have not yet formed a
            /// complete frame. It is reset to 0 when the buffer would overflow or when a frame
            /// declares a length that is out of range.
            /// </summary>
            public int dataReceived;
            /// <summary>
            /// Each BeginReceive reads at most 64 bytes into this array. OnDataReceived then
            /// appends them to msgBuffer, so a long frame arrives over several receives.
            /// </summary>
            public byte[] recvBuffer = new byte[64];
            /// <summary>
            /// Reassembly buffer for the 4-byte length prefix plus the message body. Pending data
            /// must stay below 512 bytes, otherwise the client is closed. So a complete frame can
            /// take up at most 511 bytes, which leaves 507 for the body.
            /// </summary>
            public byte[] msgBuffer = new byte[512];

            /// <summary>
            /// Stores only the socket and the number. The other fields keep their defaults:
            /// sessionID 0 means not logged in, clientVersion null, useMeters false and
            /// dataReceived 0.
            /// </summary>
            public SocketPacket(Socket new_socket, int new_clientNumber)
            {
                currentSocket = new_socket;
                clientNumber = new_clientNumber;
            }
        }

        /// <summary>
        /// Created on first use in WaitForData and then reused for every client's BeginReceive. The
        /// per-client state travels separately as the async state object, which is the
        /// SocketPacket.
        /// </summary>
        public AsyncCallback pfnWorkerCallBack;

        private Socket mainSocket; // New listening socket for accepting connections.
        /// <summary>
        /// start creates it as a one-shot timer with period -1. tickBeat re-arms it for another two
        /// seconds after each beat, so beats never overlap. Once isOnline is false it is disposed
        /// and set to null.
        /// </summary>
        private System.Threading.Timer timerBeat; // For sending back heartbeats to clients.
        /// <summary>
        /// Incremented with Interlocked for every accepted socket, including ones denied for the
        /// user limit, and never decremented. It numbers connections; it does not count the live
        /// ones.
        /// </summary>
        private int clientCount = 0;

        // Keep a collection of the worker sockets that are to be created so that a worker thread can
        // be assigned to service the request.
        public List<SocketPacket> workerSockets = new List<SocketPacket>(2);

        /// <summary>
        /// Maps wire ChParam codes to Channel.Pr for the parameters a client may set directly
        /// through chData[channel].setParam at index 0. CMD_SYNCCHANNEL also reads through it. A
        /// code missing from this map falls through to the explicit switch in processProc.
        /// </summary>
        private Dictionary<ChParam, Channel.Pr> speakToParam = new Dictionary<ChParam, Channel.Pr>();

        /// <summary>
        /// start sets it true only after the listener is up, and stop sets it false. tickBeat reads
        /// it on each tick to decide between sending a beat and re-arming, or disposing the timer.
        /// </summary>
        public bool isOnline;

        /// <summary>
        /// Created once in the constructor. The hash helpers at the end of the class take an MD5
        /// instance as an argument rather than reading this field.
        /// </summary>
        private MD5 md5Hasher;

        Queue<queueItem> outQueue = new Queue<queueItem>();
        ManualResetEvent outFlag = new ManualResetEvent(false);
        Thread queueThread;
        class queueItem
        {
            public string source;
            public string msg;

            public queueItem()
            {
                source = string.Empty;
                msg = string.Empty;
            }
            public queueItem(string xSource, string xMsg)
            {
                source = xSource;
                msg = xMsg;
            }
        }

        /// <summary>
        /// In-memory user database. The constructor fills it from Users.dat, and storeUserList
        /// rewrites the whole file after each change. Lookups scan it in order, so with duplicate
        /// names or IDs the first match wins.
        /// </summary>
        List<UserRecord> userDB = new List<UserRecord>();

        /// <summary>
        /// Builds the parameter map, creates the MD5 instance and loads the user list. loadUserList
        /// has no error handling, so an exception while reading a damaged user file escapes this
        /// constructor.
        /// </summary>
        public FaderService()
        {
            // Dictionary.Add throws on a duplicate key, so each ChParam may appear only once in
            // this list or construction fails.
            speakToParam.Add(ChParam.CH_BUSTYPE, Channel.Pr.BusType);
            speakToParam.Add(ChParam.CH_PANLINK, Channel.Pr.PanLink);
            speakToParam.Add(ChParam.CH_GROUP, Channel.Pr.Group);
            speakToParam.Add(ChParam.CH_PAIR, Channel.Pr.Pair);
            speakToParam.Add(ChParam.CH_CUE, Channel.Pr.Cue);
            speakToParam.Add(ChParam.CH_PATCHIN, Channel.Pr.PatchIn);
            speakToParam.Add(ChParam.CH_HA, Channel.Pr.HA);
            speakToParam.Add(ChParam.CH_PHANTOM, Channel.Pr.Phantom);
            speakToParam.Add(ChParam.CH_PHASE, Channel.Pr.Phase);
            speakToParam.Add(ChParam.CH_PAN, Channel.Pr.Pan);
            speakToParam.Add(ChParam.CH_ON, Channel.Pr.On);
            speakToParam.Add(ChParam.CH_FADER, Channel.Pr.Fader);
            speakToParam.Add(ChParam.CH_INSERTON, Channel.Pr.InsertOn);
            speakToParam.Add(ChParam.CH_DIRECTOUTON, Channel.Pr.DirectOutOn);
            speakToParam.Add(ChParam.CH_TOSTEREOON, Channel.Pr.ToStereoOn);
            speakToParam.Add(ChParam.CH_TOMONOON, Channel.Pr.ToMonoOn);
            speakToParam.Add(ChParam.CH_EQON, Channel.Pr.EQOn);
            speakToParam.Add(ChParam.CH_EQATT, Channel.Pr.EQAtt);
            speakToParam.Add(ChParam.CH_EQFLATTEN, Channel.Pr.EQFlatten);
            speakToParam.Add(ChParam.CH_EQ1HPFON, Channel.Pr.EQ1HPFOn);
            speakToParam.Add(ChParam.CH_EQ1TYPE, Channel.Pr.EQ1Type);
            speakToParam.Add(ChParam.CH_EQ4LPFON, Channel.Pr.EQ4LPFOn);
            speakToParam.Add(ChParam.CH_EQ4TYPE, Channel.Pr.EQ4Type);
            speakToParam.Add(ChParam.CH_EQHPFFREQ, Channel.Pr.EQHPFFreq);
            speakToParam.Add(ChParam.CH_EQHPFON, Channel.Pr.EQHPFOn);
            speakToParam.Add(ChParam.CH_EQ1G, Channel.Pr.EQ1G);
            speakToParam.Add(ChParam.CH_EQ2G, Channel.Pr.EQ2G);
            speakToParam.Add(ChParam.CH_EQ3G, Channel.Pr.EQ3G);
            speakToParam.Add(ChParam.CH_EQ4G, Channel.Pr.EQ4G);
            speakToParam.Add(ChParam.CH_EQ1F, Channel.Pr.EQ1F);
            speakToParam.Add(ChParam.CH_EQ2F, Channel.Pr.EQ2F);
            speakToParam.Add(ChParam.CH_EQ3F, Channel.Pr.EQ3F);
            speakToParam.Add(ChParam.CH_EQ4F, Channel.Pr.EQ4F);
            speakToParam.Add(ChParam.CH_EQ1Q, Channel.Pr.EQ1Q);
            speakToParam.Add(ChParam.CH_EQ2Q, Channel.Pr.EQ2Q);
            speakToParam.Add(ChParam.CH_EQ3Q, Channel.Pr.EQ3Q);
            speakToParam.Add(ChParam.CH_EQ4Q, Channel.Pr.EQ4Q);
            // The first dynamics block maps a Decay parameter where the second maps Release. The
            // wire codes split the same way, so the two blocks are not interchangeable.
            speakToParam.Add(ChParam.CH_DYN0ON, Channel.Pr.Dyn0On);
            speakToParam.Add(ChParam.CH_DYN0TYPE, Channel.Pr.Dyn0Type);
            speakToParam.Add(ChParam.CH_DYN0ATTACK, Channel.Pr.Dyn0Attack);
            speakToParam.Add(ChParam.CH_DYN0RANGE, Channel.Pr.Dyn0Range);
            speakToParam.Add(ChParam.CH_DYN0HOLD, Channel.Pr.Dyn0Hold);
            speakToParam.Add(ChParam.CH_DYN0DECAY, Channel.Pr.Dyn0Decay);
            speakToParam.Add(ChParam.CH_DYN0RATIO, Channel.Pr.Dyn0Ratio);
            speakToParam.Add(ChParam.CH_DYN0GAIN, Channel.Pr.Dyn0Gain);
            speakToParam.Add(ChParam.CH_DYN0KNEE, Channel.Pr.Dyn0Knee);
            speakToParam.Add(ChParam.CH_DYN0THRESHOLD, Channel.Pr.Dyn0Threshold);
            speakToParam.Add(ChParam.CH_DYN1ON, Channel.Pr.Dyn1On);
            speakToParam.Add(ChParam.CH_DYN1TYPE, Channel.Pr.Dyn1Type);
            speakToParam.Add(ChParam.CH_DYN1ATTACK, Channel.Pr.Dyn1Attack);
            speakToParam.Add(ChParam.CH_DYN1RANGE, Channel.Pr.Dyn1Range);
            speakToParam.Add(ChParam.CH_DYN1HOLD, Channel.Pr.Dyn1Hold);
            speakToParam.Add(ChParam.CH_DYN1RELEASE, Channel.Pr.Dyn1Release);
            speakToParam.Add(ChParam.CH_DYN1RATIO, Channel.Pr.Dyn1Ratio);
            speakToParam.Add(ChParam.CH_DYN1GAIN, Channel.Pr.Dyn1Gain);
            speakToParam.Add(ChParam.CH_DYN1KNEE, Channel.Pr.Dyn1Knee);
            speakToParam.Add(ChParam.CH_DYN1THRESHOLD, Channel.Pr.Dyn1Threshold);

            md5Hasher = MD5.Create();

            // When Users.dat does not exist the list stays empty. Then no client can log in until
            // updateUser adds a user.
            loadUserList();
        }

        /// <summary>
        /// Find a user in the the database. Returns NULL if not found.
        /// </summary>
        public UserRecord findUser(string username)
        {
            // Both sides are lowered before comparing, so "Admin" finds "admin". The argument must
            // not be null, because ToLower is called on it.
            return userDB.Find(u => u.userName.ToLower() == username.ToLower());
        }
        /// <summary>
        /// Find a user in the database using ID. Returns NULL if not found.
        /// </summary>
        public UserRecord findUser(uint userid)
        {
            // Exact match on the numeric ID. updateUser never hands out 0 to a new user, because
            // it counts up from the largest existing ID.
            return userDB.Find(u => u.userId == userid);
        }

        /// <summary>
        /// Returns a list of users for export.
        /// </summary>
        /// <returns></returns>
        public List<UserRecord> listUsers()
        {
            // Sorts userDB itself with culture-aware string comparison and returns the live list
            // rather than a copy. Every later lookup therefore sees the sorted order, and changes
            // the caller makes to the list affect the database.
            userDB.Sort((u1, u2) => u1.userName.CompareTo(u2.userName));
            return userDB;
        }

        /// <summary>
        /// Disable a user by ID.
        /// </summary>
        public void disableUser(uint userid)
        {
            // An unknown ID does nothing. Otherwise the stored record is marked inactive and
            // passed to updateUser, which saves it, sends MSG_DENIED to every client logged in as
            // that user and closes their sockets.
            UserRecord user = findUser(userid);
            if (user != null)
            {
                user.active = false;
                updateUser(user);
            }
        }

        /// <summary>
        /// Update an existing user, or add a new one when the ID is unknown.
        /// Logged-in clients of the user are told about the new access.
        /// </summary>
        public bool updateUser(UserRecord user)
        {
            try
            {
                // An empty name is refused with false before anything changes. A name check for
                // new users happens later, against the existing names.
                if (user.userName == "")
                    return false;

                // ID 0 always means a new user. A non-zero ID that is not found also falls through
                // to the new-user path below, where its ID is replaced.
                if (user.userId != 0)
                {
                    int index = userDB.FindIndex(u => u.userId == user.userId);
                    if (index >= 0)
                    {
                        // The caller's object replaces the stored one, so userDB and the caller
                        // now share that record.
                        userDB[index] = user;
                        // Every client logged in under this ID is handled, so one user can have
                        // several clients open. Clients that have not logged in carry userID 0 and
                        // never match here, because this branch needs a non-zero ID.
                        for (int i = workerSockets.Count - 1; i >= 0; i--)
                        {
                            if (workerSockets[i].userID == user.userId)
                            {
                                // The socket is closed with a two-second linger, so the queued
                                // denial can still go out. The entry leaves workerSockets later,
                                // when its pending receive completes and finds the socket closed.
                                if (!user.active)
                                {
                                    MixEngine.logDebug("User " + user.userName + " not active.");
                                    GenMessage genMsg = new GenMessage();
                                    genMsg.msgtype = MsgType.MSG_DENIED;
                                    genMsg.message = "User not enabled.";
                                    sendProto(genMsg, workerSockets[i]);
                                    workerSockets[i].currentSocket.Close(2);
                                }
                                else
                                {
                                    // A fresh MSG_AUTH carrying the updated record lets the client
                                    // take up its new rights without logging in again. The
                                    // BaseMessage overload of sendProto stamps the client's own
                                    // session ID on it.
                                    GenMessage genMsg = new GenMessage();
                                    genMsg.msgtype = MsgType.MSG_AUTH;
                                    genMsg.message = "Logged in";
                                    BaseMessage baseMsg = new BaseMessage();
                                    baseMsg.genMessage = genMsg;
                                    baseMsg.userRecord = user;
                                    baseMsg.version = "20151123";
                                    sendProto(baseMsg, workerSockets[i]);
                                }
                                MixEngine.logDebug("Access changed for logged-in user " + user.userName);
                            }
                        }
                        // The file is rewritten only after all connected clients have been
                        // handled. Any exception from the write is caught below, and the method
                        // returns false.
                        storeUserList();
                        return true;
                    }
                }

                // New user: give it the next free ID, unless the name is taken.
                user.userId = 0;
                // The loop tracks the largest ID and leaves early on an exact, case-sensitive name
                // match. Worked example: with existing IDs 1, 4 and 2 the new user gets 5. With an
                // empty list the ID goes from 0 to 1. On a name clash the caller's object keeps
                // whatever partial maximum had been reached.
                foreach (UserRecord existing in userDB)
                {
                    user.userId = Math.Max(user.userId, existing.userId);
                    if (user.userName == existing.userName)
                        return false;
                }
                user.userId++;
                // The caller's own object is stored, so later changes to it show up in userDB.
                userDB.Add(user);
                storeUserList();
                return true;
            }
            catch (Exception ex)
            {
                MixEngine.logDebug("ERROR - Could not save User database due to: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Matches by ID only. An ID of 0 or an unknown ID returns false. Connected clients of the
        /// removed user are not touched here. An exception from storeUserList is not caught in this
        /// method.
        /// </summary>
        public bool deleteUser(UserRecord user)
        {
            if (user.userId != 0)
            {
                int index = userDB.FindIndex(u => u.userId == user.userId);
                if (index >= 0)
                {
                    userDB.RemoveAt(index);
                    storeUserList();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Writes %AppData%\DordeTec\Users.dat, creating the folder if needed. File.Create
        /// truncates any existing file, so each call rewrites the whole list in userDB's current
        /// order. It always returns true; failures surface only as exceptions.
        /// </summary>
        public bool storeUserList()
        {
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            folder += "\\DordeTec";
            if (!Directory.Exists(folder))
                Directory.CreateDirectory(folder);

            using (FileStream fs = File.Create(folder + "\\Users.dat"))
            {
                foreach (UserRecord user in userDB)
                {
                    // Each record gets a 4-byte little-endian length prefix (Fixed32).
                    // loadUserList must read with the same style, and it differs from the
                    // big-endian prefix used on the network.
                    ProtoBuf.Serializer.SerializeWithLengthPrefix(fs, user, ProtoBuf.PrefixStyle.Fixed32);
                }
            }
            return true;
        }

        /// <summary>
        /// Reads the file frame by frame until DeserializeWithLengthPrefix returns null at the end
        /// of the stream. The list is cleared only after the file opens, so a missing file leaves
        /// userDB as it was. It always returns true.
        /// </summary>
        public bool loadUserList()
        {
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            folder += "\\DordeTec";
            if (File.Exists(folder + "\\Users.dat"))
            {
                using (FileStream fs = File.OpenRead(folder + "\\Users.dat"))
                {
                    userDB.Clear();
                    // Uses the same Fixed32 prefix style as storeUserList; the two must be changed
                    // together.
                    UserRecord user = ProtoBuf.Serializer.DeserializeWithLengthPrefix<UserRecord>(fs, ProtoBuf.PrefixStyle.Fixed32);
                    while (user != null)
                    {
                        userDB.Add(user);
                        user = ProtoBuf.Serializer.DeserializeWithLengthPrefix<UserRecord>(fs, ProtoBuf.PrefixStyle.Fixed32);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Listens on all IPv4 interfaces (IPAddress.Any) at serverPort with a backlog of 5, posts
        /// the first accept and starts the heartbeat. Only a SocketException is caught, and it
        /// gives false plus a user-facing error. Any other exception reaches the caller.
        /// </summary>
        public bool start(IPAddress serverIP, int serverPort)
        {
            try
            {
                mainSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

                // Bind the listening socket to the port
                IPEndPoint ipLocal = new IPEndPoint(IPAddress.Any, serverPort);
                mainSocket.Bind(ipLocal);
                // Only one accept is ever pending. onClientConnect posts the next one after
                // handling each connection, which keeps the loop going until the listener is
                // closed.
                mainSocket.Listen(5);

                // Start listening to the port.
                mainSocket.BeginAccept(new AsyncCallback(onClientConnect), null);

                // A due time of 2 s with a period of -1 ms, which is Timeout.Infinite, makes this
                // a single firing. tickBeat re-arms it each time.
                timerBeat = new System.Threading.Timer(tickBeat, null, TimeSpan.FromSeconds(2), TimeSpan.FromMilliseconds(-1));

                // Set last, so a failure in Bind, Listen or BeginAccept leaves the service
                // offline.
                isOnline = true;

                return true;
            }
            catch (SocketException se)
            {
                MixEngine.logDebug("FaderService.start(): Socket Error: " + se.Message);
                MixEngine.logError("FaderService", "Server", "Could not start server - is the port already in use?\nTry restarting DordeTec or rebooting the computer.\nIf the problem continues, another program is using this port. Try another number (be sure to enter same number in Remote Clients.)");
            }

            return false;
        }

        /// <summary>
        /// Clears isOnline first, so the next heartbeat tick disposes the timer instead of
        /// re-arming it. Then it closes the listener and every client. It always returns true, even
        /// if closing failed and was only logged.
        /// </summary>
        public bool stop()
        {
            try
            {
                isOnline = false;
                CloseSockets();
            }
            catch (Exception ex)
            {
                MixEngine.logDebug("FaderService.stop() Error: " + ex.Message);
            }

            return true;
        }

        /// <summary>
        /// While online, it broadcasts an empty BaseMessage under the tag "SYSTEM". No client tag
        /// equals "SYSTEM" because client tags start with "AFLITE_", so every connected client
        /// receives it, each copy carrying that client's session ID. The timer is re-armed only
        /// after the sends finish.
        /// </summary>
        private void tickBeat(object state)
        {
            try
            {
                if (isOnline)
                {
                    sendProto("SYSTEM", new BaseMessage());
                    // Because re-arming comes after the sends, the real gap between beats is two
                    // seconds plus the time the fan-out took.
                    timerBeat.Change(TimeSpan.FromSeconds(2), TimeSpan.FromMilliseconds(-1));
                }
                else
                {
                    // Reached on the first tick after stop. The timer is then gone for good, and
                    // only start creates a new one.
                    timerBeat.Dispose();
                    timerBeat = null;
                }
            }
            catch (Exception ex)
            {
                MixEngine.logDebug("FaderServer.tickBeat() Error: " + ex.Message);
            }
        }

        /// <summary>
        /// Builds the same SystemStatus that CMD_GETSYS returns, but sends it to every client under
        /// the tag "SYSTEM" rather than to one requester.
        /// </summary>
        public void sendStatus()
        {
            SystemStatus sysStatus = new SystemStatus();
            // consoleStatus is 1 only for ConnectionStatus.Connected; every other state reports 0.
            if (MixEngine.connStatus == ConnectionStatus.Connected)
                sysStatus.consoleStatus = 1;
            else
                sysStatus.consoleStatus = 0;
            sysStatus.chOffsetInput = MixEngine.chOffsetInput;
            sysStatus.chOffsetMatrix = MixEngine.chOffsetMatrix;
            sysStatus.chOffsetMix = MixEngine.chOffsetMix;
            sysStatus.chOffsetMonitor = MixEngine.chOffsetMonitor;
            sysStatus.chOffsetStereo = MixEngine.chOffsetStereo;
            sysStatus.chOffsetSTIN = MixEngine.chOffsetSTIN;
            sysStatus.maxInputs = Console.maxInputs;
            sysStatus.maxSTIN = Console.maxSTIN;
            sysStatus.maxMix = Console.maxMIX;
            sysStatus.maxMatrix = Console.maxMATRIX;
            sysStatus.consoleType = (int)Console.type;
            // The label sent to clients is the MIDI_Input setting.
            sysStatus.consoleLabel = DordeTec.Properties.Settings.Default.MIDI_Input;
            sysStatus.clockSpeed = Console.clockSpeed;

            sendProto("SYSTEM", sysStatus);
        }

        /// <summary>
        /// Client connected
        /// </summary>
        public void onClientConnect(IAsyncResult asyn)
        {
            // Declared outside the try so the SocketException handler can close a socket that was
            // accepted but never handed to workerSockets.
            Socket workerSocket = null;
            try
            {
                // After stop closes the listener, this callback still runs once for the pending
                // accept. Either the IsBound check fails or EndAccept throws
                // ObjectDisposedException. Neither path posts a new accept, so the accept loop
                // ends.
                if (mainSocket.IsBound)
                {
                    // Here we complete a client connection that started when BeginAccept was called on the listener socket.
                    workerSocket = mainSocket.EndAccept(asyn);
                    Interlocked.Increment(ref clientCount);

                    workerSocket.SetSocketOption(SocketOptionLevel.Tcp, SocketOptionName.Debug, true);
                    // A 10 000 ms send timeout limits how long a blocking write in the sendProto
                    // overloads can stall on this client.
                    workerSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.SendTimeout, 10000);

                    SocketPacket socketInfo = new SocketPacket(workerSocket, clientCount);
                    // The tag is built from the remote endpoint text, IP and port, so two clients
                    // from one machine still get different tags. The broadcast filtering depends
                    // on this.
                    socketInfo.sourcetag = "AFLITE_" + workerSocket.RemoteEndPoint.ToString();

                    // The limit counts every socket in workerSockets, logged in or not. Worked
                    // example: with licenseClients 4 and four sockets already listed, a fifth
                    // connection gets MSG_DENIED and is closed. The count is read outside the
                    // lock.
                    if (workerSockets.Count < MixEngine.licenseClients)
                    {
                        lock (workerSockets)
                        {
                            // The entry is added before the first receive is posted, so
                            // OnDataReceived can always find and remove it.
                            workerSockets.Add(socketInfo);
                        }
                        WaitForData(socketInfo);
                    }
                    else
                    {
                        MixEngine.logDebug("Server user limit exceeded. Denied user from [" + ((IPEndPoint)socketInfo.currentSocket.RemoteEndPoint).Address.ToString() + "]");
                        GenMessage genMsg = new GenMessage();
                        genMsg.msgtype = MsgType.MSG_DENIED;
                        genMsg.message = "Server user limit exceeded.";
                        // A denied socket never enters workerSockets, so the denial goes out with
                        // session ID 0 and nothing else will try to clean it up.
                        sendProto(genMsg, socketInfo);
                        socketInfo.currentSocket.Close(2);
                    }
                    // Re-posted after both the accepted and the denied path so the next client can
                    // connect.
                    mainSocket.BeginAccept(new AsyncCallback(onClientConnect), null);
                }
                else
                {
                    MixEngine.logDebug("onClientConnect(): Server no longer bound - must be stopping server.");
                }
            }
            catch (ObjectDisposedException)
            {
                MixEngine.logDebug("onClientConnect(): Object Disposed Exception. Closing down server?");
            }
            catch (SocketException se)
            {
                MixEngine.logDebug("SOCKET: " + se.Message);
                bool handedOff;
                // If the socket already reached workerSockets, the receive path owns it and will
                // close and remove it. Only a socket that never got that far is closed here.
                lock (workerSockets)
                {
                    handedOff = workerSockets.Exists(p => p.currentSocket == workerSocket);
                }
                if (workerSocket != null && !handedOff)
                    workerSocket.Close();
                try
                {
                    // A socket error on one client should not stop the accept loop, so a new
                    // accept is posted while the listener is still bound.
                    if (mainSocket.IsBound)
                        mainSocket.BeginAccept(new AsyncCallback(onClientConnect), null);
                }
                catch (Exception ex)
                {
                    MixEngine.logDebug("onClientConnect(): Could not resume accepting: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Reverse lookup from parameter text to Channel.Pr. It compares with ToUpper on both
        /// sides, returns the first match in dictionary order, and returns Channel.Pr.None when
        /// nothing matches.
        /// </summary>
        Channel.Pr findKey(Dictionary<Channel.Pr, string> d, string value)
        {
            foreach (KeyValuePair<Channel.Pr, string> pair in d)
            {
                if (pair.Value.ToUpper() == value.ToUpper())
                    return pair.Key;
            }
            return Channel.Pr.None;
        }

        /// <summary>
        /// Posts a single receive of up to 64 bytes. The callback posts the next one once it has
        /// handled the data, so each client has at most one receive in flight. Failures are only
        /// logged, and then no further receive is posted for that client.
        /// </summary>
        public void WaitForData(SocketPacket socPak)
        {
            try
            {
                if (pfnWorkerCallBack == null)
                {
                    // Specify the call back function which is to be called when there
                    // is any data arrives
                    pfnWorkerCallBack = new AsyncCallback(OnDataReceived);
                }
                // The SocketPacket is passed as the async state, so the shared callback can tell
                // which client the data came from.
                socPak.currentSocket.BeginReceive(socPak.recvBuffer, 0, socPak.recvBuffer.Length, SocketFlags.None, pfnWorkerCallBack, socPak);
            }
            catch (SocketException se)
            {
                MixEngine.logDebug("SOCKET WAIT: " + se.Message);
            }
            catch (Exception ex)
            {
                MixEngine.logDebug("WaitForData() Error: " + ex.Message);
            }
        }

        /// <summary>
        /// Swaps the two bytes of a 16-bit value, for example 0x1234 becomes 0x3412.
        /// </summary>
        short SwapInt16(short v) { return (short)(((v & 0xff) << 8) | ((v >> 8) & 0xff)); }
        /// <summary>
        /// Byte-swaps a 32-bit value by swapping each half and exchanging the halves. Worked
        /// example: wire bytes 00 00 01 2C read by BitConverter on a little-endian host give
        /// 0x2C010000; the low half 0x0000 stays 0 and moves up, the high half 0x2C01 becomes
        /// 0x012C, so the result is 300.
        /// </summary>
        int SwapInt32(int v) { return (SwapInt16((short)v) << 16) | (SwapInt16((short)(v >> 16)) & 0xffff); }

        /// <summary>
        /// Handle data arriving on socket, and route flow.
        /// </summary>
        /// <param name="asyn"></param>
        public void OnDataReceived(IAsyncResult asyn)
        {
            // The SocketPacket handed to BeginReceive in WaitForData.
            SocketPacket socPak = (SocketPacket)asyn.AsyncState;
            try
            {
                Int32 iRx = 0;
                
                // Complete the BeginReceive() asynchronous call by EndReceive() method 
                // which will return the number of characters written to the stream  
                // by the client 

                // Read the data, unless the client has disconnected.
                if (socPak.currentSocket.Connected)
                {
                    // EndReceive runs only while the socket still reports Connected. Otherwise iRx
                    // stays 0 and the client is treated as gone.
                    iRx = socPak.currentSocket.EndReceive(asyn);
                }

                // A zero-byte read means the peer closed the stream, or the socket was already
                // closed locally, for example by a denial or a goodbye. The entry is closed and
                // removed, and no new receive is posted.
                if (iRx < 1)
                {
                    // Client is gone.
                    socPak.currentSocket.Close();
                    lock (workerSockets)
                    {
                        workerSockets.Remove(socPak);
                    }
                    MixEngine.logDebug("Client disconnected. Now there are " + workerSockets.Count.ToString());
                }
                else if (socPak.dataReceived + iRx >= socPak.msgBuffer.Length)
                {
                    // Appending would overrun the 512-byte buffer. Worked example: 480 bytes
                    // pending plus 40 new is 520, which is at least 512, so the data is dropped
                    // and the client is closed and removed.
                    MixEngine.logError("TCP BUFFER", "Network Data Stream", "Received " + iRx.ToString() + " bytes which (added to " + socPak.dataReceived.ToString() + ") would exceed buffer length");
                    socPak.dataReceived = 0;
                    iRx = 0;
                    socPak.currentSocket.Close();
                    lock (workerSockets)
                    {
                        workerSockets.Remove(socPak);
                    }
                }
                else
                {
                    try
                    {
                        // The new bytes go after those still pending from earlier receives, so a
                        // frame split across receives joins up in order.
                        Buffer.BlockCopy(socPak.recvBuffer, 0, socPak.msgBuffer, socPak.dataReceived, iRx);
                        socPak.dataReceived += iRx;
                    }
                    catch (Exception ex)
                    {
                        MixEngine.logError("TCP BUFFER", "Network Data Stream", ex.Message);
                    }
                    // Each pass cuts out one complete frame, so a single receive can deliver
                    // several messages. A partial frame stays buffered for the next receive.
                    while (socPak.dataReceived >= 4) // until we keep all remaining data for parsing after next recv
                    {
                        // BitConverter reads the prefix in host byte order, and SwapInt32 turns
                        // the big-endian wire value into the body length. The result is correct on
                        // a little-endian host.
                        Int32 prefixLen = BitConverter.ToInt32(socPak.msgBuffer, 0);
                        prefixLen = SwapInt32(prefixLen);
                        // A negative length, or one larger than 508, can never fit in the buffer.
                        // The client is closed and removed, and the method returns without posting
                        // another receive.
                        if (prefixLen < 0 || prefixLen > socPak.msgBuffer.Length - 4)
                        {
                            MixEngine.logDebug("Received invalid message length " + prefixLen.ToString() + " - closing client.");
                            socPak.dataReceived = 0;
                            socPak.currentSocket.Close();
                            lock (workerSockets)
                            {
                                workerSockets.Remove(socPak);
                            }
                            return;
                        }
                        // A frame is complete when the bytes after the prefix cover the declared
                        // length. Worked example: 60 bytes pending with length 50 gives one
                        // 54-byte frame, and the remaining 6 bytes move to the front.
                        if (socPak.dataReceived - 4 >= prefixLen)
                        { // we have a whole netString
                            try
                            {
                                // The body starts right after the 4-byte prefix and is exactly
                                // prefixLen bytes long.
                                BaseMessage recvMsg = ProtoBuf.Serializer.Deserialize<BaseMessage>(new MemoryStream(socPak.msgBuffer, 4, prefixLen));
                                // processProc runs on this receive thread, so its replies are
                                // written synchronously before the next receive is posted. It may
                                // also close the socket.
                                processProc(recvMsg, socPak);                                
                            }
                            catch (ProtoException pe)
                            {
                                // A body that cannot be decoded is logged and skipped. The frame
                                // is still consumed below, so the following frames stay aligned.
                                MixEngine.logDebug("ProtoException: " + pe.Message);
                                MixEngine.logDebug("ProtoException: " + pe.Source);
                                MixEngine.logDebug("ProtoException: " + pe.Data.ToString());
                            }
                            // Removes the handled frame and shifts any leftover bytes to the
                            // front, so the next prefix always begins at offset 0.
                            socPak.dataReceived -= prefixLen + 4;
                            Buffer.BlockCopy(socPak.msgBuffer, 4 + prefixLen, socPak.msgBuffer, 0, socPak.dataReceived);
                        }
                        else
                            break;
                    }

                    // If iRx is 0, then the remote client has closed the connection and there is no more data to be received.
                    // iRx will always be zero when a TCP (stream) socket closes - never 'if (iRx < 0)'
                    // Is socket still alive?
                    if (socPak != null)
                    {
                        // processProc may have closed the socket, for example after a denial or a
                        // goodbye. In that case the entry is dropped instead of posting another
                        // receive.
                        if (socPak.currentSocket.Connected)
                        {
                            WaitForData(socPak);
                        }
                        else
                        {
                            workerSockets.Remove(socPak);
                            MixEngine.logDebug("Client ended. Now there are " + workerSockets.Count.ToString());
                        }
                    }
                }
            }
            catch (ObjectDisposedException ode)
            {
                // A socket disposed by another path, such as CloseSockets, can surface here. This
                // is only logged.
                MixEngine.logDebug("DATA RECV ERROR 1: " + ode.Message + "\n" + ode.StackTrace);
            }
            catch (SocketException se)
            {
                // Receive errors such as a reset connection end the session. The socket is
                // disconnected without reuse and the entry is removed under the lock.
                MixEngine.logDebug("DATA RECV ERROR #" + se.ErrorCode + ": " + se.Message);
                try
                {
                    socPak.currentSocket.Disconnect(false);
                }
                catch (Exception ex)
                {
                    MixEngine.logDebug("Socket error [" + (ex.InnerException != null ? ex.InnerException.Message : "") + "] during disconnect: " + ex.Message);
                }
                lock (workerSockets)
                {
                    workerSockets.Remove(socPak);
                }
            }
        }

        /// <summary>
        /// Tells the client it was disconnected by the admin, then closes the socket with a
        /// one-second linger so the message can leave. The entry leaves workerSockets when its
        /// pending receive completes and finds the socket closed.
        /// </summary>
        public void dropConnection(SocketPacket socketInfo)
        {
            try
            {
                MixEngine.logDebug("Force-disconnecting socket #" + socketInfo.clientNumber.ToString());
                GenMessage genMsg = new GenMessage();
                genMsg.msgtype = MsgType.MSG_DENIED;
                genMsg.message = "Disconnected by Admin";
                sendProto(genMsg, socketInfo);
                socketInfo.currentSocket.Close(1);
            }
            catch (Exception ex)
            {
                MixEngine.logDebug("dropConnection() Error: " + ex.Message);
            }
        }

        /// <summary>
        /// MixEngine Client sent us a message - what is it?
        /// <param name="socketInfo">Enough info to find where to send a reply.</param>
        /// </summary>
        public void processProc(BaseMessage baseMsg, SocketPacket socketInfo)
        {
            try
            {
                // A message that carries a user name is a login attempt, whatever else it holds.
                // Every other message must carry the session ID issued at login.
                if (baseMsg.userName.Length > 0)
                {
                    // A login without a version string is denied and closed before the user name
                    // is looked up.
                    if (baseMsg.version.Length == 0)
                    {
                        MixEngine.logDebug("Denied connection from very old client.");
                        GenMessage genMsg = new GenMessage();
                        genMsg.msgtype = MsgType.MSG_DENIED;
                        genMsg.message = "Please update DordeTec mobile client.\n(Server is 3.x)";
                        sendProto(genMsg, socketInfo);
                        socketInfo.currentSocket.Close(2);
                        return;
                    }
                    float version = 0;
                    // The version is parsed as a number. Worked example: "20120101" parses below
                    // 20130224 and is denied. A version that does not parse skips this check and
                    // continues.
                    if (float.TryParse(baseMsg.version, out version) && version < 20130224)
                    {
                        MixEngine.logDebug("Denied connection from old client (Ver " + baseMsg.version + ").");
                        GenMessage genMsg = new GenMessage();
                        genMsg.msgtype = MsgType.MSG_DENIED;
                        genMsg.message = "Please update DordeTec mobile client.\n(Server is 3.x)";
                        sendProto(genMsg, socketInfo);
                        socketInfo.currentSocket.Close(2);
                        return;
                    }

                    // Text comparison picks the meter default. "20140120.0" sorts before
                    // "20151122.0", so useMeters is true. "20151123.0" sorts after it, so
                    // useMeters is false and the client must ask with GEN_METERS.
                    if (baseMsg.version.CompareTo("20151122.0") < 0)
                        socketInfo.useMeters = true;
                    else
                        socketInfo.useMeters = false;
                    socketInfo.clientVersion = baseMsg.version;
                    socketInfo.dtConnected = DateTime.Now;
                    // Same case-insensitive lookup as findUser(string).
                    UserRecord entry = userDB.Find(u => u.userName.ToLower() == baseMsg.userName.ToLower());
                    if (entry != null)
                    {
                        // The stored hash and the hash the client sent are compared as exact
                        // strings; no hashing happens here.
                        if (baseMsg.passHash == entry.passHash)
                        {
                            if (entry.active == false)
                            {
                                MixEngine.logDebug("User " + entry.userName + " not active.");
                                GenMessage genMsg = new GenMessage();
                                genMsg.msgtype = MsgType.MSG_DENIED;
                                genMsg.message = "User not enabled.";
                                sendProto(genMsg, socketInfo);
                                socketInfo.currentSocket.Close(2);
                                return;
                            }
                            else
                            {
                                // Four random bytes are read as an Int32 and the sign bit is
                                // masked off, giving a value from 0 to 2147483647. Math.Max raises
                                // 0 to 1, because 0 means "no session" in the check below. Worked
                                // example: 0xFFFFFFFB masks to 2147483643.
                                byte[] rndBytes = new byte[4];
                                using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                                {
                                    rng.GetBytes(rndBytes);
                                }
                                socketInfo.sessionID = (uint)Math.Max(1, BitConverter.ToInt32(rndBytes, 0) & Int32.MaxValue);
                                // Records who is logged in, so updateUser can find this socket
                                // when the user's access changes.
                                socketInfo.userID = entry.userId;
                                GenMessage genMsg = new GenMessage();
                                genMsg.msgtype = MsgType.MSG_AUTH;
                                genMsg.message = "Logged in";
                                BaseMessage baseMsg2 = new BaseMessage();
                                baseMsg2.genMessage = genMsg;
                                // The login reply carries the full user record, so the client
                                // learns this user's settings.
                                baseMsg2.userRecord = entry;
                                baseMsg2.version = "20151201";
                                sendProto(baseMsg2, socketInfo);
                                // The client number in this log line is the current size of
                                // workerSockets, not clientNumber.
                                MixEngine.logDebug("User [" + entry.userName + "] logged in from [" + ((IPEndPoint)socketInfo.currentSocket.RemoteEndPoint).Address.ToString() + "] as Client #" + workerSockets.Count);

                                // Count versions of iOS, Android clients active
                                int droidCount = 0, iosCount = 0;
                                // Versions "20151123.0" count as Android and "20140120.0" as iOS.
                                // Any other value, including null for sockets not yet logged in,
                                // also counts as Android. Worked example: versions "20140120.0",
                                // "20151123.0" and null give 1 iOS and 2 Android.
                                foreach (SocketPacket ws in workerSockets)
                                {
                                    if (ws.clientVersion == "20151123.0")
                                        droidCount++;
                                    else if (ws.clientVersion == "20140120.0")
                                        iosCount++;
                                    else
                                        droidCount++;
                                }
                                // The MixEngine maxima only ever grow; they record the peak number
                                // of each kind seen at any login.
                                MixEngine.maxAndroidConnections = Math.Max(droidCount, MixEngine.maxAndroidConnections);
                                MixEngine.maxIOSConnections = Math.Max(iosCount, MixEngine.maxIOSConnections);
                            }
                        }
                        else
                        {
                            // A wrong password is denied and the socket is closed; the entry is
                            // removed after processProc returns.
                            MixEngine.logDebug("Invalid password received.");
                            GenMessage genMsg = new GenMessage();
                            genMsg.msgtype = MsgType.MSG_DENIED;
                            genMsg.message = "Password does not match.";
                            sendProto(genMsg, socketInfo);
                            socketInfo.currentSocket.Close(2);
                            return;
                        }
                    }
                    else
                    {
                        // An unknown user name gets its own denial text, then the socket is
                        // closed.
                        MixEngine.logDebug("Invalid username received.");
                        GenMessage genMsg = new GenMessage();
                        genMsg.msgtype = MsgType.MSG_DENIED;
                        genMsg.message = "User does not exist.";
                        sendProto(genMsg, socketInfo);
                        socketInfo.currentSocket.Close(2);
                        return;
                    }
                }
                else
                {
                    // A message with no user name and session ID 0 has never logged in, so it is
                    // denied and closed.
                    if (baseMsg.sessionID == 0)
                    {
                        MixEngine.logDebug("SessionID is 0 and no login info received. May not be a real client from " + ((IPEndPoint)socketInfo.currentSocket.RemoteEndPoint).Address.ToString());
                        GenMessage genMsg = new GenMessage();
                        genMsg.msgtype = MsgType.MSG_DENIED;
                        genMsg.message = "Login name is required.";
                        sendProto(genMsg, socketInfo);
                        socketInfo.currentSocket.Close(2);
                        return;
                    }
                    else if (baseMsg.sessionID != socketInfo.sessionID)
                    {
                        // A client that never logged in still has socket session 0, so any
                        // non-zero ID it sends fails here as well as a stale or foreign one.
                        MixEngine.logDebug("SessionID " + baseMsg.sessionID.ToString() + " received doesn't match Socket SessionID " + socketInfo.sessionID.ToString());
                        GenMessage genMsg = new GenMessage();
                        genMsg.msgtype = MsgType.MSG_DENIED;
                        genMsg.message = "Transaction blocked.";
                        sendProto(genMsg, socketInfo);
                        socketInfo.currentSocket.Close(2);
                        return;
                    }
                }

                // From this point, client is logged in and we want to see what they have below.
                if (baseMsg.command != null)
                {
                    // A successful login message also reaches this point, so one message can log
                    // in and carry a request. The command, channelParam, geqSetParam and
                    // generalParam parts are checked independently, in that order, and any of them
                    // may be present.
                    switch (baseMsg.command.command)
                    {
                        // Client is logging out.
                        case CmdParam.CMD_GOODBYE:
                            // The socket is closed here. OnDataReceived then sees it disconnected
                            // after this frame and removes the entry instead of posting another
                            // receive.
                            socketInfo.currentSocket.Close(2);
                            MixEngine.logDebug("Client said Goodbye.");
                            break;
                        // Tell me about the console.
                        case CmdParam.CMD_GETSYS:
                            // Same status fields as sendStatus, but sent only to the client that
                            // asked.
                            SystemStatus sysStatus = new SystemStatus();
                            if (MixEngine.connStatus == ConnectionStatus.Connected)
                                sysStatus.consoleStatus = 1;
                            else
                                sysStatus.consoleStatus = 0;
                            sysStatus.chOffsetInput = MixEngine.chOffsetInput;
                            sysStatus.chOffsetMatrix = MixEngine.chOffsetMatrix;
                            sysStatus.chOffsetMix = MixEngine.chOffsetMix;
                            sysStatus.chOffsetMonitor = MixEngine.chOffsetMonitor;
                            sysStatus.chOffsetStereo = MixEngine.chOffsetStereo;
                            sysStatus.chOffsetSTIN = MixEngine.chOffsetSTIN;
                            sysStatus.maxInputs = Console.maxInputs;
                            sysStatus.maxSTIN = Console.maxSTIN;
                            sysStatus.maxMix = Console.maxMIX;
                            sysStatus.maxMatrix = Console.maxMATRIX;
                            sysStatus.consoleType = (int)Console.type;
                            sysStatus.consoleLabel = DordeTec.Properties.Settings.Default.MIDI_Input;
                            sysStatus.clockSpeed = Console.clockSpeed;
                            sendProto(sysStatus, socketInfo);
                            break;
                        case CmdParam.CMD_BUSSYNC:
                            // For one bus, picked by channelLo, this collects per-channel lists
                            // for channels 0 to chOffsetStereo + 2. Worked example: with
                            // chOffsetStereo 56 each list gets 59 entries.
                            BusSync bsParam = new BusSync();
                            bsParam.BusChannel = baseMsg.command.channelLo;
                            bsParam.StartCh = 0;
                            for (int i = 0; i < MixEngine.chOffsetStereo + 3; i++)
                            {
                                bsParam.chType.Add((ChType)MixEngine.chData[i].channelType);
                                bsParam.Cue.Add(MixEngine.chData[i].getParamBool(Channel.Pr.Cue));
                                bsParam.Name.Add(MixEngine.chData[i].name);
                                bsParam.HardName.Add(MixEngine.chData[i].hardname);
                                bsParam.Pair.Add(MixEngine.chData[i].getParamBool(Channel.Pr.Pair));
                                bsParam.PanLink.Add(MixEngine.chData[i].getParamBool(Channel.Pr.PanLink));
                                bsParam.BusType.Add(MixEngine.chData[i].getParam(Channel.Pr.BusType));
                                // The ranges are tested from the highest offset down, so the first
                                // match wins. A bus at or above chOffsetStereo reports fader and
                                // on, with no pan or pre/post. Matrix and mix buses report send
                                // values at BusChannel minus their offset. Worked example:
                                // chOffsetMix 48 and BusChannel 50 give mix send index 2. Below
                                // chOffsetMix the On, Level, Pan and Pos lists stay empty.
                                if (bsParam.BusChannel >= MixEngine.chOffsetStereo) // Main
                                {
                                    bsParam.On.Add(MixEngine.chData[i].getParamBool(Channel.Pr.On));
                                    bsParam.Level.Add(MixEngine.chData[i].getParam(Channel.Pr.Fader));
                                }
                                else if (bsParam.BusChannel >= MixEngine.chOffsetMatrix) // matrix bus
                                {
                                    bsParam.On.Add(MixEngine.chData[i].getParamBool(Channel.Pr.SendToMatrixOn, bsParam.BusChannel - MixEngine.chOffsetMatrix));
                                    bsParam.Level.Add(MixEngine.chData[i].getParam(Channel.Pr.SendToMatrix, bsParam.BusChannel - MixEngine.chOffsetMatrix));
                                    bsParam.Pan.Add(MixEngine.chData[i].getParam(Channel.Pr.SendToMatrixPan, bsParam.BusChannel - MixEngine.chOffsetMatrix));
                                    bsParam.Pos.Add(MixEngine.chData[i].getParamBool(Channel.Pr.SendToMatrixPre, bsParam.BusChannel - MixEngine.chOffsetMatrix));
                                }
                                else if (bsParam.BusChannel >= MixEngine.chOffsetMix) // mix bus
                                {
                                    bsParam.On.Add(MixEngine.chData[i].getParamBool(Channel.Pr.SendToMixOn, bsParam.BusChannel - MixEngine.chOffsetMix));
                                    bsParam.Level.Add(MixEngine.chData[i].getParam(Channel.Pr.SendToMix, bsParam.BusChannel - MixEngine.chOffsetMix));
                                    bsParam.Pan.Add(MixEngine.chData[i].getParam(Channel.Pr.SendToMixPan, bsParam.BusChannel - MixEngine.chOffsetMix));
                                    bsParam.Pos.Add(MixEngine.chData[i].getParamBool(Channel.Pr.SendToMixPre, bsParam.BusChannel - MixEngine.chOffsetMix));
                                }
                            }
                            sendProto(bsParam, socketInfo);
                            break;
                        case CmdParam.CMD_MUTEMASTERSYNC:
                            MixEngine.logDebug("Sending MuteMasterSync");
                            // For each mute group, one CH_MUTEGROUP message lists 0 or 1 per
                            // channel for membership. After all of them, one GeneralParam lists
                            // each group's muted state in group order.
                            GeneralParam gpMute = new GeneralParam();
                            gpMute.param = GenParam.GEN_MUTEMASTER;
                            gpMute.index = 0;
                            for (int i = 0; i < MixEngine.muteGroup.Length; i++)
                            {
                                ChannelParam chpMGroup = new ChannelParam();
                                chpMGroup.param = ChParam.CH_MUTEGROUP;
                                chpMGroup.channel = 0;
                                chpMGroup.index = i;
                                for (int j = 0; j < MixEngine.chOffsetStereo + 3; j++)
                                {// Loop through all channels, values are 0|1
                                    // Membership is looked up by channel number in the group's
                                    // member collection.
                                    if (MixEngine.muteGroup[i].members.Contains(j))
                                        chpMGroup.value.Add(1);
                                    else
                                        chpMGroup.value.Add(0);
                                }
                                sendProto(chpMGroup, socketInfo);
                                gpMute.value.Add(MixEngine.muteGroup[i].muted ? 1 : 0);
                            }
                            sendProto(gpMute, socketInfo);
                            break;
                        case CmdParam.CMD_CHANNELSYNC:
                            ChannelSync chanSync = new ChannelSync();
                            // channelLo is used directly as an index into chData. An out-of-range
                            // channel throws, which the outer handler logs as an error, and no
                            // reply is sent.
                            int chanRequest = baseMsg.command.channelLo;
                            MixEngine.logDebug("Sending ChannelSync for channel " + chanRequest.ToString());
                            chanSync.Channel = chanRequest;
                            chanSync.chType = (ChType)MixEngine.chData[chanRequest].channelType;
                            chanSync.HA = MixEngine.chData[chanRequest].getParam(Channel.Pr.HA);
                            chanSync.Phantom = MixEngine.chData[chanRequest].getParamBool(Channel.Pr.Phantom);
                            chanSync.Phase = MixEngine.chData[chanRequest].getParamBool(Channel.Pr.Phase);
                            chanSync.Fader = MixEngine.chData[chanRequest].getParam(Channel.Pr.Fader);
                            chanSync.RelativeHA = MixEngine.chData[chanRequest].getParam(Channel.Pr.RelativeHA);
                            chanSync.RelativeFader = MixEngine.chData[chanRequest].getParam(Channel.Pr.RelativeFader);
                            chanSync.On = MixEngine.chData[chanRequest].getParamBool(Channel.Pr.On);
                            chanSync.Cue = MixEngine.chData[chanRequest].getParamBool(Channel.Pr.Cue);
                            chanSync.Name = MixEngine.chData[chanRequest].name;
                            chanSync.Pan = MixEngine.chData[chanRequest].getParam(Channel.Pr.Pan);
                            chanSync.Balance = MixEngine.chData[chanRequest].getParam(Channel.Pr.Balance);
                            chanSync.Group = MixEngine.chData[chanRequest].getParam(Channel.Pr.Group);
                            chanSync.Pair = MixEngine.chData[chanRequest].getParam(Channel.Pr.Pair);
                            chanSync.BusType = MixEngine.chData[chanRequest].getParam(Channel.Pr.BusType);
                            chanSync.PanLink = MixEngine.chData[chanRequest].getParam(Channel.Pr.PanLink);

                            // The eight mute-group and eight DCA flags are read by index 0 to 7
                            // into separate fields.
                            chanSync.MuteGroup1 = MixEngine.chData[chanRequest].getParamBool(Channel.Pr.MuteGroup, 0);
                            chanSync.MuteGroup2 = MixEngine.chData[chanRequest].getParamBool(Channel.Pr.MuteGroup, 1);
                            chanSync.MuteGroup3 = MixEngine.chData[chanRequest].getParamBool(Channel.Pr.MuteGroup, 2);
                            chanSync.MuteGroup4 = MixEngine.chData[chanRequest].getParamBool(Channel.Pr.MuteGroup, 3);
                            chanSync.MuteGroup5 = MixEngine.chData[chanRequest].getParamBool(Channel.Pr.MuteGroup, 4);
                            chanSync.MuteGroup6 = MixEngine.chData[chanRequest].getParamBool(Channel.Pr.MuteGroup, 5);
                            chanSync.MuteGroup7 = MixEngine.chData[chanRequest].getParamBool(Channel.Pr.MuteGroup, 6);
                            chanSync.MuteGroup8 = MixEngine.chData[chanRequest].getParamBool(Channel.Pr.MuteGroup, 7);

                            chanSync.DCAGroup1 = MixEngine.chData[chanRequest].getParamBool(Channel.Pr.DCAGroup, 0);
                            chanSync.DCAGroup2 = MixEngine.chData[chanRequest].getParamBool(Channel.Pr.DCAGroup, 1);
                            chanSync.DCAGroup3 = MixEngine.chData[chanRequest].getParamBool(Channel.Pr.DCAGroup, 2);
                            chanSync.DCAGroup4 = MixEngine.chData[chanRequest].getParamBool(Channel.Pr.DCAGroup, 3);
                            chanSync.DCAGroup5 = MixEngine.chData[chanRequest].getParamBool(Channel.Pr.DCAGroup, 4);
                            chanSync.DCAGroup6 = MixEngine.chData[chanRequest].getParamBool(Channel.Pr.DCAGroup, 5);
                            chanSync.DCAGroup7 = MixEngine.chData[chanRequest].getParamBool(Channel.Pr.DCAGroup, 6);
                            chanSync.DCAGroup8 = MixEngine.chData[chanRequest].getParamBool(Channel.Pr.DCAGroup, 7);

                            chanSync.InsertOn = MixEngine.chData[chanRequest].getParamBool(Channel.Pr.InsertOn);
                            chanSync.DirectOutOn = MixEngine.chData[chanRequest].getParamBool(Channel.Pr.DirectOutOn);
                            chanSync.ToStereoOn = MixEngine.chData[chanRequest].getParamBool(Channel.Pr.ToStereoOn);
                            chanSync.ToMonoOn = MixEngine.chData[chanRequest].getParamBool(Channel.Pr.ToMonoOn);
                            chanSync.PatchIn = MixEngine.chData[chanRequest].getParam(Channel.Pr.PatchIn);

                            chanSync.EQHPFOn = MixEngine.chData[chanRequest].getParamBool(Channel.Pr.EQHPFOn);
                            chanSync.EQHPFFreq = MixEngine.chData[chanRequest].getParam(Channel.Pr.EQHPFFreq);
                            chanSync.EQAtt = MixEngine.chData[chanRequest].getParam(Channel.Pr.EQAtt);
                            chanSync.EQType = MixEngine.chData[chanRequest].getParam(Channel.Pr.EQType);
                            chanSync.EQOn = MixEngine.chData[chanRequest].getParamBool(Channel.Pr.EQOn);
                            chanSync.EQ1Type = MixEngine.chData[chanRequest].getParam(Channel.Pr.EQ1Type);
                            chanSync.EQ4Type = MixEngine.chData[chanRequest].getParam(Channel.Pr.EQ4Type);
                            chanSync.EQ1HPFOn = MixEngine.chData[chanRequest].getParamBool(Channel.Pr.EQ1HPFOn);
                            chanSync.EQ4LPFOn = MixEngine.chData[chanRequest].getParamBool(Channel.Pr.EQ4LPFOn);
                            chanSync.EQ1Q = MixEngine.chData[chanRequest].getParam(Channel.Pr.EQ1Q);
                            chanSync.EQ1F = MixEngine.chData[chanRequest].getParam(Channel.Pr.EQ1F);
                            chanSync.EQ1G = MixEngine.chData[chanRequest].getParam(Channel.Pr.EQ1G);
                            chanSync.EQ2Q = MixEngine.chData[chanRequest].getParam(Channel.Pr.EQ2Q);
                            chanSync.EQ2F = MixEngine.chData[chanRequest].getParam(Channel.Pr.EQ2F);
                            chanSync.EQ2G = MixEngine.chData[chanRequest].getParam(Channel.Pr.EQ2G);
                            chanSync.EQ3Q = MixEngine.chData[chanRequest].getParam(Channel.Pr.EQ3Q);
                            chanSync.EQ3F = MixEngine.chData[chanRequest].getParam(Channel.Pr.EQ3F);
                            chanSync.EQ3G = MixEngine.chData[chanRequest].getParam(Channel.Pr.EQ3G);
                            chanSync.EQ4Q = MixEngine.chData[chanRequest].getParam(Channel.Pr.EQ4Q);
                            chanSync.EQ4F = MixEngine.chData[chanRequest].getParam(Channel.Pr.EQ4F);
                            chanSync.EQ4G = MixEngine.chData[chanRequest].getParam(Channel.Pr.EQ4G);

                            chanSync.Dyn0On = MixEngine.chData[chanRequest].getParamBool(Channel.Pr.Dyn0On);
                            chanSync.Dyn0Type = MixEngine.chData[chanRequest].getParam(Channel.Pr.Dyn0Type);
                            chanSync.Dyn0Attack = MixEngine.chData[chanRequest].getParam(Channel.Pr.Dyn0Attack);
                            chanSync.Dyn0Range = MixEngine.chData[chanRequest].getParam(Channel.Pr.Dyn0Range);
                            chanSync.Dyn0Hold = MixEngine.chData[chanRequest].getParam(Channel.Pr.Dyn0Hold);
                            chanSync.Dyn0Decay = MixEngine.chData[chanRequest].getParam(Channel.Pr.Dyn0Decay);
                            chanSync.Dyn0Ratio = MixEngine.chData[chanRequest].getParam(Channel.Pr.Dyn0Ratio);
                            chanSync.Dyn0Gain = MixEngine.chData[chanRequest].getParam(Channel.Pr.Dyn0Gain);
                            chanSync.Dyn0Knee = MixEngine.chData[chanRequest].getParam(Channel.Pr.Dyn0Knee);
                            chanSync.Dyn0Threshold = MixEngine.chData[chanRequest].getParam(Channel.Pr.Dyn0Threshold);

                            chanSync.Dyn1On = MixEngine.chData[chanRequest].getParamBool(Channel.Pr.Dyn1On);
                            chanSync.Dyn1Type = MixEngine.chData[chanRequest].getParam(Channel.Pr.Dyn1Type);
                            chanSync.Dyn1Attack = MixEngine.chData[chanRequest].getParam(Channel.Pr.Dyn1Attack);
                            chanSync.Dyn1Range = MixEngine.chData[chanRequest].getParam(Channel.Pr.Dyn1Range);
                            chanSync.Dyn1Hold = MixEngine.chData[chanRequest].getParam(Channel.Pr.Dyn1Hold);
                            chanSync.Dyn1Release = MixEngine.chData[chanRequest].getParam(Channel.Pr.Dyn1Release);
                            chanSync.Dyn1Ratio = MixEngine.chData[chanRequest].getParam(Channel.Pr.Dyn1Ratio);
                            chanSync.Dyn1Gain = MixEngine.chData[chanRequest].getParam(Channel.Pr.Dyn1Gain);
                            chanSync.Dyn1Knee = MixEngine.chData[chanRequest].getParam(Channel.Pr.Dyn1Knee);
                            chanSync.Dyn1Threshold = MixEngine.chData[chanRequest].getParam(Channel.Pr.Dyn1Threshold);

                            chanSync.HardName = MixEngine.chData[chanRequest].hardname;

                            // The send lists follow the console's current mix and matrix counts,
                            // so their lengths can change with the console type.
                            for (int i = 0; i < Console.maxMIX; i++)
                            {
                                chanSync.SendToMix.Add(MixEngine.chData[chanRequest].getParam(Channel.Pr.SendToMix, i));
                                chanSync.SendToMixOn.Add(MixEngine.chData[chanRequest].getParamBool(Channel.Pr.SendToMixOn, i));
                                chanSync.SendToMixPre.Add(MixEngine.chData[chanRequest].getParamBool(Channel.Pr.SendToMixPre, i));
                                chanSync.SendToMixPan.Add(MixEngine.chData[chanRequest].getParam(Channel.Pr.SendToMixPan, i));
                            }
                            for (int i = 0; i < Console.maxMATRIX; i++)
                            {
                                chanSync.SendToMatrix.Add(MixEngine.chData[chanRequest].getParam(Channel.Pr.SendToMatrix, i));
                                chanSync.SendToMatrixOn.Add(MixEngine.chData[chanRequest].getParamBool(Channel.Pr.SendToMatrixOn, i));
                                chanSync.SendToMatrixPre.Add(MixEngine.chData[chanRequest].getParamBool(Channel.Pr.SendToMatrixPre, i));
                                chanSync.SendToMatrixPan.Add(MixEngine.chData[chanRequest].getParam(Channel.Pr.SendToMatrixPan, i));
                            }

                            sendProto(chanSync, socketInfo);
                            break;

                        case CmdParam.CMD_GEQSYNC:
                            GEQSync geqSync = new GEQSync();
                            // channelLo selects the GEQ rack. All 31 band values are copied, so
                            // the rack's band array must hold at least 31 entries.
                            int geqRack = baseMsg.command.channelLo;
                            geqSync.GEQRack = geqRack;
                            geqSync.GEQType = MixEngine.GEQData[geqRack]._type;
                            geqSync.GEQBandsAvail = MixEngine.GEQData[geqRack].BandsAvail;
                            geqSync.GEQLink = MixEngine.GEQData[geqRack]._link;
                            geqSync.GEQLinkLR = MixEngine.GEQData[geqRack]._linkLR;
                            // _on equal to 1 maps to true; any other value is false.
                            geqSync.GEQOn = MixEngine.GEQData[geqRack]._on == 1 ? true : false;
                            for (int i = 0; i < 31; i++)
                            {
                                geqSync.GEQBand.Add(MixEngine.GEQData[geqRack]._Band[i]);
                            }
                            sendProto(geqSync, socketInfo);
                            break;

                        case CmdParam.CMD_RACKSYNC:
                            // Each of the 16 rack slots goes out as its own message, with its
                            // source and type.
                            for (int i = 0; i < 16; i++)
                            {
                                RackSync rackSync = new RackSync();
                                rackSync.RackSlot = i;
                                rackSync.RackSource = MixEngine.RackData[i]._source;
                                rackSync.RackType = MixEngine.RackData[i]._type;
                                sendProto(rackSync, socketInfo);
                            }
                            break;

                        case CmdParam.CMD_SYNCPARAM:
                            // These replies return one parameter for channels channelLo to
                            // channelHi, in a single message whose channel field holds the first
                            // channel.
                            switch (baseMsg.command.param)
                            {
                                // Send back an array of all the Channels' values for this CH param.
                                case ChParam.CH_FADER:
                                    ChannelParam chFader = new ChannelParam();
                                    chFader.channel = baseMsg.command.channelLo;
                                    chFader.param = ChParam.CH_FADER;
                                    // The loop advances baseMsg.command.channelLo itself, so once
                                    // it ends the request's channelLo is channelHi + 1. Worked
                                    // example: lo 3 and hi 5 give values for channels 3, 4 and 5
                                    // with reply channel 3. When lo is greater than hi, an empty
                                    // list is sent.
                                    while (baseMsg.command.channelLo <= baseMsg.command.channelHi)
                                    {
                                        chFader.value.Add(MixEngine.chData[baseMsg.command.channelLo++].getParam(Channel.Pr.Fader));
                                    }
                                    sendProto(chFader, socketInfo);

                                    // Followup with an empty 'refresh' command
                                    chFader = new ChannelParam();
                                    // The CH_NONE message always uses channel 0 and a single 0
                                    // value. The CH_CUE and CH_TYPE replies below are not followed
                                    // by one.
                                    chFader.channel = 0;
                                    chFader.param = ChParam.CH_NONE;
                                    chFader.value.Add(0);
                                    sendProto(chFader, socketInfo);
                                    break;
                                case ChParam.CH_ON:
                                    ChannelParam chOn = new ChannelParam();
                                    chOn.channel = baseMsg.command.channelLo;
                                    chOn.param = ChParam.CH_ON;
                                    while (baseMsg.command.channelLo <= baseMsg.command.channelHi)
                                    {
                                        // On is sent as the raw integer from getParam, not through
                                        // getParamBool.
                                        chOn.value.Add(MixEngine.chData[baseMsg.command.channelLo++].getParam(Channel.Pr.On));
                                    }
                                    sendProto(chOn, socketInfo);

                                    chOn = new ChannelParam();
                                    chOn.channel = 0;
                                    chOn.param = ChParam.CH_NONE;
                                    chOn.value.Add(0);
                                    sendProto(chOn, socketInfo);
                                    break;
                                case ChParam.CH_CUE:
                                    ChannelParam chCue = new ChannelParam();
                                    chCue.channel = baseMsg.command.channelLo;
                                    chCue.param = ChParam.CH_CUE;
                                    while (baseMsg.command.channelLo <= baseMsg.command.channelHi)
                                    {
                                        chCue.value.Add(MixEngine.chData[baseMsg.command.channelLo++].getParam(Channel.Pr.Cue));
                                    }
                                    sendProto(chCue, socketInfo);
                                    break;
                                case ChParam.CH_NAME:
                                    ChannelParam chNm = new ChannelParam();
                                    chNm.channel = baseMsg.command.channelLo;
                                    chNm.param = ChParam.CH_NAME;
                                    while (baseMsg.command.channelLo <= baseMsg.command.channelHi)
                                    {
                                        // Names go into valuestr, not value, so the client must
                                        // read the string list for CH_NAME.
                                        chNm.valuestr.Add(MixEngine.chData[baseMsg.command.channelLo++].getParamStr(Channel.Pr.Name));
                                    }
                                    sendProto(chNm, socketInfo);

                                    chNm = new ChannelParam();
                                    chNm.channel = 0;
                                    chNm.param = ChParam.CH_NONE;
                                    chNm.value.Add(0);
                                    sendProto(chNm, socketInfo);
                                    break;
                                case ChParam.CH_SENDTOMIX:
                                    // Mix send requests need indexLo from 0 to 15; anything else
                                    // sends no reply at all. The matrix cases below accept 0 to 7.
                                    if (baseMsg.command.indexLo < 0 || baseMsg.command.indexLo >= 16) break;
                                    ChannelParam chSTM = new ChannelParam();
                                    chSTM.channel = baseMsg.command.channelLo;
                                    chSTM.index = baseMsg.command.indexLo;
                                    chSTM.param = ChParam.CH_SENDTOMIX;
                                    while (baseMsg.command.channelLo <= baseMsg.command.channelHi)
                                    {
                                        chSTM.value.Add(MixEngine.chData[baseMsg.command.channelLo++].getParam(Channel.Pr.SendToMix, baseMsg.command.indexLo));
                                    }
                                    sendProto(chSTM, socketInfo);

                                    chSTM = new ChannelParam();
                                    chSTM.channel = 0;
                                    chSTM.param = ChParam.CH_NONE;
                                    chSTM.value.Add(0);
                                    sendProto(chSTM, socketInfo);
                                    break;
                                case ChParam.CH_SENDTOMIXON:
                                    if (baseMsg.command.indexLo < 0 || baseMsg.command.indexLo >= 16) break;
                                    ChannelParam chSTMO = new ChannelParam();
                                    chSTMO.channel = baseMsg.command.channelLo;
                                    chSTMO.index = baseMsg.command.indexLo;
                                    chSTMO.param = ChParam.CH_SENDTOMIXON;
                                    while (baseMsg.command.channelLo <= baseMsg.command.channelHi)
                                    {
                                        chSTMO.value.Add(MixEngine.chData[baseMsg.command.channelLo++].getParam(Channel.Pr.SendToMixOn, baseMsg.command.indexLo));
                                    }
                                    sendProto(chSTMO, socketInfo);

                                    chSTMO = new ChannelParam();
                                    chSTMO.channel = 0;
                                    chSTMO.param = ChParam.CH_NONE;
                                    chSTMO.value.Add(0);
                                    sendProto(chSTMO, socketInfo);
                                    break;
                                case ChParam.CH_SENDTOMIXPRE:
                                    if (baseMsg.command.indexLo < 0 || baseMsg.command.indexLo >= 16) break;
                                    ChannelParam chSTMP = new ChannelParam();
                                    chSTMP.channel = baseMsg.command.channelLo;
                                    chSTMP.index = baseMsg.command.indexLo;
                                    chSTMP.param = ChParam.CH_SENDTOMIXPRE;
                                    while (baseMsg.command.channelLo <= baseMsg.command.channelHi)
                                    {
                                        chSTMP.value.Add(MixEngine.chData[baseMsg.command.channelLo++].getParam(Channel.Pr.SendToMixPre, baseMsg.command.indexLo));
                                    }
                                    sendProto(chSTMP, socketInfo);

                                    chSTMP = new ChannelParam();
                                    chSTMP.channel = 0;
                                    chSTMP.param = ChParam.CH_NONE;
                                    chSTMP.value.Add(0);
                                    sendProto(chSTMP, socketInfo);
                                    break;
                                case ChParam.CH_SENDTOMIXPAN:
                                    if (baseMsg.command.indexLo < 0 || baseMsg.command.indexLo >= 16) break;
                                    ChannelParam chSTMA = new ChannelParam();
                                    chSTMA.channel = baseMsg.command.channelLo;
                                    chSTMA.index = baseMsg.command.indexLo;
                                    chSTMA.param = ChParam.CH_SENDTOMIXPAN;
                                    while (baseMsg.command.channelLo <= baseMsg.command.channelHi)
                                    {
                                        chSTMA.value.Add(MixEngine.chData[baseMsg.command.channelLo++].getParam(Channel.Pr.SendToMixPan, baseMsg.command.indexLo));
                                    }
                                    sendProto(chSTMA, socketInfo);

                                    chSTMA = new ChannelParam();
                                    chSTMA.channel = 0;
                                    chSTMA.param = ChParam.CH_NONE;
                                    chSTMA.value.Add(0);
                                    sendProto(chSTMA, socketInfo);
                                    break;
                                case ChParam.CH_SENDTOMATRIX:
                                    if (baseMsg.command.indexLo < 0 || baseMsg.command.indexLo >= 8) break;
                                    ChannelParam chMtx = new ChannelParam();
                                    chMtx.channel = baseMsg.command.channelLo;
                                    chMtx.index = baseMsg.command.indexLo;
                                    chMtx.param = ChParam.CH_SENDTOMATRIX;
                                    while (baseMsg.command.channelLo <= baseMsg.command.channelHi)
                                    {
                                        chMtx.value.Add(MixEngine.chData[baseMsg.command.channelLo++].getParam(Channel.Pr.SendToMatrix, baseMsg.command.indexLo));
                                    }
                                    sendProto(chMtx, socketInfo);

                                    chMtx = new ChannelParam();
                                    chMtx.channel = 0;
                                    chMtx.param = ChParam.CH_NONE;
                                    chMtx.value.Add(0);
                                    sendProto(chMtx, socketInfo);
                                    break;
                                case ChParam.CH_SENDTOMATRIXON:
                                    if (baseMsg.command.indexLo < 0 || baseMsg.command.indexLo >= 8) break;
                                    ChannelParam chMtxO = new ChannelParam();
                                    chMtxO.channel = baseMsg.command.channelLo;
                                    chMtxO.index = baseMsg.command.indexLo;
                                    chMtxO.param = ChParam.CH_SENDTOMATRIXON;
                                    while (baseMsg.command.channelLo <= baseMsg.command.channelHi)
                                    {
                                        chMtxO.value.Add(MixEngine.chData[baseMsg.command.channelLo++].getParam(Channel.Pr.SendToMatrixOn, baseMsg.command.indexLo));
                                    }
                                    sendProto(chMtxO, socketInfo);

                                    chMtxO = new ChannelParam();
                                    chMtxO.channel = 0;
                                    chMtxO.param = ChParam.CH_NONE;
                                    chMtxO.value.Add(0);
                                    sendProto(chMtxO, socketInfo);
                                    break;
                                case ChParam.CH_SENDTOMATRIXPRE:
                                    if (baseMsg.command.indexLo < 0 || baseMsg.command.indexLo >= 8) break;
                                    ChannelParam chMtxP = new ChannelParam();
                                    chMtxP.channel = baseMsg.command.channelLo;
                                    chMtxP.index = baseMsg.command.indexLo;
                                    chMtxP.param = ChParam.CH_SENDTOMATRIXPRE;
                                    while (baseMsg.command.channelLo <= baseMsg.command.channelHi)
                                    {
                                        chMtxP.value.Add(MixEngine.chData[baseMsg.command.channelLo++].getParam(Channel.Pr.SendToMatrixPre, baseMsg.command.indexLo));
                                    }
                                    sendProto(chMtxP, socketInfo);

                                    chMtxP = new ChannelParam();
                                    chMtxP.channel = 0;
                                    chMtxP.param = ChParam.CH_NONE;
                                    chMtxP.value.Add(0);
                                    sendProto(chMtxP, socketInfo);
                                    break;
                                case ChParam.CH_SENDTOMATRIXPAN:
                                    if (baseMsg.command.indexLo < 0 || baseMsg.command.indexLo >= 8) break;
                                    ChannelParam chMtxS = new ChannelParam();
                                    chMtxS.channel = baseMsg.command.channelLo;
                                    chMtxS.index = baseMsg.command.indexLo;
                                    chMtxS.param = ChParam.CH_SENDTOMATRIXPAN;
                                    while (baseMsg.command.channelLo <= baseMsg.command.channelHi)
                                    {
                                        chMtxS.value.Add(MixEngine.chData[baseMsg.command.channelLo++].getParam(Channel.Pr.SendToMatrixPan, baseMsg.command.indexLo));
                                    }
                                    sendProto(chMtxS, socketInfo);

                                    chMtxS = new ChannelParam();
                                    chMtxS.channel = 0;
                                    chMtxS.param = ChParam.CH_NONE;
                                    chMtxS.value.Add(0);
                                    sendProto(chMtxS, socketInfo);
                                    break;

                                case ChParam.CH_TYPE:
                                    ChannelParam chT = new ChannelParam();
                                    chT.channel = baseMsg.command.channelLo;
                                    chT.param = ChParam.CH_TYPE;
                                    while (baseMsg.command.channelLo <= baseMsg.command.channelHi)
                                    {
                                        // Reports each channel's type as its integer value.
                                        chT.value.Add((int)MixEngine.chData[baseMsg.command.channelLo++].channelType);
                                    }
                                    sendProto(chT, socketInfo);
                                    break;
                                default:break;
                            }
                            break;

                        // Send names and the main parameters for a range of channels.
                        case CmdParam.CMD_SYNCCHANNEL:
                            // Sends the names for the range first, then one message for each
                            // parameter in the list below, then a CH_NONE message. Unlike
                            // CMD_SYNCPARAM, these loops leave the request's channel range
                            // unchanged.
                            ChannelParam chSync = new ChannelParam();
                            chSync.channel = baseMsg.command.channelLo;
                            chSync.param = ChParam.CH_NAME;
                            for (int i = baseMsg.command.channelLo; i <= baseMsg.command.channelHi; i++)
                            {
                                chSync.valuestr.Add(MixEngine.chData[i].getParamStr(Channel.Pr.Name));
                            }
                            sendProto(chSync, socketInfo);

                            List<ChParam> syncParams = new List<ChParam>
                            {
                                ChParam.CH_HA, ChParam.CH_PAN, ChParam.CH_FADER, ChParam.CH_ON,
                                ChParam.CH_EQON, ChParam.CH_EQ1HPFON, ChParam.CH_EQ1TYPE, ChParam.CH_EQ4LPFON, ChParam.CH_EQ4TYPE,
                                ChParam.CH_EQHPFFREQ, ChParam.CH_EQHPFON,
                                ChParam.CH_EQ1G, ChParam.CH_EQ1F, ChParam.CH_EQ1Q,
                                ChParam.CH_EQ2G, ChParam.CH_EQ2F, ChParam.CH_EQ2Q,
                                ChParam.CH_EQ3G, ChParam.CH_EQ3F, ChParam.CH_EQ3Q,
                                ChParam.CH_EQ4G, ChParam.CH_EQ4F, ChParam.CH_EQ4Q
                            };
                            foreach (ChParam syncParam in syncParams)
                            {
                                // Every code in the list is in speakToParam, so each produces a
                                // message. Worked example: channels 0 to 7 give 1 name message, 23
                                // parameter messages and 1 CH_NONE message, 25 sends in all. A
                                // code added to the list without a map entry would be skipped
                                // silently.
                                if (speakToParam.ContainsKey(syncParam))
                                {
                                    chSync = new ChannelParam();
                                    chSync.channel = baseMsg.command.channelLo;
                                    chSync.param = syncParam;
                                    for (int i = baseMsg.command.channelLo; i <= baseMsg.command.channelHi; i++)
                                    {
                                        chSync.value.Add(MixEngine.chData[i].getParam(speakToParam[syncParam]));
                                    }
                                    sendProto(chSync, socketInfo);
                                }
                            }

                            // Followup with an empty 'refresh' command
                            chSync = new ChannelParam();
                            chSync.channel = 0;
                            chSync.param = ChParam.CH_NONE;
                            chSync.value.Add(0);
                            sendProto(chSync, socketInfo);
                            break;
                        default: break;
                    }
                }

                if (baseMsg.channelParam != null)
                {
                    // Mapped parameters are set at index 0 from value[0], with the sender's tag as
                    // the source of the change. An empty value list throws, and the outer handler
                    // logs it.
                    if (speakToParam.ContainsKey(baseMsg.channelParam.param))
                    {
                        MixEngine.chData[baseMsg.channelParam.channel].setParam(socketInfo.sourcetag, speakToParam[baseMsg.channelParam.param], 0, baseMsg.channelParam.value[0]);
                    }
                    else
                    {
                        // Parameters outside the map are handled case by case. The send,
                        // mute-group and DCA cases pass channelParam.index as the bus or group
                        // number.
                        switch (baseMsg.channelParam.param)
                        {
                            case ChParam.CH_CUE:
                                MixEngine.setParam(socketInfo.sourcetag, baseMsg.channelParam.channel, MixEngine.Pr.Cue, 0, baseMsg.channelParam.value[0]);
                                break;
                            case ChParam.CH_NAME:
                                // Names arrive in valuestr[0], not in value.
                                MixEngine.chData[baseMsg.channelParam.channel].setParam(socketInfo.sourcetag, Channel.Pr.Name, 0, baseMsg.channelParam.valuestr[0]);
                                break;
                            case ChParam.CH_SENDTOMIX:
                                MixEngine.chData[baseMsg.channelParam.channel].setParam(socketInfo.sourcetag, Channel.Pr.SendToMix, baseMsg.channelParam.index, baseMsg.channelParam.value[0]);
                                break;
                            case ChParam.CH_SENDTOMIXPRE:
                                MixEngine.chData[baseMsg.channelParam.channel].setParam(socketInfo.sourcetag, Channel.Pr.SendToMixPre, baseMsg.channelParam.index, baseMsg.channelParam.value[0]);
                                break;
                            case ChParam.CH_SENDTOMIXPAN:
                                MixEngine.chData[baseMsg.channelParam.channel].setParam(socketInfo.sourcetag, Channel.Pr.SendToMixPan, baseMsg.channelParam.index, baseMsg.channelParam.value[0]);
                                break;
                            case ChParam.CH_SENDTOMIXON:
                                MixEngine.chData[baseMsg.channelParam.channel].setParam(socketInfo.sourcetag, Channel.Pr.SendToMixOn, baseMsg.channelParam.index, baseMsg.channelParam.value[0]);
                                break;
                            case ChParam.CH_SENDTOMATRIX:
                                MixEngine.chData[baseMsg.channelParam.channel].setParam(socketInfo.sourcetag, Channel.Pr.SendToMatrix, baseMsg.channelParam.index, baseMsg.channelParam.value[0]);
                                break;
                            case ChParam.CH_SENDTOMATRIXPRE:
                                MixEngine.chData[baseMsg.channelParam.channel].setParam(socketInfo.sourcetag, Channel.Pr.SendToMatrixPre, baseMsg.channelParam.index, baseMsg.channelParam.value[0]);
                                break;
                            case ChParam.CH_SENDTOMATRIXPAN:
                                MixEngine.chData[baseMsg.channelParam.channel].setParam(socketInfo.sourcetag, Channel.Pr.SendToMatrixPan, baseMsg.channelParam.index, baseMsg.channelParam.value[0]);
                                break;
                            case ChParam.CH_SENDTOMATRIXON:
                                MixEngine.chData[baseMsg.channelParam.channel].setParam(socketInfo.sourcetag, Channel.Pr.SendToMatrixOn, baseMsg.channelParam.index, baseMsg.channelParam.value[0]);
                                break;

                            case ChParam.CH_MUTEGROUP:
                                MixEngine.chData[baseMsg.channelParam.channel].setParam(socketInfo.sourcetag, Channel.Pr.MuteGroup, baseMsg.channelParam.index, baseMsg.channelParam.value[0]);
                                break;
                            case ChParam.CH_DCAGROUP:
                                MixEngine.chData[baseMsg.channelParam.channel].setParam(socketInfo.sourcetag, Channel.Pr.DCAGroup, baseMsg.channelParam.index, baseMsg.channelParam.value[0]);
                                break;

                            default: break;
                        }
                    }
                }

                if (baseMsg.geqSetParam != null)
                {
                    // The rack number comes from geqSetParam.rack. Only GEQ_BAND uses index, for
                    // the band; the other settings are set at index 0.
                    switch (baseMsg.geqSetParam.param)
                    {
                        case GEQParam.GEQ_BAND:
                            MixEngine.setParam(socketInfo.sourcetag, baseMsg.geqSetParam.rack, MixEngine.Pr.GEQBand, baseMsg.geqSetParam.index, baseMsg.geqSetParam.value[0]);
                            break;
                        case GEQParam.GEQ_ON:
                            MixEngine.setParam(socketInfo.sourcetag, baseMsg.geqSetParam.rack, MixEngine.Pr.GEQOn, 0, baseMsg.geqSetParam.value[0]);
                            break;
                        case GEQParam.GEQ_LINK:
                            MixEngine.setParam(socketInfo.sourcetag, baseMsg.geqSetParam.rack, MixEngine.Pr.GEQLink, 0, baseMsg.geqSetParam.value[0]);
                            break;
                        case GEQParam.GEQ_LINKLR:
                            MixEngine.setParam(socketInfo.sourcetag, baseMsg.geqSetParam.rack, MixEngine.Pr.GEQLinkLR, 0, baseMsg.geqSetParam.value[0]);
                            break;
                        case GEQParam.GEQ_TYPE:
                            MixEngine.setParam(socketInfo.sourcetag, baseMsg.geqSetParam.rack, MixEngine.Pr.GEQType, 0, baseMsg.geqSetParam.value[0]);
                            break;
                        default: break;
                    }
                }

                if (baseMsg.generalParam != null)
                {
                    switch (baseMsg.generalParam.param)
                    {
                        case GenParam.GEN_MUTEMASTER:
                            // The mute group number travels in generalParam.index and is passed
                            // where MixEngine.setParam takes a channel.
                            MixEngine.setParam(socketInfo.sourcetag, baseMsg.generalParam.index, MixEngine.Pr.MuteMaster, 0, baseMsg.generalParam.value[0]);
                            break;
                        case GenParam.GEN_SELCHANNEL:
                            // Channel selection uses a different setParam overload with the fixed
                            // tag "SelChannel", and the value is also copied straight to
                            // Console.selChannel.
                            MixEngine.setParam("SelChannel", baseMsg.generalParam.value[0], 1);
                            Console.selChannel = baseMsg.generalParam.value[0];
                            break;
                        // New meter setting
                        // Older clients will use a different enablement setting
                        case GenParam.GEN_METERS:
                            // Any positive value turns meters on for this client. This overrides
                            // the default chosen from the version at login.
                            socketInfo.useMeters = baseMsg.generalParam.value[0] > 0;
                            break;
                        case GenParam.GEN_OUT_COUNT:
                            // Only a request flag gets a reply; without it, GEN_OUT_COUNT does
                            // nothing.
                            if (baseMsg.generalParam.request)
                            {
                                GeneralParam gpAtt = new GeneralParam();

                                gpAtt.index = 0;
                                gpAtt.subindex = 0;
                                gpAtt.param = GenParam.GEN_OUT_COUNT;
                                gpAtt.value.Add(Console.getOutportCount());
                                sendProto(gpAtt, socketInfo);
                            }
                            break;
                        case GenParam.GEN_OUT_ALL:
                            // Replies in a fixed order: count, hardware names, attenuation, delay
                            // on, delay time, phase, and finally GEN_OUT_ALL with value 1 to mark
                            // the end. One GeneralParam object is reused, and its lists are
                            // cleared after each send because every send writes it out at once.
                            if (baseMsg.generalParam.request)
                            {
                                GeneralParam gpAtt = new GeneralParam();

                                gpAtt.index = 0;
                                gpAtt.subindex = 0;
                                gpAtt.param = GenParam.GEN_OUT_COUNT;
                                gpAtt.value.Add(Console.getOutportCount());
                                sendProto(gpAtt, socketInfo);
                                gpAtt.value.Clear();

                                gpAtt.index = 0;
                                gpAtt.subindex = 0;
                                gpAtt.param = GenParam.GEN_OUT_NAME;
                                // getOutportCount is called on every pass of these loops, and
                                // MixEngine.OutPort must hold at least that many entries.
                                for (int i = 0; i < Console.getOutportCount(); i++)
                                {
                                    gpAtt.valuestr.Add(MixEngine.OutPort[i].hardname);
                                }
                                sendProto(gpAtt, socketInfo);
                                gpAtt.valuestr.Clear();

                                gpAtt.index = 0;
                                gpAtt.subindex = 0;
                                gpAtt.param = GenParam.GEN_OUT_ATT;
                                for (int i = 0; i < Console.getOutportCount(); i++)
                                {
                                    gpAtt.value.Add(MixEngine.OutPort[i].getParam(OutPort.Pr.Attenuation));
                                }
                                sendProto(gpAtt, socketInfo);
                                gpAtt.value.Clear();

                                gpAtt.index = 0;
                                gpAtt.subindex = 0;
                                gpAtt.param = GenParam.GEN_OUT_DELAYON;
                                for (int i = 0; i < Console.getOutportCount(); i++)
                                {
                                    gpAtt.value.Add(MixEngine.OutPort[i].getParam(OutPort.Pr.DelayOn));
                                }
                                sendProto(gpAtt, socketInfo);
                                gpAtt.value.Clear();

                                gpAtt.index = 0;
                                gpAtt.subindex = 0;
                                gpAtt.param = GenParam.GEN_OUT_DELAYTIME;
                                for (int i = 0; i < Console.getOutportCount(); i++)
                                {
                                    gpAtt.value.Add(MixEngine.OutPort[i].getParam(OutPort.Pr.DelayTime));
                                }
                                sendProto(gpAtt, socketInfo);
                                gpAtt.value.Clear();

                                gpAtt.index = 0;
                                gpAtt.subindex = 0;
                                gpAtt.param = GenParam.GEN_OUT_PHASE;
                                for (int i = 0; i < Console.getOutportCount(); i++)
                                {
                                    gpAtt.value.Add(MixEngine.OutPort[i].getParam(OutPort.Pr.Phase));
                                }
                                sendProto(gpAtt, socketInfo);
                                gpAtt.value.Clear();

                                gpAtt.index = 0;
                                gpAtt.subindex = 0;
                                gpAtt.param = GenParam.GEN_OUT_ALL;
                                gpAtt.value.Add(1);
                                sendProto(gpAtt, socketInfo);
                                gpAtt.value.Clear();
                            }
                            break;
                        case GenParam.GEN_OUT_ATT:
                            // The output-port setters act only when request is false; a request
                            // for these codes is ignored.
                            if (!baseMsg.generalParam.request)
                                MixEngine.setOutPortParam(socketInfo.sourcetag, OutPort.Pr.Attenuation, baseMsg.generalParam.index, baseMsg.generalParam.value[0]);
                            break;
                        case GenParam.GEN_OUT_DELAYON:
                            if (!baseMsg.generalParam.request)
                                MixEngine.setOutPortParam(socketInfo.sourcetag, OutPort.Pr.DelayOn, baseMsg.generalParam.index, baseMsg.generalParam.value[0]);
                            break;
                        case GenParam.GEN_OUT_DELAYTIME:
                            if (!baseMsg.generalParam.request)
                                MixEngine.setOutPortParam(socketInfo.sourcetag, OutPort.Pr.DelayTime, baseMsg.generalParam.index, baseMsg.generalParam.value[0]);
                            break;
                        case GenParam.GEN_OUT_PHASE:
                            if(!baseMsg.generalParam.request)
                                MixEngine.setOutPortParam(socketInfo.sourcetag, OutPort.Pr.Phase, baseMsg.generalParam.index, baseMsg.generalParam.value[0]);
                            break;
                        default: break;
                    }
                }
            }
            catch (Exception ex)
            {
                MixEngine.logError("FaderService", "Server", "faderService.processProc() Error: " + ex.Message);
            }
        }

        /// <summary>
        /// Sends a channel change to every connected client except the one whose tag matches
        /// sourcetag. The lock is held for the whole fan-out, so accept, disconnect and removal
        /// paths wait until every blocking send has finished.
        /// </summary>
        public void sendProto(string sourcetag, ChannelParam chParam)
        {
            try
            {
                lock (workerSockets)
                {
                    foreach (var dest in workerSockets)
                    {
                        // Don't send back to the originator
                        if (dest != null)
                        {
                            switch (chParam.param)
                            {
                                // Meter values are skipped for any client that has no version, has
                                // meters off, or sent the value. A client whose version sorts at
                                // or below "20141231" gets only CH_METERPRE. Worked example:
                                // "20140120.0" gets pre-fader meters only, while "20151123.0" with
                                // meters on gets all eight meter types.
                                case ChParam.CH_METERPRE:
                                case ChParam.CH_METERDYN0IN:
                                case ChParam.CH_METERDYN1IN:
                                case ChParam.CH_METERDYN0GR:
                                case ChParam.CH_METERDYN1GR:
                                case ChParam.CH_METEREQIN:
                                case ChParam.CH_METEREQOUT:
                                case ChParam.CH_METERPOST:
                                    // Follow client settings
                                    if (dest.clientVersion == null || dest.clientVersion.CompareTo("20141231") <= 0 && chParam.param != ChParam.CH_METERPRE || !dest.useMeters || sourcetag == dest.sourcetag)
                                        continue;

                                    sendProto(chParam, dest);
                                    break;

                                default:
                                    // Non-meter changes go to everyone but the sender, including
                                    // sockets that have not logged in, which receive them with
                                    // session ID 0.
                                    if (sourcetag != dest.sourcetag)
                                    {
                                        sendProto(chParam, dest);
                                    }
                                    break;
                            }
                        }
                    }
                }
            }
            catch (System.IO.IOException ioe)
            {
                // IOException and other errors end the whole fan-out, so clients later in the list
                // miss this message.
                MixEngine.logDebug("IO Error A: " + ioe.Message);
            }
            catch (Exception ex)
            {
                MixEngine.logDebug("sendProto Error: " + ex.Message);
            }
        }

        /// <summary>
        /// Same fan-out as the other broadcast overloads: lock the list, skip the client whose tag
        /// matches, and write to each of the others in turn.
        /// </summary>
        public void sendProto(string sourcetag, GEQSetParam chParam)
        {
            try
            {
                lock (workerSockets)
                {
                    foreach (var dest in workerSockets)
                    {
                        // Don't send back to the originator
                        if (dest != null)
                            if (sourcetag != dest.sourcetag)
                            {
                                sendProto(chParam, dest);
                            }
                    }
                }
            }
            catch (System.IO.IOException ioe)
            {
                MixEngine.logDebug("IO Error A: " + ioe.Message);
            }
            catch (Exception ex)
            {
                MixEngine.logDebug("sendProto Error: " + ex.Message);
            }
        }

        public void sendProto(string sourcetag, GeneralParam chParam)
        {
            try
            {
                lock (workerSockets)
                {
                    foreach (var dest in workerSockets)
                    {
                        // Don't send back to the originator
                        if (dest != null)
                            if (sourcetag != dest.sourcetag)
                            {
                                sendProto(chParam, dest);
                            }
                    }
                }
            }
            catch (System.IO.IOException ioe)
            {
                MixEngine.logDebug("IO Error A: " + ioe.Message);
            }
            catch (Exception ex)
            {
                MixEngine.logDebug("sendProto Error: " + ex.Message);
            }
        }

        public void sendProto(string sourcetag, RackSync rackParam)
        {
            try
            {
                lock (workerSockets)
                {
                    foreach (var dest in workerSockets)
                    {
                        // Don't send back to the originator
                        if (dest != null)
                            if (sourcetag != dest.sourcetag)
                            {
                                sendProto(rackParam, dest);
                            }
                    }
                }
            }
            catch (System.IO.IOException ioe)
            {
                MixEngine.logDebug("IO Error RackSync: " + ioe.Message);
            }
            catch (Exception ex)
            {
                MixEngine.logDebug("sendProto RackSync Error: " + ex.Message);
            }
        }

        public void sendProto(string sourcetag, GEQSync chParam)
        {
            try
            {
                lock (workerSockets)
                {
                    foreach (var dest in workerSockets)
                    {
                        // Don't send back to the originator
                        if (dest != null)
                            if (sourcetag != dest.sourcetag)
                            {
                                sendProto(chParam, dest);
                            }
                    }
                }
            }
            catch (System.IO.IOException ioe)
            {
                MixEngine.logDebug("IO Error A: " + ioe.Message);
            }
            catch (Exception ex)
            {
                MixEngine.logDebug("sendProto Error: " + ex.Message);
            }
        }

        public void sendProto(string sourcetag, GenMessage genParam)
        {
            try
            {
                lock (workerSockets)
                {
                    foreach (var dest in workerSockets)
                    {
                        // Don't send back to the originator
                        if (dest != null)
                            if (sourcetag != dest.sourcetag)
                            {
                                sendProto(genParam, dest);
                            }
                    }
                }
            }
            catch (System.IO.IOException ioe)
            {
                MixEngine.logDebug("IO Error B: " + ioe.Message);
            }
            catch (Exception ex)
            {
                MixEngine.logDebug("sendProto Error: " + ex.Message);
            }
        }
        /// <summary>
        /// The one BaseMessage object is sent to each client in turn, and the single-client
        /// overload overwrites its sessionID each time, so every copy carries that client's own ID.
        /// tickBeat relies on this.
        /// </summary>
        public void sendProto(string sourcetag, BaseMessage baseMsg)
        {
            try
            {
                lock (workerSockets)
                {
                    foreach (var dest in workerSockets)
                    {
                        // Don't send back to the originator
                        if (dest != null)
                            if (sourcetag != dest.sourcetag)
                            {
                                sendProto(baseMsg, dest);
                            }
                    }
                }
            }
            catch (System.IO.IOException ioe)
            {
                MixEngine.logDebug("IO Error BaseMsg: " + ioe.Message);
            }
            catch (Exception ex)
            {
                MixEngine.logDebug("sendProto(BaseMsg) Error: " + ex.Message);
            }
        }
        /// <summary>
        /// sendStatus uses this with the tag "SYSTEM", which matches no client tag, so every
        /// connected client receives the status.
        /// </summary>
        public void sendProto(string sourcetag, SystemStatus sysStatus)
        {
            try
            {
                lock (workerSockets)
                {
                    foreach (var dest in workerSockets)
                    {
                        // Don't send back to the originator
                        if (dest != null)
                            if (sourcetag != dest.sourcetag)
                            {
                                sendProto(sysStatus, dest);
                            }
                    }
                }
            }
            catch (System.IO.IOException ioe)
            {
                MixEngine.logDebug("IO Error BaseMsg: " + ioe.Message);
            }
            catch (Exception ex)
            {
                MixEngine.logDebug("sendProto(SysStatus) Error: " + ex.Message);
            }
        }

        /// <summary>
        /// Send a Protocol Buffer message to one client.
        /// </summary>
        /// <param name="chParam"></param>
        /// <param name="destInfo">Socket to which to send.</param>
        public void sendProto(ChannelParam chParam, SocketPacket destInfo)
        {
            try
            {
                // Writes only while the socket reports Connected; a closed client is skipped
                // without an error. Only IOException is caught, so other exceptions from the write
                // reach the caller.
                if (destInfo.currentSocket != null && destInfo.currentSocket.Connected)
                {
                    // NetworkStream built on a socket this way does not own it, so disposing the
                    // stream after each message leaves the connection open.
                    using (NetworkStream stream = new NetworkStream(destInfo.currentSocket))
                    {
                        BaseMessage baseMessage = new BaseMessage();
                        baseMessage.sessionID = destInfo.sessionID;
                        baseMessage.channelParam = chParam;
                        // Writes a 4-byte big-endian length and then the body. This is the same
                        // framing OnDataReceived parses with SwapInt32, so clients and server
                        // frame messages identically.
                        ProtoBuf.Serializer.SerializeWithLengthPrefix(stream, baseMessage, ProtoBuf.PrefixStyle.Fixed32BigEndian);
                    }
                }
            }
            catch (System.IO.IOException ioe)
            {
                MixEngine.logDebug("IO Error C: " + ioe.Message);
            }
        }

        public void sendProto(GEQSetParam mxParam, SocketPacket destInfo)
        {
            try
            {
                if (destInfo.currentSocket != null && destInfo.currentSocket.Connected)
                {
                    using (NetworkStream stream = new NetworkStream(destInfo.currentSocket))
                    {
                        BaseMessage baseMessage = new BaseMessage();
                        baseMessage.sessionID = destInfo.sessionID;
                        baseMessage.geqSetParam = mxParam;
                        ProtoBuf.Serializer.SerializeWithLengthPrefix(stream, baseMessage, ProtoBuf.PrefixStyle.Fixed32BigEndian);
                    }
                }
            }
            catch (System.IO.IOException ioe)
            {
                MixEngine.logDebug("IO Error mxParam: " + ioe.Message);
            }
        }

        public void sendProto(GEQSync mxParam, SocketPacket destInfo)
        {
            try
            {
                if (destInfo.currentSocket != null && destInfo.currentSocket.Connected)
                {
                    using (NetworkStream stream = new NetworkStream(destInfo.currentSocket))
                    {
                        BaseMessage baseMessage = new BaseMessage();
                        baseMessage.sessionID = destInfo.sessionID;
                        baseMessage.geqSync = mxParam;
                        ProtoBuf.Serializer.SerializeWithLengthPrefix(stream, baseMessage, ProtoBuf.PrefixStyle.Fixed32BigEndian);
                    }
                }
            }
            catch (System.IO.IOException ioe)
            {
                MixEngine.logDebug("IO Error mxParam: " + ioe.Message);
            }
        }

        public void sendProto(RackSync rackParam, SocketPacket destInfo)
        {
            try
            {
                if (destInfo.currentSocket != null && destInfo.currentSocket.Connected)
                {
                    using (NetworkStream stream = new NetworkStream(destInfo.currentSocket))
                    {
                        BaseMessage baseMessage = new BaseMessage();
                        baseMessage.sessionID = destInfo.sessionID;
                        baseMessage.rackSync = rackParam;
                        ProtoBuf.Serializer.SerializeWithLengthPrefix(stream, baseMessage, ProtoBuf.PrefixStyle.Fixed32BigEndian);
                    }
                }
            }
            catch (System.IO.IOException ioe)
            {
                MixEngine.logDebug("IO Error rackParam: " + ioe.Message);
            }
        }

        public void sendProto(SystemStatus sysStatus, SocketPacket destInfo)
        {
            try
            {
                if (destInfo.currentSocket != null && destInfo.currentSocket.Connected)
                {
                    using (NetworkStream stream = new NetworkStream(destInfo.currentSocket))
                    {
                        BaseMessage baseMessage = new BaseMessage();
                        baseMessage.sessionID = destInfo.sessionID;
                        baseMessage.sysStatus = sysStatus;
                        ProtoBuf.Serializer.SerializeWithLengthPrefix(stream, baseMessage, ProtoBuf.PrefixStyle.Fixed32BigEndian);
                    }
                }
            }
            catch (System.IO.IOException ioe)
            {
                MixEngine.logDebug("IO Error D: " + ioe.Message);
            }
        }

        public void sendProto(GenMessage genMsg, SocketPacket destInfo)
        {
            try
            {
                if (destInfo.currentSocket != null && destInfo.currentSocket.Connected)
                {
                    using (NetworkStream stream = new NetworkStream(destInfo.currentSocket))
                    {
                        BaseMessage baseMessage = new BaseMessage();
                        baseMessage.sessionID = destInfo.sessionID;
                        baseMessage.genMessage = genMsg;
                        ProtoBuf.Serializer.SerializeWithLengthPrefix(stream, baseMessage, ProtoBuf.PrefixStyle.Fixed32BigEndian);
                    }
                }
            }
            catch (System.IO.IOException ioe)
            {
                MixEngine.logDebug("IO Error E: " + ioe.Message);
            }
        }

        public void sendProto(UserRecord userMsg, SocketPacket destInfo)
        {
            try
            {
                if (destInfo.currentSocket != null && destInfo.currentSocket.Connected)
                {
                    using (NetworkStream stream = new NetworkStream(destInfo.currentSocket))
                    {
                        BaseMessage baseMessage = new BaseMessage();
                        baseMessage.sessionID = destInfo.sessionID;
                        baseMessage.userRecord = userMsg;
                        ProtoBuf.Serializer.SerializeWithLengthPrefix(stream, baseMessage, ProtoBuf.PrefixStyle.Fixed32BigEndian);
                    }
                }
            }
            catch (System.IO.IOException ioe)
            {
                MixEngine.logDebug("IO Error F: " + ioe.Message);
            }
        }

        public void sendProto(BaseMessage msgBase, SocketPacket destInfo)
        {
            try
            {
                if (destInfo.currentSocket != null && destInfo.currentSocket.Connected)
                {
                    using (NetworkStream stream = new NetworkStream(destInfo.currentSocket))
                    {
                        // Changes the caller's message in place: its sessionID becomes this
                        // client's before serializing.
                        msgBase.sessionID = destInfo.sessionID;
                        ProtoBuf.Serializer.SerializeWithLengthPrefix(stream, msgBase, ProtoBuf.PrefixStyle.Fixed32BigEndian);
                    }
                }
            }
            catch (System.IO.IOException ioe)
            {
                MixEngine.logDebug("IO Error G: " + ioe.Message);
            }
        }

        public void sendProto(BusSync chParam, SocketPacket destInfo)
        {
            try
            {
                if (destInfo.currentSocket != null && destInfo.currentSocket.Connected)
                {
                    using (NetworkStream stream = new NetworkStream(destInfo.currentSocket))
                    {
                        BaseMessage baseMessage = new BaseMessage();
                        baseMessage.sessionID = destInfo.sessionID;
                        baseMessage.busSync = chParam;
                        ProtoBuf.Serializer.SerializeWithLengthPrefix(stream, baseMessage, ProtoBuf.PrefixStyle.Fixed32BigEndian);
                    }
                }
            }
            catch (System.IO.IOException ioe)
            {
                MixEngine.logDebug("IO Error H: " + ioe.Message);
            }
        }

        public void sendProto(ChannelSync chParam, SocketPacket destInfo)
        {
            try
            {
                if (destInfo.currentSocket != null && destInfo.currentSocket.Connected)
                {
                    using (NetworkStream stream = new NetworkStream(destInfo.currentSocket))
                    {
                        BaseMessage baseMessage = new BaseMessage();
                        baseMessage.sessionID = destInfo.sessionID;
                        baseMessage.channelSync = chParam;
                        ProtoBuf.Serializer.SerializeWithLengthPrefix(stream, baseMessage, ProtoBuf.PrefixStyle.Fixed32BigEndian);
                    }
                }
            }
            catch (System.IO.IOException ioe)
            {
                MixEngine.logDebug("IO Error J: " + ioe.Message);
            }
        }

        public void sendProto(GeneralParam genParam, SocketPacket destInfo)
        {
            try
            {
                // Logs a debug line on every GeneralParam send, including each client during a
                // broadcast.
                MixEngine.logDebug("sendProto() genParam");
                if (destInfo.currentSocket != null && destInfo.currentSocket.Connected)
                {
                    using (NetworkStream stream = new NetworkStream(destInfo.currentSocket))
                    {
                        BaseMessage baseMessage = new BaseMessage();
                        baseMessage.sessionID = destInfo.sessionID;
                        baseMessage.generalParam = genParam;
                        ProtoBuf.Serializer.SerializeWithLengthPrefix(stream, baseMessage, ProtoBuf.PrefixStyle.Fixed32BigEndian);
                    }
                }
            }
            catch (System.IO.IOException ioe)
            {
                MixEngine.logDebug("IO Error K: " + ioe.Message);
            }
        }

        /// <summary>
        /// Writes raw ASCII bytes with no length prefix, so this does not follow the framing the
        /// sendProto overloads and clients use.
        /// </summary>
        private void sendToClient(Socket destSocket, string msg)
        {
            try
            {
                byte[] byData = System.Text.Encoding.ASCII.GetBytes(msg);
                destSocket.Send(byData);
            }
            catch (Exception ex)
            {
                MixEngine.logDebug("sendToClient() Error: " + ex.Message);
            }
        }

        /// <summary>
        /// Returns the text of the first address for the local host name, or an empty string if
        /// there is none or the lookup fails.
        /// </summary>
        private string GetIP()
        {
            try
            {
                string strHostName = System.Net.Dns.GetHostName();

                System.Net.IPHostEntry ipEntry = System.Net.Dns.GetHostByName(strHostName);

                string IP = "";
                foreach (System.Net.IPAddress ip in ipEntry.AddressList)
                {
                    // The return inside the loop means only the first address is ever used.
                    IP = ip.ToString();
                    return IP;
                }
                return IP;
            }
            catch (Exception ex)
            {
                MixEngine.logDebug("GetIP() Error: " + ex.Message);
            }
            return "";
        }

        /// <summary>
        /// Closes the listener and every client through CloseSockets.
        /// </summary>
        void ButtonCloseClick(object sender, EventArgs e)
        {
            CloseSockets();
        }


        /// <summary>
        /// Closing the listener ends the accept loop, because the next onClientConnect finds it
        /// unbound or disposed. Each client socket is closed and the list is cleared. Pending
        /// receives that complete afterwards try to remove entries that are already gone, and
        /// List.Remove then returns false.
        /// </summary>
        void CloseSockets()
        {
            try
            {
                if (mainSocket != null)
                {
                    mainSocket.Close();
                }

                Socket workerSocket = null;
                for (int i = 0; i < workerSockets.Count; i++)
                {
                    workerSocket = workerSockets[i].currentSocket;
                    if (workerSocket != null)
                    {
                        workerSocket.Close();
                        workerSocket = null;
                    }
                }
                workerSockets.Clear();
            }
            catch (Exception ex)
            {
                MixEngine.logDebug("CloseSockets() Error: " + ex.Message);
            }
        }

        // Hash an input string and return the hash as
        // a 32 character hexadecimal string.
        public string GetMd5Hash(MD5 md5Hash, string input)
        {

            // Convert the input string to a byte array and compute the hash.
            byte[] data = md5Hash.ComputeHash(System.Text.Encoding.UTF8.GetBytes(input));

            // Create a new Stringbuilder to collect the bytes
            // and create a string.
            StringBuilder sBuilder = new StringBuilder();

            // Loop through each byte of the hashed data 
            // and format each one as a hexadecimal string.
            for (int i = 0; i < data.Length; i++)
            {
                // "x2" gives two lowercase hex digits per byte, so the 16-byte MD5 digest becomes
                // 32 characters.
                sBuilder.Append(data[i].ToString("x2"));
            }

            // Return the hexadecimal string.
            return sBuilder.ToString();
        }

        // Verify a hash against a string.
        public bool VerifyMd5Hash(MD5 md5Hash, string input, string hash)
        {
            // A null input makes UTF8.GetBytes throw, and the catch below turns that into false.
            try
            {
                // Hash the input.
                string hashOfInput = GetMd5Hash(md5Hash, input);

                // Create a StringComparer an compare the hashes.
                StringComparer comparer = StringComparer.OrdinalIgnoreCase;

                // Compared ordinally without regard to case, so a stored hash in uppercase hex
                // still matches the lowercase output of GetMd5Hash.
                if (0 == comparer.Compare(hashOfInput, hash))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                MixEngine.logDebug("VerifyMd5Hash Error: " + ex.Message);
            }
            return false;
        }
    }
}
