/*
 * Typed settings built on ApplicationSettingsBase. Each property reads or writes the base indexer
 * under its own name and casts the stored object back to its declared type. The attributes on each
 * property give its scope and the default used when nothing is stored for it. One synchronized
 * instance is shared through Default, so every form and the engine see the same values.
 * Assignments stay in memory until Save runs; Save first reassigns every user-scoped value and
 * then lets the base class write them out.
 */
namespace DordeTec.Properties
{
    /// <summary>
    /// The program's settings. All are user scope and saved with Save(), except GlobalKey and
    /// GlobalUser: those are application scope, read from the program's own config file
    /// (App.config), where MixEngine.updateAppConfig rewrites them. ServerPort is the TCP port of
    /// the remote-client server, the number the phone and tablet clients must be given.
    /// </summary>
    public sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Created once when the type initializes. Synchronized wraps the instance so the indexer
        /// and Save are locked against concurrent use, which matters when background threads such
        /// as the remote-client server touch settings while the UI thread does too.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        /// <summary>
        /// Program.Main reads ConsoleType and ServerPort through this before the engine and surface
        /// start. A value changed later through Default is visible at once to any code that reads
        /// it afterwards, but Main reads those two only once.
        /// </summary>
        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Mono stores only the values assigned since loading and writes every other one empty,
        /// so each user setting is assigned its own value first.
        /// </summary>
        public override void Save()
        {
            // Properties lists every declared setting, application-scoped ones included, so the
            // loop has to filter them itself.
            foreach (global::System.Configuration.SettingsProperty p in Properties)
            {
                // The attribute lookup is keyed by attribute type, so GlobalKey and GlobalUser,
                // which carry ApplicationScopedSettingAttribute instead, are left untouched.
                // Reading the indexer first loads the stored or default value, so the
                // self-assignment writes back exactly what the program currently holds and only
                // marks it as assigned.
                if (p.Attributes[typeof(global::System.Configuration.UserScopedSettingAttribute)] != null) { this[p.Name] = this[p.Name]; }
            }
            // Writes through the settings provider. Nothing here catches a failure from it, so an
            // exception raised while writing reaches whoever called Save.
            base.Save();
        }

        /// <summary>
        /// The default string is converted to the property's type when no stored value exists. Here
        /// "False" becomes a bool, so a fresh install starts with this option off.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool autoConnect
        {
            // The indexer returns object. The provider has already deserialized the value to the
            // declared type, so this unboxing cast matches. Each getter below follows the same
            // pattern with its own type.
            get { return ((bool)(this["autoConnect"])); }
            set { this["autoConnect"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool autoMeters
        {
            get { return ((bool)(this["autoMeters"])); }
            set { this["autoMeters"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool confirmExit
        {
            get { return ((bool)(this["confirmExit"])); }
            set { this["confirmExit"] = value; }
        }

        /// <summary>
        /// Of the boolean settings shown, this is the one whose default is true; a missing value
        /// therefore means the option is on.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ConsoleFollow
        {
            get { return ((bool)(this["ConsoleFollow"])); }
            set { this["ConsoleFollow"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Expired
        {
            get { return ((bool)(this["Expired"])); }
            set { this["Expired"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool submitMetrics
        {
            get { return ((bool)(this["submitMetrics"])); }
            set { this["submitMetrics"] = value; }
        }

        /// <summary>
        /// "16" is parsed as an int on first read. A saved value replaces it on later runs, so
        /// changing the default here affects only installs with nothing stored yet.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("16")]
        public int faderCount
        {
            get { return ((int)(this["faderCount"])); }
            set { this["faderCount"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("64")]
        public int maxChannels
        {
            get { return ((int)(this["maxChannels"])); }
            set { this["maxChannels"] = value; }
        }

        /// <summary>
        /// Main passes this to faderServer.start together with IPAddress.Any, so the server listens
        /// on every interface at this port. A new value takes effect only after a restart, because
        /// Main reads it once at start-up.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("9200")]
        public int ServerPort
        {
            get { return ((int)(this["ServerPort"])); }
            set { this["ServerPort"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Stand-in Console")]
        public string MIDI_Input
        {
            get { return ((string)(this["MIDI_Input"])); }
            set { this["MIDI_Input"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Stand-in Console")]
        public string MIDI_Output
        {
            get { return ((string)(this["MIDI_Output"])); }
            set { this["MIDI_Output"] = value; }
        }

        /// <summary>
        /// Main reads this twice: once for the start-up log line and once for
        /// MixEngine.setConsoleType, which runs before the surface form is created. A change is
        /// therefore only applied to the surface on the next start.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Yamaha LS9-32")]
        public string ConsoleType
        {
            get { return ((string)(this["ConsoleType"])); }
            set { this["ConsoleType"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LicenseKey
        {
            get { return ((string)(this["LicenseKey"])); }
            set { this["LicenseKey"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LicenseUser
        {
            get { return ((string)(this["LicenseUser"])); }
            set { this["LicenseUser"] = value; }
        }

        /// <summary>
        /// One comma-separated string; the default holds nine names. Keeping them in a single
        /// string preserves their order without a collection type in the settings file. Splitting
        /// and interpreting the names is left to the code that reads it.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Label,Cue,Pan,Phantom,HA,Info,Name,Mute,Fader")]
        public string ChannelStrip
        {
            get { return ((string)(this["ChannelStrip"])); }
            set { this["ChannelStrip"] = value; }
        }

        /// <summary>
        /// Stored as plain text rather than an enum, so any string survives a save and load; it is
        /// up to the reader to handle values it doesn't expect.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Left")]
        public string layerPos
        {
            get { return ((string)(this["layerPos"])); }
            set { this["layerPos"] = value; }
        }

        /// <summary>
        /// Each window setting packs six comma-separated fields into one string, so it saves and
        /// loads with no custom converter. The defaults of the windows below differ only in their
        /// numbers, and the reader must split the string and handle a malformed value.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0,0,1024,768,Normal,0")]
        public string windowMain
        {
            get { return ((string)(this["windowMain"])); }
            set { this["windowMain"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("40,40,900,640,Normal,0")]
        public string windowChannel
        {
            get { return ((string)(this["windowChannel"])); }
            set { this["windowChannel"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("60,60,900,520,Normal,0")]
        public string windowGEQ
        {
            get { return ((string)(this["windowGEQ"])); }
            set { this["windowGEQ"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("80,80,760,520,Normal,0")]
        public string windowEFX
        {
            get { return ((string)(this["windowEFX"])); }
            set { this["windowEFX"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100,100,600,500,Normal,0")]
        public string windowScene
        {
            get { return ((string)(this["windowScene"])); }
            set { this["windowScene"] = value; }
        }

        /// <summary>
        /// The default is turned into a Color by the Color type converter, which accepts three
        /// comma-separated components, as here, or a known color name such as "White" in the next
        /// setting. All color settings below go through the same conversion.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("32, 32, 32")]
        public global::System.Drawing.Color c_background
        {
            // Color is a struct, so the cast unboxes a copy; changing the returned value does
            // nothing to the setting unless it is assigned back through the setter.
            get { return ((global::System.Drawing.Color)(this["c_background"])); }
            set { this["c_background"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("White")]
        public global::System.Drawing.Color c_foreground
        {
            get { return ((global::System.Drawing.Color)(this["c_foreground"])); }
            set { this["c_foreground"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("255, 160, 0")]
        public global::System.Drawing.Color c_button_active
        {
            get { return ((global::System.Drawing.Color)(this["c_button_active"])); }
            set { this["c_button_active"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        public global::System.Drawing.Color c_button_active_fore
        {
            get { return ((global::System.Drawing.Color)(this["c_button_active_fore"])); }
            set { this["c_button_active_fore"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("64, 64, 64")]
        public global::System.Drawing.Color c_button_inactive
        {
            get { return ((global::System.Drawing.Color)(this["c_button_inactive"])); }
            set { this["c_button_inactive"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Silver")]
        public global::System.Drawing.Color c_button_inactive_fore
        {
            get { return ((global::System.Drawing.Color)(this["c_button_inactive_fore"])); }
            set { this["c_button_inactive_fore"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 128, 0")]
        public global::System.Drawing.Color c_channel_on
        {
            get { return ((global::System.Drawing.Color)(this["c_channel_on"])); }
            set { this["c_channel_on"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("White")]
        public global::System.Drawing.Color c_channel_on_fore
        {
            get { return ((global::System.Drawing.Color)(this["c_channel_on_fore"])); }
            set { this["c_channel_on_fore"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("192, 0, 0")]
        public global::System.Drawing.Color c_channel_off
        {
            get { return ((global::System.Drawing.Color)(this["c_channel_off"])); }
            set { this["c_channel_off"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("White")]
        public global::System.Drawing.Color c_channel_off_fore
        {
            get { return ((global::System.Drawing.Color)(this["c_channel_off_fore"])); }
            set { this["c_channel_off_fore"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("48, 48, 48")]
        public global::System.Drawing.Color c_fader_back
        {
            get { return ((global::System.Drawing.Color)(this["c_fader_back"])); }
            set { this["c_fader_back"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("LightGray")]
        public global::System.Drawing.Color c_fader_fore
        {
            get { return ((global::System.Drawing.Color)(this["c_fader_fore"])); }
            set { this["c_fader_fore"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("DodgerBlue")]
        public global::System.Drawing.Color c_fader_tail
        {
            get { return ((global::System.Drawing.Color)(this["c_fader_tail"])); }
            set { this["c_fader_tail"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 32, 0")]
        public global::System.Drawing.Color c_led_back
        {
            get { return ((global::System.Drawing.Color)(this["c_led_back"])); }
            set { this["c_led_back"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Lime")]
        public global::System.Drawing.Color c_led_fore
        {
            get { return ((global::System.Drawing.Color)(this["c_led_fore"])); }
            set { this["c_led_fore"] = value; }
        }

        /// <summary>
        /// EQActive and EQInactive use the same color conversion as the c_ settings; here both
        /// defaults are known color names.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Yellow")]
        public global::System.Drawing.Color EQActive
        {
            get { return ((global::System.Drawing.Color)(this["EQActive"])); }
            set { this["EQActive"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Gray")]
        public global::System.Drawing.Color EQInactive
        {
            get { return ((global::System.Drawing.Color)(this["EQInactive"])); }
            set { this["EQInactive"] = value; }
        }

        /// <summary>
        /// Only a getter is declared, so code can read this value but can't assign it through this
        /// class. Because it is application-scoped, the loop in Save also leaves it out.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string GlobalKey
        {
            // The value comes from the program's own config file, so a rewrite of that file is
            // only seen once the settings are loaded again, normally on the next start.
            get { return ((string)(this["GlobalKey"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string GlobalUser
        {
            // Same read-only, application-scoped pattern as GlobalKey, and read from the same
            // config file.
            get { return ((string)(this["GlobalUser"])); }
        }
    }
}
