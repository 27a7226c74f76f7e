using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using DordeTec.Properties;
using mivano;
using ProtoBuf;
using Sanford.Multimedia.Midi;
using Xunit;

namespace DordeTec.Tests
{
	/// <summary>
	/// frmConfig and frmTrial as the surface opens them. Their controls are reached through their
	/// fields and their buttons through their handlers, as a click would call them.
	/// </summary>
	[Collection("MixEngine")]
	public class ConfigTests
	{
		// As Program.Main starts: the engine, then the console type the surface builds on.
		public ConfigTests()
		{
			MixEngine.startEngine();
			Settings.Default.ConsoleType = "Yamaha LS9-32";
			MixEngine.setConsoleType(Settings.Default.ConsoleType);
		}

		static T Get<T>(object owner, string field)
		{
			return (T)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
		}

		static void Click(object form, string handler)
		{
			form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
		}

		[Fact]
		public void SavingPortsAndConsoleTypeSetsThemAndRebuildsSurface()
		{
			using (frmSurface16 surface = new frmSurface16())
			{
				surface.Show();
				frmConfig config = new frmConfig(surface);
				Get<ComboBox>(config, "cmbMidiIn").Text = StandInConsole.Name;
				Get<ComboBox>(config, "cmbMidiOut").Text = StandInConsole.Name;
				Get<ComboBox>(config, "cmbConsoleType").SelectedItem = "Yamaha M7CL-48";
				Get<NumericUpDown>(config, "numFaderCount").Value = 8;
				Click(config, "btnSave_Click");

				Assert.Equal(StandInConsole.Name, Settings.Default.MIDI_Input);
				Assert.Equal(StandInConsole.Name, Settings.Default.MIDI_Output);
				Assert.Equal("Yamaha M7CL-48", Settings.Default.ConsoleType);
				Assert.Equal(ConsoleTypes.M7CL, Console.type);
				Assert.Equal(56, Console.maxInputs);
				// The surface is rebuilt with 8 strips besides the masters.
				Assert.Equal(8 + Get<List<int>>(surface, "masterSection").Count, Get<System.Collections.IList>(surface, "arrFaders").Count);
				Assert.True(config.IsDisposed);
			}
			Settings.Default.ConsoleType = "Yamaha LS9-32";
			Settings.Default.faderCount = 16;
			Settings.Default.Save();
			MixEngine.setConsoleType(Settings.Default.ConsoleType);
		}

		// A phone client's login: 4-byte big-endian length, then the BaseMessage, both ways.
		static BaseMessage login(int port, string user, string password)
		{
			using (TcpClient client = new TcpClient("127.0.0.1", port))
			{
				NetworkStream stream = client.GetStream();
				client.ReceiveTimeout = 5000;
				StringBuilder hash = new StringBuilder();
				foreach (byte b in MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(password))) hash.Append(b.ToString("x2"));
				BaseMessage hello = new BaseMessage { userName = user, passHash = hash.ToString(), version = "20151201" };
				Serializer.SerializeWithLengthPrefix(stream, hello, PrefixStyle.Fixed32BigEndian);
				return Serializer.DeserializeWithLengthPrefix<BaseMessage>(stream, PrefixStyle.Fixed32BigEndian);
			}
		}

		[Fact]
		public void UserAddedInConfigLogsInUntilDisabled()
		{
			// The server as the program runs it (FaderServiceTests may have it running already).
			bool started = !MixEngine.faderServer.isOnline;
			if (started) Assert.True(MixEngine.faderServer.start(IPAddress.Loopback, 0));
			int port = ((IPEndPoint)Get<Socket>(MixEngine.faderServer, "mainSocket").LocalEndPoint).Port;
			// It takes clients once a licence check has passed, as it would have here.
			MixEngine.licenseClients = 99;
			string name = "config" + port;
			try
			{
				frmConfig config = new frmConfig(null);
				Get<TextBox>(config, "txtUserName").Text = name;
				Get<TextBox>(config, "txtPassword").Text = "s3cret";
				Click(config, "btnUserAdd_Click");

				Assert.Equal(MsgType.MSG_AUTH, login(port, name, "s3cret").genMessage.msgtype);
				Assert.Equal("Password does not match.", login(port, name, "wrong").genMessage.message);

				ListBox users = Get<ListBox>(config, "lstUsers");
				users.SelectedIndex = users.Items.IndexOf(name);
				Click(config, "btnUserEnable_Click");
				Assert.Equal(name + " (disabled)", users.SelectedItem);
				Assert.Equal("User not enabled.", login(port, name, "s3cret").genMessage.message);
				config.Dispose();
			}
			finally
			{
				MixEngine.faderServer.deleteUser(MixEngine.faderServer.findUser(name));
				if (started) MixEngine.faderServer.stop();
				MixEngine.licenseClients = 0;
			}
		}

		[Fact]
		public void ConnectWithoutKeyOpensTrialAndWithWrongKeyConnectsNothing()
		{
			Settings.Default.LicenseKey = "";
			Settings.Default.LicenseUser = "";
			List<string> shown = new List<string>();
			// The dialogs are modal: a timer running in their message loop notes and closes them.
			Timer closer = new Timer { Interval = 100 };
			closer.Tick += delegate
			{
				foreach (Form f in new List<Form>(FormsOpen()))
				{
					if (f is frmConfirm) { shown.Add(f is frmTrial ? "frmTrial" : "frmConfirm" + ((frmConfirm)f).Question); f.Close(); }
				}
			};
			closer.Start();
			using (frmSurface16 surface = new frmSurface16())
			{
				surface.Show();
				Click(surface, "btnConnect_Click");
				Assert.Equal(new[] { "frmTrial" }, shown);
				Assert.Equal(ConnectionStatus.Disconnected, MixEngine.connStatus);

				Settings.Default.LicenseUser = "Somebody";
				Settings.Default.LicenseKey = "ABCD-EFGH-JKMN-PQRT";
				Click(surface, "btnConnect_Click");
				// The key check's own faults are told first (genKeyV2 fails on every key), then the refusal.
				Assert.StartsWith("frmConfirmInvalid License Key.", shown[shown.Count - 1]);
				Assert.Equal(ConnectionStatus.Disconnected, MixEngine.connStatus);
			}
			closer.Dispose();
			Settings.Default.LicenseKey = "";
			Settings.Default.LicenseUser = "";
		}

		static IEnumerable<Form> FormsOpen()
		{
			foreach (Form f in Application.OpenForms) yield return f;
		}
	}
}
