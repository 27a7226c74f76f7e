/*
 * Raises the engine's static events and fills the shared request queue, with string, hex and
 * hardware-identifier helpers alongside. Each public event forwards subscription to a private
 * delegate field. The matching On, Push or ShowError method invokes that delegate with the
 * caller's arguments. slowDump queues a fixed list of channel, scene and group requests, while
 * slowChannelSync queues the per-channel subset for one channel; both log, add to reqQueue, call
 * reqParam and return true. initParams seeds the parameter tables through initParam, and checkMAC
 * combines reverseString, getCPUID and getHDID into an integer result.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace DordeTec
{
	public partial class MixEngine
	{
		/// <summary>
		/// Subscription goes to the private newMessage delegate, which ShowError invokes with the
		/// message and error code.
		/// </summary>
		public static event EngineMessageHandler NewMessage
		{
			add { newMessage += value; }
			remove { newMessage -= value; }
		}
		/// <summary>
		/// This invokes newMessage directly, unlike the On and Push methods, which check for null first.
		/// </summary>
		public static void ShowError( string strMessage, int errorCode)
		{
			newMessage(strMessage,errorCode);
		}
				
		/// <summary>
		/// Handlers added here receive the property and index passed to OnAction; with none
		/// attached, OnAction does nothing.
		/// </summary>
		public static event EngineEventHandler Action
		{
			add { action += value; }
			remove { action -= value; }
		}
		public static void OnAction ( string property, int index )
		{
			if ( action != null )
				action( property, index );
		}
		
		/// <summary>
		/// ChannelChanged handlers receive the four values given to PushChannel, unchanged and in
		/// the same order.
		/// </summary>
		public static event ChannelHandler ChannelChanged
		{
			add { channelChanged += value; }
			remove { channelChanged -= value; }
		}
		public static void PushChannel(Channel.Pr param,int channel,int paramIndex,int value)
		{
			if ( channelChanged != null )
				channelChanged(param,channel,paramIndex,value);
		}
		
		/// <summary>
		/// EngineChanged handlers receive PushEngine's parameter, rack, parameter index and value
		/// as given.
		/// </summary>
		public static event EngineHandler EngineChanged
		{
			add { engineChanged += value; }
			remove { engineChanged -= value; }
		}
		public static void PushEngine(Pr param,int rack,int paramIndex,int value)
		{
			if ( engineChanged != null )
				engineChanged(param,rack,paramIndex,value);
		}
		
		/// <summary>
		/// EFXParamChanged handlers receive the object index, parameter name and parameter index
		/// passed to PushEFXParam.
		/// </summary>
		public static event EFXParamHandler EFXParamChanged
		{
			add { efxParamChanged += value; }
			remove { efxParamChanged -= value; }
		}
		public static void PushEFXParam( int objectIndex, string param, int paramIndex )
		{
			if ( efxParamChanged != null )
				efxParamChanged( objectIndex, param, paramIndex );
		}

		/// <summary>
		/// Reverses the characters and then adds one to each code unit, so "AB" becomes "BA" and
		/// then "CB".
		/// </summary>
		private static string reverseString(string s)
		{
			char[] arr = s.ToCharArray();
			Array.Reverse(arr);
			for ( int i = 0; i < arr.Length; i++ )
			{
				arr[i]++;
			}
			return new string(arr);
		}
		/// <summary>
		/// Reads the input two hex digits at a time and appends the character with that code, so
		/// "4142" gives "AB". An odd length makes Substring throw on the last pair, and a non-hex
		/// pair makes ToUInt32 throw. Null input throws inside the try as well. In every such case
		/// the message is written to the console and the empty string is returned instead of a
		/// partial result.
		/// </summary>
		public static string hexToString( string hexString )
		{
			try
			{
				string asciiString = string.Empty;
				for (int i = 0; i < hexString.Length; i += 2)
				{
					String hs = string.Empty;
 
					hs = hexString.Substring(i, 2);
					uint decval = System.Convert.ToUInt32(hs, 16);
					char character = System.Convert.ToChar(decval);
					asciiString += character;
				}
				return asciiString;
			}
		    catch (Exception ex) 
		    { 
		        System.Console.WriteLine(ex.Message); 
		    }
			return string.Empty;
		}
        /// <summary>
        /// Writes each character's code as uppercase hex with at least two digits, so "AB" gives
        /// "4142" and a newline gives "0A". Codes above 0xFF produce more digits, while hexToString
        /// reads pairs only, so the round trip holds only for codes up to 0xFF. Null input throws
        /// from the foreach, since nothing here catches it.
        /// </summary>
        public static string stringToHex(string asciiString)
        {
            string hex = "";
            foreach (char c in asciiString)
            {
                int tmp = c;
                hex += String.Format("{0:X2}", System.Convert.ToUInt32(tmp.ToString()));
            }
            return hex;
        }
        /// <summary>
        /// Queries WMI for Win32_Processor instances and returns the processorID of the first one;
        /// the loop breaks after it, so further processors are ignored. No instances gives the
        /// empty string, and so does any exception, such as a missing property or a null value.
        /// </summary>
        public static string getCPUID()
        {
            try
            {
                //Return a hardware identifier
                ManagementClass managClass =
                    new ManagementClass("win32_processor");
                ManagementObjectCollection managCollec = managClass.GetInstances();
                string result = string.Empty;

                foreach (ManagementObject managObj in managCollec)
                {
                    if (result == "")
                    {
                        result = managObj.Properties["processorID"].Value.ToString();
                        break;
                    }
                }
                return result;
            }
            catch (Exception)
            {
                return "";
            }
        }
        /// <summary>
        /// Builds a WMI path such as win32_logicaldisk.deviceid="C:" from a bare drive letter and
        /// returns that volume's serial number as text. There is no try here, so an unknown drive
        /// or a null serial throws to the caller.
        /// </summary>
        public static String getHDID(string drive)
        {
            ManagementObject dsk = new ManagementObject(@"win32_logicaldisk.deviceid=""" + drive + @":""");
            dsk.Get();
            string volumeSerial = dsk["VolumeSerialNumber"].ToString();
            return volumeSerial;
        }
		/// <summary>
		/// Returns -2 once the local clock has passed a fixed moment, 1 when the transformed
		/// argument matches one of two stored strings, and -99 otherwise. The time test runs before
		/// the string tests, so after that moment the result is -2 whatever the argument. machineID
		/// is built first, so a getHDID failure throws before any result is returned.
		/// </summary>
		private static int checkMAC(string macaddr)
		{
			var checkcpu = macaddr;
			// The argument is uppercased before reverseString, so letter case in the input does
			// not change the comparisons below.
			var revt = reverseString(checkcpu.ToUpper());
            string machineID = getCPUID() + ":" + getHDID("C");

			// Only characters in this list count toward mixedid; any others, such as the colon
			// separator or lowercase letters, are skipped.
			List<string> chars = new List<string>{"W","I","3","7","0","Y","A","C","P","1","M","5","H","V",
												"X","O","N","F","2","S","G","J","9","Z","D","E","8","Q",
												"U","T","B","R","4","6","L","K"};
			var mixedid = 0;
			for (int z=0; z < machineID.Length; z++)
			{
				if (chars.Contains(machineID.Substring(z,1)))
				{
					// Each listed character adds its list position times its one-based position in
					// machineID, with the total kept below 250624. For example, a "3" (list
					// position 2) as the first character adds 2 * 1 = 2.
					mixedid =( mixedid + chars.FindIndex(x => machineID.Substring(z,1) == x) * (z+1) ) % 250624;
				}
			}
			// The constant is parsed with the current culture's rules on each call and compared
			// with local time.
			if (DateTime.Now >= DateTime.Parse("2010-12-14 12:00"))
				return -2;
			if (revt == ":CFB63FE1B11")
				return 1;
			if (revt == "88FB63FE1B11")
				return 1;
			return -99;
		}

		/// <summary>
		/// Queues a full set of read requests: channel settings for several fixed third-argument
		/// values, the sends, the scene number and names, and the mute and DCA groups. Items are
		/// added in the order written here, and the method returns true in every case.
		/// </summary>
		public static bool slowDump(bool retry)
		{
			logDebug("Starting SlowDump...");

			// The third constructor argument is the same slot that slowChannelSync fills with its
			// channel number; the values 127, 511, 255 and 512 used throughout are passed as they
			// stand.
			reqQueue.Add(new reqQueueItem(Channel.Pr.Cue,       0, 127));
            reqQueue.Add(new reqQueueItem(        Pr.SceneNum, 0, 0));		

			reqQueue.Add(new reqQueueItem(Channel.Pr.Pair,      0, 127));

			// Pair is also requested for 511 and 255, whereas Cue is requested only for 127.
			reqQueue.Add(new reqQueueItem(Channel.Pr.Pair,      0, 511));
			reqQueue.Add(new reqQueueItem(Channel.Pr.Pair,      0, 255));
			reqQueue.Add(new reqQueueItem(Channel.Pr.Fader,     0, 127));
			reqQueue.Add(new reqQueueItem(Channel.Pr.On,        0, 127));
			reqQueue.Add(new reqQueueItem(Channel.Pr.Pan,       0, 127));
			reqQueue.Add(new reqQueueItem(Channel.Pr.Phase,     0, 127));
			reqQueue.Add(new reqQueueItem(Channel.Pr.ToStereoOn, 0, 127));
			reqQueue.Add(new reqQueueItem(Channel.Pr.PatchIn,   0, 127));
			reqQueue.Add(new reqQueueItem(Channel.Pr.Name,      0, 127));
			// The eight send indexes go in the second argument. SendToMixPan is queued only for
			// even indexes (0, 2, 4, 6), so the loop adds 3 * 8 + 4 = 28 requests.
			for ( int i = 0; i < 8; i++ )
			{
				reqQueue.Add(new reqQueueItem(Channel.Pr.SendToMix,     i, 127));
				reqQueue.Add(new reqQueueItem(Channel.Pr.SendToMixOn,   i, 127));
				reqQueue.Add(new reqQueueItem(Channel.Pr.SendToMixPre,  i, 127));
				if ( i % 2 == 0)
				    reqQueue.Add(new reqQueueItem(Channel.Pr.SendToMixPan, i, 127));
			}
            reqQueue.Add(new reqQueueItem(Channel.Pr.EQType,   0, 127));
            reqQueue.Add(new reqQueueItem(Channel.Pr.EQ1Q,     0, 127));
            reqQueue.Add(new reqQueueItem(Channel.Pr.EQ1F,     0, 127));
            reqQueue.Add(new reqQueueItem(Channel.Pr.EQ1G,     0, 127));
            reqQueue.Add(new reqQueueItem(Channel.Pr.EQ1HPFOn, 0, 127));
            reqQueue.Add(new reqQueueItem(Channel.Pr.EQ2Q,     0, 127));
            reqQueue.Add(new reqQueueItem(Channel.Pr.EQ2F,     0, 127));
            reqQueue.Add(new reqQueueItem(Channel.Pr.EQ2G,     0, 127));
            reqQueue.Add(new reqQueueItem(Channel.Pr.EQ3Q,     0, 127));
            reqQueue.Add(new reqQueueItem(Channel.Pr.EQ3F,     0, 127));
            reqQueue.Add(new reqQueueItem(Channel.Pr.EQ3G,     0, 127));
            reqQueue.Add(new reqQueueItem(Channel.Pr.EQ4Q,     0, 127));
            reqQueue.Add(new reqQueueItem(Channel.Pr.EQ4F,     0, 127));
            reqQueue.Add(new reqQueueItem(Channel.Pr.EQ4G,     0, 127));
            reqQueue.Add(new reqQueueItem(Channel.Pr.EQ4LPFOn, 0, 127));
            reqQueue.Add(new reqQueueItem(Channel.Pr.EQOn,     0, 127));
            reqQueue.Add(new reqQueueItem(Channel.Pr.EQAtt,    0, 127));

            // The Dyn0 group is queued only for 127; the 511, 255 and 512 blocks below request
            // Dyn1 alone.
            reqQueue.Add(new reqQueueItem(Channel.Pr.Dyn0On,        0, 127));
            reqQueue.Add(new reqQueueItem(Channel.Pr.Dyn0Type,      0, 127));
            reqQueue.Add(new reqQueueItem(Channel.Pr.Dyn0Attack,    0, 127));
            reqQueue.Add(new reqQueueItem(Channel.Pr.Dyn0Range,     0, 127));
            reqQueue.Add(new reqQueueItem(Channel.Pr.Dyn0Hold,      0, 127));
            reqQueue.Add(new reqQueueItem(Channel.Pr.Dyn0Decay,     0, 127));
            reqQueue.Add(new reqQueueItem(Channel.Pr.Dyn0Threshold, 0, 127));

            reqQueue.Add(new reqQueueItem(Channel.Pr.Dyn1On, 0, 127));
            reqQueue.Add(new reqQueueItem(Channel.Pr.Dyn1Type, 0, 127));
            reqQueue.Add(new reqQueueItem(Channel.Pr.Dyn1Attack, 0, 127));
            reqQueue.Add(new reqQueueItem(Channel.Pr.Dyn1Release, 0, 127));
            reqQueue.Add(new reqQueueItem(Channel.Pr.Dyn1Ratio, 0, 127));
            reqQueue.Add(new reqQueueItem(Channel.Pr.Dyn1Gain, 0, 127));
            reqQueue.Add(new reqQueueItem(Channel.Pr.Dyn1Knee, 0, 127));
            reqQueue.Add(new reqQueueItem(Channel.Pr.Dyn1Threshold, 0, 127));

            // The 511 and 512 blocks leave out Pan, Phase, ToStereoOn and PatchIn. The 255 block
            // adds Pan and ToStereoOn back.
            reqQueue.Add(new reqQueueItem(Channel.Pr.Fader, 0, 511));
            reqQueue.Add(new reqQueueItem(Channel.Pr.On, 0, 511));
            reqQueue.Add(new reqQueueItem(Channel.Pr.Name, 0, 511));
            reqQueue.Add(new reqQueueItem(Channel.Pr.EQType, 0, 511));
            reqQueue.Add(new reqQueueItem(Channel.Pr.EQ1Q, 0, 511));
            reqQueue.Add(new reqQueueItem(Channel.Pr.EQ1F, 0, 511));
            reqQueue.Add(new reqQueueItem(Channel.Pr.EQ1G, 0, 511));
            reqQueue.Add(new reqQueueItem(Channel.Pr.EQ1HPFOn, 0, 511));
            reqQueue.Add(new reqQueueItem(Channel.Pr.EQ2Q, 0, 511));
            reqQueue.Add(new reqQueueItem(Channel.Pr.EQ2F, 0, 511));
            reqQueue.Add(new reqQueueItem(Channel.Pr.EQ2G, 0, 511));
            reqQueue.Add(new reqQueueItem(Channel.Pr.EQ3Q, 0, 511));
            reqQueue.Add(new reqQueueItem(Channel.Pr.EQ3F, 0, 511));
            reqQueue.Add(new reqQueueItem(Channel.Pr.EQ3G, 0, 511));
            reqQueue.Add(new reqQueueItem(Channel.Pr.EQ4Q, 0, 511));
            reqQueue.Add(new reqQueueItem(Channel.Pr.EQ4F, 0, 511));
            reqQueue.Add(new reqQueueItem(Channel.Pr.EQ4G, 0, 511));
            reqQueue.Add(new reqQueueItem(Channel.Pr.EQ4LPFOn, 0, 511));
            reqQueue.Add(new reqQueueItem(Channel.Pr.EQOn, 0, 511));
            reqQueue.Add(new reqQueueItem(Channel.Pr.EQAtt, 0, 511));
            reqQueue.Add(new reqQueueItem(Channel.Pr.Dyn1On, 0, 511));
            reqQueue.Add(new reqQueueItem(Channel.Pr.Dyn1Type, 0, 511));
            reqQueue.Add(new reqQueueItem(Channel.Pr.Dyn1Attack, 0, 511));
            reqQueue.Add(new reqQueueItem(Channel.Pr.Dyn1Release, 0, 511));
            reqQueue.Add(new reqQueueItem(Channel.Pr.Dyn1Ratio, 0, 511));
            reqQueue.Add(new reqQueueItem(Channel.Pr.Dyn1Gain, 0, 511));
            reqQueue.Add(new reqQueueItem(Channel.Pr.Dyn1Knee, 0, 511));
            reqQueue.Add(new reqQueueItem(Channel.Pr.Dyn1Threshold, 0, 511));


            reqQueue.Add(new reqQueueItem(Channel.Pr.Fader, 0, 255));
            reqQueue.Add(new reqQueueItem(Channel.Pr.On, 0, 255));
            reqQueue.Add(new reqQueueItem(Channel.Pr.Pan, 0, 255));
            reqQueue.Add(new reqQueueItem(Channel.Pr.ToStereoOn, 0, 255));
            reqQueue.Add(new reqQueueItem(Channel.Pr.Name, 0, 255));
            reqQueue.Add(new reqQueueItem(Channel.Pr.EQType, 0, 255));
            reqQueue.Add(new reqQueueItem(Channel.Pr.EQ1Q, 0, 255));
            reqQueue.Add(new reqQueueItem(Channel.Pr.EQ1F, 0, 255));
            reqQueue.Add(new reqQueueItem(Channel.Pr.EQ1G, 0, 255));
            reqQueue.Add(new reqQueueItem(Channel.Pr.EQ1HPFOn, 0, 255));
            reqQueue.Add(new reqQueueItem(Channel.Pr.EQ2Q, 0, 255));
            reqQueue.Add(new reqQueueItem(Channel.Pr.EQ2F, 0, 255));
            reqQueue.Add(new reqQueueItem(Channel.Pr.EQ2G, 0, 255));
            reqQueue.Add(new reqQueueItem(Channel.Pr.EQ3Q, 0, 255));
            reqQueue.Add(new reqQueueItem(Channel.Pr.EQ3F, 0, 255));
            reqQueue.Add(new reqQueueItem(Channel.Pr.EQ3G, 0, 255));
            reqQueue.Add(new reqQueueItem(Channel.Pr.EQ4Q, 0, 255));
            reqQueue.Add(new reqQueueItem(Channel.Pr.EQ4F, 0, 255));
            reqQueue.Add(new reqQueueItem(Channel.Pr.EQ4G, 0, 255));
            reqQueue.Add(new reqQueueItem(Channel.Pr.EQ4LPFOn, 0, 255));
            reqQueue.Add(new reqQueueItem(Channel.Pr.EQOn, 0, 255));
            reqQueue.Add(new reqQueueItem(Channel.Pr.EQAtt, 0, 255));
            reqQueue.Add(new reqQueueItem(Channel.Pr.Dyn1On, 0, 255));
            reqQueue.Add(new reqQueueItem(Channel.Pr.Dyn1Type, 0, 255));
            reqQueue.Add(new reqQueueItem(Channel.Pr.Dyn1Attack, 0, 255));
            reqQueue.Add(new reqQueueItem(Channel.Pr.Dyn1Release, 0, 255));
            reqQueue.Add(new reqQueueItem(Channel.Pr.Dyn1Ratio, 0, 255));
            reqQueue.Add(new reqQueueItem(Channel.Pr.Dyn1Gain, 0, 255));
            reqQueue.Add(new reqQueueItem(Channel.Pr.Dyn1Knee, 0, 255));
            reqQueue.Add(new reqQueueItem(Channel.Pr.Dyn1Threshold, 0, 255));

            reqQueue.Add(new reqQueueItem(Channel.Pr.Fader, 0, 512));
            reqQueue.Add(new reqQueueItem(Channel.Pr.On, 0, 512));
            reqQueue.Add(new reqQueueItem(Channel.Pr.Name, 0, 512));
            reqQueue.Add(new reqQueueItem(Channel.Pr.EQType, 0, 512));
            reqQueue.Add(new reqQueueItem(Channel.Pr.EQ1Q, 0, 512));
            reqQueue.Add(new reqQueueItem(Channel.Pr.EQ1F, 0, 512));
            reqQueue.Add(new reqQueueItem(Channel.Pr.EQ1G, 0, 512));
            reqQueue.Add(new reqQueueItem(Channel.Pr.EQ1HPFOn, 0, 512));
            reqQueue.Add(new reqQueueItem(Channel.Pr.EQ2Q, 0, 512));
            reqQueue.Add(new reqQueueItem(Channel.Pr.EQ2F, 0, 512));
            reqQueue.Add(new reqQueueItem(Channel.Pr.EQ2G, 0, 512));
            reqQueue.Add(new reqQueueItem(Channel.Pr.EQ3Q, 0, 512));
            reqQueue.Add(new reqQueueItem(Channel.Pr.EQ3F, 0, 512));
            reqQueue.Add(new reqQueueItem(Channel.Pr.EQ3G, 0, 512));
            reqQueue.Add(new reqQueueItem(Channel.Pr.EQ4Q, 0, 512));
            reqQueue.Add(new reqQueueItem(Channel.Pr.EQ4F, 0, 512));
            reqQueue.Add(new reqQueueItem(Channel.Pr.EQ4G, 0, 512));
            reqQueue.Add(new reqQueueItem(Channel.Pr.EQ4LPFOn, 0, 512));
            reqQueue.Add(new reqQueueItem(Channel.Pr.EQOn, 0, 512));
            reqQueue.Add(new reqQueueItem(Channel.Pr.EQAtt, 0, 512));
            reqQueue.Add(new reqQueueItem(Channel.Pr.Dyn1On, 0, 512));
            reqQueue.Add(new reqQueueItem(Channel.Pr.Dyn1Type, 0, 512));
            reqQueue.Add(new reqQueueItem(Channel.Pr.Dyn1Attack, 0, 512));
            reqQueue.Add(new reqQueueItem(Channel.Pr.Dyn1Release, 0, 512));
            reqQueue.Add(new reqQueueItem(Channel.Pr.Dyn1Ratio, 0, 512));
            reqQueue.Add(new reqQueueItem(Channel.Pr.Dyn1Gain, 0, 512));
            reqQueue.Add(new reqQueueItem(Channel.Pr.Dyn1Knee, 0, 512));
            reqQueue.Add(new reqQueueItem(Channel.Pr.Dyn1Threshold, 0, 512));

			// These group requests go through reqParam by name rather than as reqQueueItem
			// entries. Each of the eight group indexes gets one mute request and one DCA request.
			reqParam("MuteMaster", 127);
			for ( int i = 0; i < 8; i++ )
			{
				reqParam("MuteGroupMembers", i);
				reqParam("DCAGroupMembers", i);
			}
			// Scene names are requested for indexes 0 to 99, one queue item each, after all the
			// channel and group requests above.
			for ( int i = 0; i < 100; i++ )
			{
				reqQueue.Add(new reqQueueItem(Pr.SceneName, 0, i));		
			}
			return true;
		}

		/// <summary>
		/// Queues the same per-channel list as slowDump's 127 block, with the given channel in the
		/// third argument, plus the mute and DCA group requests. The scene number, scene names and
		/// MuteMaster are not requested here, and the channel value is passed on without a range
		/// check.
		/// </summary>
		public static bool slowChannelSync( int channel )
		{
			logDebug("Starting SlowChannelSync...");

			reqQueue.Add(new reqQueueItem(Channel.Pr.Cue,       0, channel));
			reqQueue.Add(new reqQueueItem(Channel.Pr.Pair,      0, channel));
			reqQueue.Add(new reqQueueItem(Channel.Pr.Fader,     0, channel));
			reqQueue.Add(new reqQueueItem(Channel.Pr.On,        0, channel));
			reqQueue.Add(new reqQueueItem(Channel.Pr.Pan,       0, channel));
			reqQueue.Add(new reqQueueItem(Channel.Pr.Phase,     0, channel));
			reqQueue.Add(new reqQueueItem(Channel.Pr.ToStereoOn, 0, channel));
			reqQueue.Add(new reqQueueItem(Channel.Pr.PatchIn,   0, channel));
			reqQueue.Add(new reqQueueItem(Channel.Pr.Name,      0, channel));
			for ( int i = 0; i < 8; i++ )
			{
				reqQueue.Add(new reqQueueItem(Channel.Pr.SendToMix,     i, channel));
				reqQueue.Add(new reqQueueItem(Channel.Pr.SendToMixOn,   i, channel));
				reqQueue.Add(new reqQueueItem(Channel.Pr.SendToMixPre,  i, channel));
				if ( i % 2 == 0)
				    reqQueue.Add(new reqQueueItem(Channel.Pr.SendToMixPan, i, channel));
			}
			reqQueue.Add(new reqQueueItem(Channel.Pr.EQType,   0, channel));
			reqQueue.Add(new reqQueueItem(Channel.Pr.EQ1Q,     0, channel));
			reqQueue.Add(new reqQueueItem(Channel.Pr.EQ1F,     0, channel));
			reqQueue.Add(new reqQueueItem(Channel.Pr.EQ1G,     0, channel));
			reqQueue.Add(new reqQueueItem(Channel.Pr.EQ1HPFOn, 0, channel));
			reqQueue.Add(new reqQueueItem(Channel.Pr.EQ2Q,     0, channel));
			reqQueue.Add(new reqQueueItem(Channel.Pr.EQ2F,     0, channel));
			reqQueue.Add(new reqQueueItem(Channel.Pr.EQ2G,     0, channel));
			reqQueue.Add(new reqQueueItem(Channel.Pr.EQ3Q,     0, channel));
			reqQueue.Add(new reqQueueItem(Channel.Pr.EQ3F,     0, channel));
			reqQueue.Add(new reqQueueItem(Channel.Pr.EQ3G,     0, channel));
			reqQueue.Add(new reqQueueItem(Channel.Pr.EQ4Q,     0, channel));
			reqQueue.Add(new reqQueueItem(Channel.Pr.EQ4F,     0, channel));
			reqQueue.Add(new reqQueueItem(Channel.Pr.EQ4G,     0, channel));
			reqQueue.Add(new reqQueueItem(Channel.Pr.EQ4LPFOn, 0, channel));
			reqQueue.Add(new reqQueueItem(Channel.Pr.EQOn,     0, channel));
			reqQueue.Add(new reqQueueItem(Channel.Pr.EQAtt,    0, channel));

			reqQueue.Add(new reqQueueItem(Channel.Pr.Dyn0On,        0, channel));
			reqQueue.Add(new reqQueueItem(Channel.Pr.Dyn0Type,      0, channel));
			reqQueue.Add(new reqQueueItem(Channel.Pr.Dyn0Attack,    0, channel));
			reqQueue.Add(new reqQueueItem(Channel.Pr.Dyn0Range,     0, channel));
			reqQueue.Add(new reqQueueItem(Channel.Pr.Dyn0Hold,      0, channel));
			reqQueue.Add(new reqQueueItem(Channel.Pr.Dyn0Decay,     0, channel));
			reqQueue.Add(new reqQueueItem(Channel.Pr.Dyn0Threshold, 0, channel));

			reqQueue.Add(new reqQueueItem(Channel.Pr.Dyn1On,        0, channel));
			reqQueue.Add(new reqQueueItem(Channel.Pr.Dyn1Type,      0, channel));
			reqQueue.Add(new reqQueueItem(Channel.Pr.Dyn1Attack,    0, channel));
			reqQueue.Add(new reqQueueItem(Channel.Pr.Dyn1Release,   0, channel));
			reqQueue.Add(new reqQueueItem(Channel.Pr.Dyn1Ratio,     0, channel));
			reqQueue.Add(new reqQueueItem(Channel.Pr.Dyn1Gain,      0, channel));
			reqQueue.Add(new reqQueueItem(Channel.Pr.Dyn1Knee,      0, channel));
			reqQueue.Add(new reqQueueItem(Channel.Pr.Dyn1Threshold, 0, channel));

			// Group membership is requested for all eight groups, whatever the channel argument
			// is.
			for ( int i = 0; i < 8; i++ )
			{
				reqParam("MuteGroupMembers", i);
				reqParam("DCAGroupMembers", i);
			}
			return true;
        }

		
		/// <summary>
		/// Sets one entry in each of the four per-parameter tables, plus a reverse entry from name
		/// to parameter, so a name can be turned back into its Pr value. Calling it again for the
		/// same parameter or name replaces the earlier entries.
		/// </summary>
		private static void initParam(Pr param, int value, int min, int max, string name)
		{
			paramValue[param]   = value;
			paramMin[param]     = min;
			paramMax[param]     = max;
			paramName[param]    = name;
			nameParam[name]     = param;
		}
		
		/// <summary>
		/// Arguments are the default value, minimum and maximum, then the name. For example,
		/// GEQBand starts at 0 within -150 to 150, while GEQOn and RackType start at 1. Each name
		/// string equals its Pr member's name, so nameParam maps it back to that same member.
		/// </summary>
		private static void initParams()
		{
			initParam(Pr.MuteMaster, 0, 0, 1, "MuteMaster");
			initParam(Pr.Cue, 0, 0, 1, "Cue");
			initParam(Pr.GEQBand, 0, -150, 150, "GEQBand");
			initParam(Pr.GEQFlat, 0, 0, 1, "GEQFlat");
			initParam(Pr.GEQLink, 0, 0, 8, "GEQLink");
			initParam(Pr.GEQLinkLR, 0, 0, 2, "GEQLinkLR");
			initParam(Pr.GEQOn, 1, 0, 1, "GEQOn");
			initParam(Pr.GEQType, 0, 0, 1, "GEQType");
			initParam(Pr.RackSource, 0, 0, 184, "RackSource");
			initParam(Pr.RackType, 1,0,4,"RackType");
			initParam(Pr.HA, 0, 0, 72, "HA");
			initParam(Pr.Phantom, 0, 0, 72, "Phantom");
			 
		    // SceneLoad and SceneSave accept 0 to 301, while the other three scene parameters
		    // range over 0 and 1.
		    initParam(Pr.SceneDump,  0, 0, 1,   "SceneDump");            
		    initParam(Pr.SceneName,  0, 0, 1,   "SceneName");            
		    initParam(Pr.SceneValid, 0, 0, 1,   "SceneValid");           
		    initParam(Pr.SceneLoad,  0, 0, 301, "SceneLoad");            
		    initParam(Pr.SceneSave,  0, 0, 301, "SceneSave");            
		}		 
	}
}
