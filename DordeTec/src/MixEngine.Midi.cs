/*
 * Tears down the console's MIDI link, queues incoming SysEx for background processing, and unpacks
 * 7-bit packed bulk dumps into plain bytes. The SysEx handler fills inQueue under a lock and
 * signals inWait. disconnectConsole clears that queue and the other queues, unhooks the handler,
 * then closes both devices. After closing the devices it appends a line to a CSV connection log,
 * which it may upload. Three unpackers share one algorithm and differ only in where the packed
 * data starts and how far it runs. processDump01V96 feeds the 01V96 variant and writes the result
 * to Scene.dat.
 */
using System;
using System.Text;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using System.Management; // For WMI search

using Sanford.Multimedia.Midi;

using System.Web;


namespace DordeTec
{
    public partial class MixEngine
    {
        /// <summary>
        /// Stops the heartbeat, notifies the server, clears all queues and marks the link
        /// disconnected before touching any device. Both return statements give true, so the result
        /// does not show whether closing succeeded; device and metrics errors are only logged.
        /// </summary>
        public static bool disconnectConsole()
        {
            logDebug("Disconnecting from console...");
            
            if(heartBeat != null)
            {
                try
                {
                    // The field ends up null whether or not Dispose throws, because the catch and
                    // the line after the try both clear it.
                    heartBeat.Dispose();
                }
                catch
                {
                    heartBeat = null;
                }
                heartBeat = null;
            }

            mivano.GenMessage m = new mivano.GenMessage();
            m.msgtype = mivano.MsgType.MSG_CONSOLE_OFFLINE;
            m.message = "Console disconnected from server.";
            // Sends a console-offline message to the "LOGIC" target through faderServer before any
            // local state is cleared.
            faderServer.sendProto("LOGIC", m);

            updateChannel.Clear();
            updateRack.Clear();
            
            inQueue.Clear();
            sendQueue.Clear();
            // reqQueue is cleared under its own lock, unlike the other queues here.
            lock (reqQueue) reqQueue.Clear();

            connStatus = ConnectionStatus.Disconnected;

            // With no device open, the method returns here and skips the "Disconnected"
            // notification and the metrics entry.
            if (inDevice == null && outDevice == null)
                return true;

            try
            {
                if (inDevice != null)
                {
                    // The handlers are removed before recording stops, so SysEx arriving during
                    // shutdown is no longer pushed into the freshly cleared inQueue.
                    inDevice.SysExMessageReceived -= new EventHandler<SysExMessageEventArgs>(HandleSysExMessageReceived);
                    inDevice.Error -= new EventHandler<Sanford.Multimedia.ErrorEventArgs>(inDevice_Error);

                    // StopRecording, Reset and Close each have their own try, so a failure in one
                    // still lets the later steps run.
                    try
                    {
                        inDevice.StopRecording();
                    }
                    catch (Exception dex)
                    {
                        logDebug("disconnectConsole().inDevice.StopRecording(): " + dex.ToString());
                    }
                    try
                    {
                        inDevice.Reset();
                    }
                    catch (Exception dex)
                    {
                        logDebug("disconnectConsole().inDevice.Reset(): " + dex.ToString());
                    }
                    try
                    {
                        inDevice.Close();
                    }
                    catch (Exception dex)
                    {
                        logDebug("disconnectConsole().inDevice.Close(): " + dex.ToString());
                    }
                }
            } 
            catch(Exception ex) {
                logError("Connect()", "Connection", "When disconnecting input: " + ex.ToString());
            }

            try
            {
                if (outDevice != null)
                {
                    try
                    {
                        outDevice.Reset();
                    }
                    catch (Exception dex)
                    {
                        logDebug("disconnectConsole().outDevice.Reset(): " + dex.ToString());
                    }
                    try
                    {
                        outDevice.Close();
                    }
                    catch (Exception dex)
                    {
                        logDebug("disconnectConsole().outDevice.Close(): " + dex.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                logError("Connect()", "Connection", "When disconnecting output: " + ex.ToString());
            }

            // Both fields are cleared even if Close failed, so a repeated call takes the
            // early-return path above.
            inDevice = null;
            outDevice = null;
            
            newMessage.Invoke("Disconnected", 1);


            // Log a metrics file
            try
            {
                string folderPathMetrics = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                folderPathMetrics += @"\DordeTec";
                if (!Directory.Exists(folderPathMetrics))
                {
                    Directory.CreateDirectory(folderPathMetrics);
                }
                string fileMetricsLog = folderPathMetrics + @"\Conn.Log";
                TextWriter twMetrics;
                // Both branches open the file in append mode; the header row is written only when
                // the file is new, so it appears once at the top.
                if (File.Exists(fileMetricsLog))
                {
                    twMetrics = new StreamWriter(fileMetricsLog, true);
                }
                else
                {
                    twMetrics = new StreamWriter(fileMetricsLog, true);
                    twMetrics.WriteLine("LogTime,DordeTec,Key,Console,Version,ConnDuration,MaxAndroid,MaxIOS");
                }
                twMetrics.Write(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                twMetrics.Write(",");
                twMetrics.Write(Application.ProductVersion);
                twMetrics.Write(",");
                twMetrics.Write(getLicenseKey());
                twMetrics.Write(",");
                twMetrics.Write(Console.type.ToString());
                twMetrics.Write(",");
                twMetrics.Write(Console.ver.ToString());
                twMetrics.Write(",");
                // Hours come from TotalHours and are not wrapped at 24, so a link that ran 1 day,
                // 2 h, 5 min and 3 s is written as 26:05:03.
                TimeSpan t = DateTime.Now.Subtract(dtConnStart);
                twMetrics.Write(string.Format("{0:00}:{1:00}:{2:00}", (int)t.TotalHours, t.Minutes, t.Seconds));
                twMetrics.Write(",");
                twMetrics.Write(maxAndroidConnections.ToString());
                twMetrics.Write(",");
                twMetrics.Write(maxIOSConnections.ToString());
                twMetrics.WriteLine("");
                twMetrics.Close();
                // The peak connection counts are reset after being written, so each log line
                // covers only the connection that just ended.
                maxIOSConnections = 0;
                maxAndroidConnections = 0;
                try
                {
                    // The file is deleted only after UploadFile returns. If the upload fails, the
                    // file stays and later disconnects keep appending to it, so the next
                    // successful upload sends every line written since.
                    if (Properties.Settings.Default.submitMetrics)
                    {
                        using (MyWebClient wc = new MyWebClient())
                        {
                            // timeOutSec is set to 1, so a slow or missing network makes the
                            // upload fail quickly and land in the catch below.
                            wc.timeOutSec = 1;
                            wc.UploadFile(@"http://metrics.example/data/recvmetrics.php", "POST", fileMetricsLog);
                        }   
                        File.Delete(fileMetricsLog);
                    }
                }
                catch (Exception exSnd)
                {
                    //no network if fails
                    logDebug(1, "Metrics skipped: " + exSnd.Message);
                }
            }
            catch (Exception exMet)
            {
                logDebug(1, "Metrics file problem: " + exMet.ToString());
            }
            return true;
        }

        
        #region "Core MIDI"

        private static void HandleChannelMessageReceived(object sender, ChannelMessageEventArgs e)
        {
        }

        /// <summary>
        /// Runs on the input device's callback and does no parsing; it only hands the raw bytes to
        /// the background processor.
        /// </summary>
        private static void HandleSysExMessageReceived(object sender, SysExMessageEventArgs e)
        {
            try
            {
                lock (inQueue)
                {
                    // The enqueue and the signal happen inside the same lock that guards inQueue.
                    inQueue.Enqueue(e.Message.GetBytes());
                    inWait.Set(); // Tell the bgMessageProcessor that there is stuff to chew on
                }
            }
            catch (Exception ex)
            {
                logError("HandleSysExMsg()", "InEvent", ex.ToString());
            }
        }

        private static void HandleSysCommonMessageReceived(object sender, SysCommonMessageEventArgs e)
        {
        }

        private static void HandleSysRealtimeMessageReceived(object sender, SysRealtimeMessageEventArgs e)
        {
        }
        /// <summary>
        /// Errors from the input device are only logged; the device stays open.
        /// </summary>
        private static void inDevice_Error(object sender, Sanford.Multimedia.ErrorEventArgs e)
        {
            logDebug("InDeviceError(): " + e.Error.Message);
        }
        #endregion


    #region "SysEx Processors"
        /// <summary>
        /// Converts a hex string to bytes and walks it block by block. Each 8-byte group holds one
        /// byte of high bits followed by 7 data bytes, and the group becomes 7 full 8-bit bytes.
        /// Here len is the offset from each block start to its first group.
        /// </summary>
        public static byte[] UnStuffDump01V96(string hex, int len)  //length of 7 bit GPIO string
        {
            // Both buffers are one byte longer than the parsed data, and the output never grows
            // beyond the input size.
            byte[] unstuffed0 = new byte[hex.Length / 2 + 1];
            byte[] unstuffed1 = new byte[hex.Length / 2 + 1];

            // An odd trailing hex character is ignored. A non-hex pair makes byte.Parse throw, and
            // that exception is not caught in this method.
            for (int p = 0; p < hex.Length / 2; p++)
            {
                unstuffed0[p] = byte.Parse(hex.Substring(p * 2, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
            }
            int pos = 0;
            int realPos = 0;
            int len1 = len;
            for (; pos < unstuffed0.Length - 8; pos += 2)
            {
                // Block length is a 14-bit value from two 7-bit bytes, e.g. 0x02 and 0x10 give
                // 2*128+16 = 272.
                int len2 = (unstuffed0[pos + 4] << 7) + unstuffed0[pos + 5];
                // Example with len1 = 12 and len2 = 24: the bound is 29, so offsets 12, 20 and 28
                // run, giving three groups and 21 output bytes.
                for (int offset = len1; offset < len2 + len1 - 6 - 1; offset += 8)
                {
                    for (int i = 0; i < 7; i++)
                    {
                        // Groups running past the end of the input are skipped byte by byte, but
                        // realPos still advances by 7.
                        if (pos + offset + i + 1 < unstuffed0.Length)
                        {
                            try
                            {
                                // Each shift moves the next high bit into bit 7 of the header
                                // byte, altering the input buffer in place. Data byte 0 gets
                                // header bit 6 and data byte 6 gets bit 0; e.g. header 0x40 turns
                                // data 0x10 into 0x90 for byte 0 only.
                                unstuffed0[pos + offset] <<= 1;
                                unstuffed1[realPos + i] = (byte)(unstuffed0[pos + offset + i + 1] + (unstuffed0[pos + offset] & 128));
                            }
                            catch (Exception ex)
                            {
                                logError("UnStuffDump()", "Math", ex.ToString());
                                logDebug("Bulkpos: " + pos.ToString() + ", Realpos: " + realPos.ToString() + ", i: " + i.ToString() + ", Offset: " + offset.ToString() + ", MaxSize: " + unstuffed1.Length.ToString() + ", DataLen: " + len2.ToString());
                                // An out-of-range write into unstuffed1 ends the whole unpack with
                                // null after logging the indices.
                                return null;
                            }
                        }
                    }
                    realPos += 7;
                }
                // Together with the loop's own pos += 2, the next block starts len2 + 8 bytes
                // after this one.
                pos += len2 + 6;
            }
            // Any part of the buffer not reached by realPos stays zero, including the extra last
            // byte.
            return unstuffed1;

        }

        /// <summary>
        /// Same algorithm as UnStuffDump01V96, with the first group fixed at offset 19 and a
        /// tighter end bound. A failing write is logged without the index details.
        /// </summary>
        static byte[] UnStuffDumpLS9(string hex) //len is length of 7 bit GPIO string
        {
            byte[] unstuffed0 = new byte[hex.Length / 2 + 1];
            byte[] unstuffed1 = new byte[hex.Length / 2 + 1];

            for (int p = 0; p < hex.Length / 2; p++)
            {
                unstuffed0[p] = byte.Parse(hex.Substring(p * 2, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
            }
            int pos = 0;
            int realPos = 0;
            int len1 = 19;
            for (; pos < unstuffed0.Length - 8; pos += 2)
            {
                int len2 = (unstuffed0[pos + 4] << 7) + unstuffed0[pos + 5];
                // Example with len2 = 24: the bound is 24+19-14 = 29, so only offsets 19 and 27
                // run, giving 14 output bytes.
                for (int offset = len1; offset < len2 + len1 - 6 - 8; offset += 8)
                {
                    for (int i = 0; i < 7; i++)
                    {
                        if (pos + offset + i + 1 < unstuffed0.Length)
                        {
                            try
                            {
                                unstuffed0[pos + offset] <<= 1;
                                unstuffed1[realPos + i] = (byte)(unstuffed0[pos + offset + i + 1] + (unstuffed0[pos + offset] & 128));
                            }
                            catch (Exception ex)
                            {
                                logError("UnStuffDump()", "Math", ex.ToString());
                                return null;
                            }
                        }
                    }
                    realPos += 7;
                }
                pos += len2 + 6;
            }
            return unstuffed1;

        }

        /// <summary>
        /// Same algorithm and bound as UnStuffDump01V96, with the first group fixed at offset 12.
        /// </summary>
        static byte[] UnStuffDumpM7CL(string hex) //len is length of 7 bit GPIO string
        {
            byte[] unstuffed0 = new byte[hex.Length / 2 + 1];
            byte[] unstuffed1 = new byte[hex.Length / 2 + 1];

            for (int p = 0; p < hex.Length / 2; p++)
            {
                unstuffed0[p] = byte.Parse(hex.Substring(p * 2, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
            }
            int pos = 0;
            int realPos = 0;
            int len1 = 12;
            for (; pos < unstuffed0.Length - 8; pos += 2)
            {
                int len2 = (unstuffed0[pos + 4] << 7) + unstuffed0[pos + 5];
                for (int offset = len1; offset < len2 + len1 - 6 - 1; offset += 8)
                {
                    for (int i = 0; i < 7; i++)
                    {
                        if (pos + offset + i + 1 < unstuffed0.Length)
                        {
                            try
                            {
                                unstuffed0[pos + offset] <<= 1;
                                unstuffed1[realPos + i] = (byte)(unstuffed0[pos + offset + i + 1] + (unstuffed0[pos + offset] & 128));
                            }
                            catch (Exception ex)
                            {
                                logError("UnStuffDump()", "Math", ex.ToString());
                                logDebug("Bulkpos: " + pos.ToString() + ", Realpos: " + realPos.ToString() + ", i: " + i.ToString() + ", Offset: " + offset.ToString() + ", MaxSize: " + unstuffed1.Length.ToString() + ", DataLen: " + len2.ToString());
                                return null;
                            }
                        }
                    }
                    realPos += 7;
                }
                pos += len2 + 6;
            }
            return unstuffed1;

        }
        #endregion

        /// <summary>
        /// Stores the raw hex in dumpData, unpacks it with the 01V96 layout and saves the bytes to
        /// Scene.dat in the application-data folder.
        /// </summary>
        public static bool processDump01V96(string hex, int len)
        {
            dumpData = hex;
            // DoEvents runs pending window messages here, so UI event handlers may execute before
            // unpacking starts.
            Application.DoEvents();
            byte[] Dump = UnStuffDump01V96(dumpData, len);
            if (Dump != null)
            {
                try
                {
                    string folderPathDump = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                    folderPathDump += @"\DordeTec";
                    if (!Directory.Exists(folderPathDump))
                    {
                        Directory.CreateDirectory(folderPathDump);
                    }
                    // FileMode.Create replaces any earlier Scene.dat, and the whole buffer is
                    // written, including its zero-filled tail.
                    BinaryWriter w = new BinaryWriter(File.Open(folderPathDump + @"\Scene.dat", FileMode.Create));
                    w.Write(Dump);
                    w.Close();
                }
                catch (System.Exception ex)
                {
                    logError("ProcessDump()", "InEvent", ex.ToString());
                }
            }

            // Returns true even when unpacking gave null or the file write failed.
            return true;
        }
    }
}
