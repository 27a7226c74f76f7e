/*
 * Refreshes every strip on the surface form from the mixer state held in MixEngine. updateUI first
 * highlights the layer button that matches the current layer mode and offset. It then fills the
 * master-section strips at the right end of the strip arrays, and after that fills the layer
 * strips at the left. The parallel arrays arrFaders, arrNames, arrLabels, arrInfo, arrMutes,
 * arrCues, arrPans, arrHAs and arrPhantom share one index per strip, and arrLayout decides which
 * parts of a filled strip are visible. Layer strips after the first compare their type against
 * arrFaders[0].Channel, so strip 0 must be filled first in the same pass. Any exception is logged
 * and ends the pass, so strips not yet reached keep their previous state.
 */
using AirControls;
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO.Ports;
using System.Management;
using System.Reflection;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace DordeTec
{
	public partial class frmSurface16 : Form
	{
		/// <summary>
		/// Rebuilds the whole surface in one pass, with no arguments, reading layerMode, faderMode,
		/// the per-layer offsets, SOFPage/MOFPage and arrLayout. Strips whose channel resolves to
		/// -1 are cleared and hidden rather than removed, so the arrays always keep their full
		/// length.
		/// </summary>
		private void updateUI()
		{
			try
			{
				// Palette for channel groups that have no fixed colour: the group number modulo 10
				// picks an entry, and "FF" is prefixed as the alpha byte before parsing as hex
				// ARGB.
				string[] array = new string[10] { "00FFFF", "8080FF", "FF00FF", "80FF00", "FFC080", "C080C0", "FF8080", "008080", "FFFF00", "C08000" };
				// Every control in panelLayer is cast to AirButton and its Tag to int, so a
				// control of another kind or a non-int Tag throws and aborts the whole update
				// through the catch below.
				for (int j = 0; j < panelLayer.Controls.Count; j++)
				{
					((AirControls.AirButton)panelLayer.Controls[j]).ParentColor = panelLayer.BackColor;
					// A button is lit when its Tag equals the offset of the active layer mode.
					// OutportAtt and OutportDelay share offsetOutport, so one button lights for
					// either mode.
					if (offsetCustom == (int)panelLayer.Controls[j].Tag && layerMode == LayerModes.Custom || offsetDCA == (int)panelLayer.Controls[j].Tag && layerMode == LayerModes.DCA || offsetMaster == (int)panelLayer.Controls[j].Tag && layerMode == LayerModes.Master || offsetFOH == (int)panelLayer.Controls[j].Tag && layerMode == LayerModes.FOH || (offsetOutport == (int)panelLayer.Controls[j].Tag && (layerMode == LayerModes.OutportAtt || layerMode == LayerModes.OutportDelay)))
					{
						panelLayer.Controls[j].BackColor = Properties.Settings.Default.c_button_active;
						panelLayer.Controls[j].ForeColor = Properties.Settings.Default.c_button_active_fore;
					}
					else
					{
						panelLayer.Controls[j].BackColor = Properties.Settings.Default.c_button_inactive;
						panelLayer.Controls[j].ForeColor = Properties.Settings.Default.c_button_inactive_fore;
					}
				}
				// Both variables live outside the two strip loops, and each strip reassigns
				// channel before using it.
				int item = 0;
				int channel = -1;
				// The master section occupies the last masterSection.Count strips. For example,
				// with 20 faders and 4 master entries, k runs from 16 to 19 and masterSection is
				// indexed 0 to 3 via k minus 16.
				for (int k = arrFaders.Count - masterSection.Count; k < arrFaders.Count; k++)
				{
					arrNames[k].BackColor = Properties.Settings.Default.c_led_back;
					arrNames[k].ForeColor = Properties.Settings.Default.c_led_fore;
					arrFaders[k].BackColor = Properties.Settings.Default.c_fader_back;
					arrFaders[k].ForeColor = Properties.Settings.Default.c_fader_fore;
					arrFaders[k].TailColor = Properties.Settings.Default.c_fader_tail;
					arrLabels[k].ParentColor = Properties.Settings.Default.c_background;
					arrCues[k].ParentColor = Properties.Settings.Default.c_background;
					arrMutes[k].ParentColor = Properties.Settings.Default.c_background;
					arrPhantom[k].ParentColor = Properties.Settings.Default.c_background;
					// In these modes every master strip shows the fixed channel that masterSection
					// lists for its position.
					if (faderMode == FaderModes.FOH || faderMode == FaderModes.HA || faderMode == FaderModes.Pan || faderMode == FaderModes.DCA || faderMode == FaderModes.OutportAtt || faderMode == FaderModes.OutportDelay)
					{
						channel = masterSection[k - (arrFaders.Count - masterSection.Count)];
					}
					else if (faderMode == FaderModes.SOF)
					{
						// In SOF mode the last master strip instead shows the mix bus being sent
						// to. For example, SOFPage 2 selects channel chOffsetMix + 2, while the
						// other master strips keep their masterSection channels.
						channel = ((k != arrFaders.Count - 1) ? masterSection[k - (arrFaders.Count - masterSection.Count)] : (MixEngine.chOffsetMix + SOFPage));
					}
					else if (faderMode == FaderModes.MOF)
					{
						// Same as SOF, but the last strip shows the matrix at chOffsetMatrix +
						// MOFPage.
						channel = ((k != arrFaders.Count - 1) ? masterSection[k - (arrFaders.Count - masterSection.Count)] : (MixEngine.chOffsetMatrix + MOFPage));
					}
					else
					{
						channel = -1;
					}
					// Any mode not listed above, or an index outside chData, leaves channel at -1,
					// and the strip is blanked in the else branch.
					if (channel >= 0 && channel < MixEngine.chData.Length)
					{
						arrFaders[k].Channel = channel;
						// Removes "Ch" and trims the hardware name, so "Ch12" becomes "12". The
						// label and the info line show the same text.
						arrLabels[k].Text = MixEngine.chData[channel].hardname.Replace("Ch", "").Trim();
						arrInfo[k].Text = MixEngine.chData[channel].hardname.Replace("Ch", "").Trim();
						arrNames[k].Text = MixEngine.chData[channel].name;
						arrNames[k].ReadOnly = false;
						arrLabels[k].Tag = channel;
						arrMutes[k].Tag = channel;
						arrNames[k].Tag = channel;
						arrCues[k].Tag = channel;
						arrPhantom[k].Tag = channel;
						arrPans[k].Channel = channel;
						arrHAs[k].Channel = channel;
						// The "Master" flag marks these controls as master-section strips. Layer
						// strips use "", "DCA" or "Outport" instead.
						arrMutes[k].Flag = "Master";
						arrCues[k].Flag = "Master";
						arrPans[k].Flag = "Master";
						arrHAs[k].Flag = "Master";
						arrFaders[k].Flag = "Master";
						arrFaders[k].MeterLevel = 0;
						// Monitor channels never show cue or pan. Other types follow arrLayout.
						if (MixEngine.chData[channel].channelType == ChannelTypes.Monitor)
						{
							arrCues[k].Hide();
							arrPans[k].Hide();
						}
						else
						{
							if (arrLayout.Contains("Cue"))
							{
								arrCues[k].Show();
							}
							else
							{
								arrCues[k].Hide();
							}
							if (arrLayout.Contains("Pan"))
							{
								arrPans[k].Show();
							}
							else
							{
								arrPans[k].Hide();
							}
						}
						if (arrLayout.Contains("Label"))
						{
							arrLabels[k].Show();
						}
						else
						{
							arrLabels[k].Hide();
						}
						if (arrLayout.Contains("Info"))
						{
							arrInfo[k].Show();
						}
						else
						{
							arrInfo[k].Hide();
						}
						if (arrLayout.Contains("Name"))
						{
							arrNames[k].Show();
						}
						else
						{
							arrNames[k].Hide();
						}
						if (arrLayout.Contains("Mute"))
						{
							arrMutes[k].Show();
						}
						else
						{
							arrMutes[k].Hide();
						}
						if (arrLayout.Contains("Fader"))
						{
							arrFaders[k].Show();
						}
						else
						{
							arrFaders[k].Hide();
						}
						// Head-amp and phantom controls are never shown on master strips, whatever
						// arrLayout holds.
						arrHAs[k].Hide();
						arrPhantom[k].Hide();
						// Colour follows channel type. On O1V96V2 the fader's ValueType is
						// switched to "fader" for inputs and to "busfader" for buses. It is
						// rewritten only when it currently holds the other value, so any third
						// value is left alone.
						switch (MixEngine.chData[channel].channelType)
						{
						case ChannelTypes.Input:
						case ChannelTypes.STIN:
							arrFaders[k].FaderColor = "White";
							if (Console.type == ConsoleTypes.O1V96V2 && arrFaders[k].ValueType.Equals("busfader"))
							{
								arrFaders[k].ValueType = "fader";
							}
							break;
						case ChannelTypes.Mix:
						case ChannelTypes.Matrix:
							arrFaders[k].FaderColor = "Purple";
							if (Console.type == ConsoleTypes.O1V96V2 && arrFaders[k].ValueType.Equals("fader"))
							{
								arrFaders[k].ValueType = "busfader";
							}
							break;
						case ChannelTypes.Stereo:
							arrFaders[k].FaderColor = "Red";
							if (Console.type == ConsoleTypes.O1V96V2 && arrFaders[k].ValueType.Equals("fader"))
							{
								arrFaders[k].ValueType = "busfader";
							}
							break;
						case ChannelTypes.Monitor:
							arrFaders[k].FaderColor = "Green";
							if (Console.type == ConsoleTypes.O1V96V2 && arrFaders[k].ValueType.Equals("fader"))
							{
								arrFaders[k].ValueType = "busfader";
							}
							break;
						}
						arrLabels[k].BackColor = Properties.Settings.Default.c_button_inactive;
						arrLabels[k].ForeColor = Properties.Settings.Default.c_button_inactive_fore;
						// The channel counts as group-muted if it belongs to any of the 8 mute
						// groups whose MuteMaster parameter is 1.
						bool active = false;
						for (int l = 0; l < 8; l++)
						{
							if (MixEngine.muteGroup[l].members.Contains(channel) && MixEngine.getParam(l, MixEngine.Pr.MuteMaster, 0) == 1)
							{
								active = true;
							}
						}
						// setMuteColor gets the channel's On state plus the group-mute flag, so
						// one button can show both conditions.
						setMuteColor(arrMutes[k], MixEngine.chData[channel].getParamBool(Channel.Pr.On), active);
						arrCues[k].BackColor = ((MixEngine.chData[channel].getParam(Channel.Pr.Cue) == 1) ? Properties.Settings.Default.c_button_active : Properties.Settings.Default.c_button_inactive);
						arrCues[k].ForeColor = ((MixEngine.chData[channel].getParam(Channel.Pr.Cue) == 1) ? Properties.Settings.Default.c_button_active_fore : Properties.Settings.Default.c_button_inactive_fore);
						arrPans[k].Value = MixEngine.chData[channel].getParam(Channel.Pr.Pan);
						// The fader value is written only when it differs from the displayed
						// value, so a strip that has not changed is not reassigned.
						if (MixEngine.chData[channel].getParam(Channel.Pr.Fader) != arrFaders[k].Value)
						{
							arrFaders[k].Value = MixEngine.chData[channel].getParam(Channel.Pr.Fader);
						}
					}
					else
					{
						// Empty master strip: the channel binding and tags are reset to -1 and
						// every control is hidden.
						arrFaders[k].MeterLevel = 0;
						arrFaders[k].Channel = -1;
						arrLabels[k].Text = "";
						arrLabels[k].Tag = -1;
						arrMutes[k].Tag = -1;
						arrCues[k].Tag = -1;
						arrPans[k].Channel = -1;
						arrNames[k].Text = "";
						arrInfo[k].Text = "";
						arrFaders[k].Hide();
						arrLabels[k].Hide();
						arrInfo[k].Hide();
						arrNames[k].Hide();
						arrMutes[k].Hide();
						arrCues[k].Hide();
						arrPans[k].Hide();
						arrPhantom[k].Hide();
						arrHAs[k].Hide();
					}
				}
				// Layer strips. Each strip i shows item offset + i of the active layer. channel = -1
				// means the strip is empty.
				for (int i = 0; i < arrFaders.Count - masterSection.Count; i++)
				{
					arrNames[i].BackColor = Properties.Settings.Default.c_led_back;
					arrNames[i].ForeColor = Properties.Settings.Default.c_led_fore;
					arrFaders[i].BackColor = Properties.Settings.Default.c_fader_back;
					arrFaders[i].ForeColor = Properties.Settings.Default.c_fader_fore;
					arrFaders[i].TailColor = Properties.Settings.Default.c_fader_tail;
					arrLabels[i].ParentColor = Properties.Settings.Default.c_background;
					arrCues[i].ParentColor = Properties.Settings.Default.c_background;
					arrMutes[i].ParentColor = Properties.Settings.Default.c_background;
					arrPhantom[i].ParentColor = Properties.Settings.Default.c_background;
					// Each strip maps to list position offset + i of the active layer. Positions
					// past the end of the list give -1.
					switch (layerMode)
					{
					case LayerModes.FOH:
						item = offsetFOH + i;
						channel = ((item >= layerFOH.Count) ? (-1) : layerFOH[item]);
						break;
					case LayerModes.Master:
						item = offsetMaster + i;
						channel = ((item >= layerMaster.Count) ? (-1) : layerMaster[item]);
						// With Master layer and MOF, only Mix channels stay. Any other type blanks
						// the strip.
						if (channel >= 0 && faderMode == FaderModes.MOF && MixEngine.chData[channel].channelType != ChannelTypes.Mix)
						{
							channel = -1;
						}
						break;
					case LayerModes.Custom:
						item = offsetCustom + i;
						channel = ((item >= layerCustom.Count) ? (-1) : layerCustom[item]);
						// With Custom layer and SOF, only Input and STIN channels can send to a
						// mix, so other types are dropped.
						if (channel >= 0 && faderMode == FaderModes.SOF && MixEngine.chData[channel].channelType != ChannelTypes.Input && MixEngine.chData[channel].channelType != ChannelTypes.STIN)
						{
							channel = -1;
						}
						// With Custom layer and MOF, Matrix and Stereo are dropped. Input and STIN
						// are also dropped unless the console is M7CL, which leaves Mix channels
						// and, on M7CL only, inputs.
						if (channel >= 0 && faderMode == FaderModes.MOF && (((Console.type != ConsoleTypes.M7CL && (MixEngine.chData[channel].channelType == ChannelTypes.Input || MixEngine.chData[channel].channelType == ChannelTypes.STIN)) || MixEngine.chData[channel].channelType == ChannelTypes.Matrix) || MixEngine.chData[channel].channelType == ChannelTypes.Stereo))
						{
							channel = -1;
						}
						break;
					case LayerModes.OutportDelay:
					case LayerModes.OutportAtt:
						item = offsetOutport + i;
						// For outports the list position itself is the channel index, bounded by
						// the count reported by OutPort[0].
						channel = ((item >= MixEngine.OutPort[0].getCount) ? (-1) : item);
						break;
					case LayerModes.DCA:
						item = offsetDCA + i;
						// DCA strips also use the position directly, bounded by the length of
						// MixEngine.DCA.
						channel = ((item >= MixEngine.DCA.Length) ? (-1) : item);
						break;
					}
					// Outside the Custom and outport layers, strips after the first must share the
					// channel type of strip 0, which this same loop has already filled. A type
					// change ends the visible run, and the later strips are blanked.
					if (channel != -1 && layerMode != LayerModes.Custom && layerMode != LayerModes.OutportAtt && layerMode != LayerModes.OutportDelay && i != 0 && arrFaders[0].Channel != -1 && MixEngine.chData[arrFaders[0].Channel].channelType != MixEngine.chData[channel].channelType)
					{
						channel = -1;
					}
					// Outport layers apply the same rule using OutPort type, again with strip 0 as
					// the reference.
					if (channel != -1 && (layerMode == LayerModes.OutportAtt || layerMode == LayerModes.OutportDelay) && i != 0 && arrFaders[0].Channel != -1 && MixEngine.OutPort[arrFaders[0].Channel].type != MixEngine.OutPort[channel].type)
					{
						channel = -1;
					}
					// Input channels at or above the maxChannels setting are hidden on every layer
					// except Custom.
					if (channel != -1 && layerMode != LayerModes.Custom && channel >= Properties.Settings.Default.maxChannels && MixEngine.chData[channel].channelType == ChannelTypes.Input)
					{
						channel = -1;
					}
					// A strip that resolved to no channel is cleared and hidden, then skipped, so
					// none of the code below runs for it.
					if (channel == -1)
					{
						arrFaders[i].MeterLevel = 0;
						arrFaders[i].Channel = -1;
						arrLabels[i].Text = "";
						arrLabels[i].Tag = -1;
						arrMutes[i].Tag = -1;
						arrCues[i].Tag = -1;
						arrPans[i].Channel = -1;
						arrNames[i].Text = "";
						arrInfo[i].Text = "";
						arrFaders[i].Hide();
						arrLabels[i].Hide();
						arrInfo[i].Hide();
						arrNames[i].Hide();
						arrMutes[i].Hide();
						arrCues[i].Hide();
						arrPans[i].Hide();
						arrPhantom[i].Hide();
						arrHAs[i].Hide();
						continue;
					}
					// faderMode, not layerMode, decides how a filled strip is bound and which
					// parameter its fader shows.
					switch (faderMode)
					{
					case FaderModes.OutportAtt:
					case FaderModes.OutportDelay:
						arrFaders[i].Channel = channel;
						arrLabels[i].Text = MixEngine.OutPort[channel].hardname;
						arrNames[i].Text = MixEngine.OutPort[channel].hardname;
						arrMutes[i].Flag = "Outport";
						arrCues[i].Flag = "Outport";
						arrPans[i].Flag = "Outport";
						arrHAs[i].Flag = "Outport";
						arrFaders[i].Flag = "Outport";
						arrNames[i].ReadOnly = true;
						// The delay is divided by 100000 and scaled into the feet and metre
						// figures the text labels. A _delayTime of 100000 gives "1127.3 ft" and
						// "343.6 m".
						arrInfo[i].Text = (MixEngine.OutPort[channel]._delayTime / 100000f * 1127.26).ToString("F1") + " ft\n" + (MixEngine.OutPort[channel]._delayTime / 100000f * 343.59).ToString("F1") + " m";
						arrLabels[i].Tag = channel;
						arrMutes[i].Tag = channel;
						arrNames[i].Tag = channel;
						arrCues[i].Tag = channel;
						if (arrLayout.Contains("Label"))
						{
							arrLabels[i].Show();
						}
						else
						{
							arrLabels[i].Hide();
						}
						// Outport strips never show cue, pan, HA or phantom, and always show the
						// info line carrying the distance text.
						arrCues[i].Hide();
						arrInfo[i].Show();
						if (arrLayout.Contains("Name"))
						{
							arrNames[i].Show();
						}
						else
						{
							arrNames[i].Hide();
						}
						if (arrLayout.Contains("Mute"))
						{
							arrMutes[i].Show();
						}
						else
						{
							arrMutes[i].Hide();
						}
						if (arrLayout.Contains("Fader"))
						{
							arrFaders[i].Show();
						}
						else
						{
							arrFaders[i].Hide();
						}
						arrPans[i].Hide();
						arrHAs[i].Hide();
						arrPhantom[i].Hide();
						arrFaders[i].MeterLevel = 0;
						arrFaders[i].FaderColor = "Blue";
						arrLabels[i].BackColor = Properties.Settings.Default.c_button_inactive;
						arrLabels[i].ForeColor = Properties.Settings.Default.c_button_inactive_fore;
						// The mute button is reused: on the attenuation layer it toggles phase
						// invert, on the delay layer it shows delay on/off. Its text is changed to
						// match.
						switch (layerMode)
						{
						case LayerModes.OutportAtt:
							if (MixEngine.OutPort[channel].getParam(OutPort.Pr.Attenuation) != arrFaders[i].Value)
							{
								arrFaders[i].Value = MixEngine.OutPort[channel].getParam(OutPort.Pr.Attenuation);
							}
							if (MixEngine.OutPort[channel].getParamBool(OutPort.Pr.Phase))
							{
								arrMutes[i].BackColor = Properties.Settings.Default.c_button_active;
								arrMutes[i].ForeColor = Properties.Settings.Default.c_button_active_fore;
							}
							else
							{
								arrMutes[i].BackColor = Properties.Settings.Default.c_button_inactive;
								arrMutes[i].ForeColor = Properties.Settings.Default.c_button_inactive_fore;
							}
							arrMutes[i].Text = "Phase\nInvert";
							break;
						case LayerModes.OutportDelay:
							if (MixEngine.OutPort[channel].getParam(OutPort.Pr.DelayTime) != arrFaders[i].Value)
							{
								arrFaders[i].Value = MixEngine.OutPort[channel].getParam(OutPort.Pr.DelayTime);
							}
							if (MixEngine.OutPort[channel].getParamBool(OutPort.Pr.DelayOn))
							{
								arrMutes[i].BackColor = Properties.Settings.Default.c_button_active;
								arrMutes[i].ForeColor = Properties.Settings.Default.c_button_active_fore;
							}
							else
							{
								arrMutes[i].BackColor = Properties.Settings.Default.c_button_inactive;
								arrMutes[i].ForeColor = Properties.Settings.Default.c_button_inactive_fore;
							}
							arrMutes[i].Text = "Delay";
							break;
						}
						break;
					// DCA strips: names are read-only, and only label, info, name, mute and fader
					// follow arrLayout.
					case FaderModes.DCA:
						arrFaders[i].Channel = channel;
						arrLabels[i].Text = MixEngine.DCA[channel]._name;
						arrInfo[i].Text = MixEngine.DCA[channel].hardname.Replace("Ch", "").Trim();
						arrNames[i].Text = MixEngine.DCA[channel].hardname;
						arrNames[i].ReadOnly = true;
						arrLabels[i].Tag = channel;
						arrMutes[i].Tag = channel;
						arrNames[i].Tag = channel;
						arrCues[i].Tag = channel;
						arrMutes[i].Flag = "DCA";
						arrCues[i].Flag = "DCA";
						arrPans[i].Flag = "DCA";
						arrHAs[i].Flag = "DCA";
						arrFaders[i].Flag = "DCA";
						if (arrLayout.Contains("Label"))
						{
							arrLabels[i].Show();
						}
						else
						{
							arrLabels[i].Hide();
						}
						arrCues[i].Hide();
						if (arrLayout.Contains("Info"))
						{
							arrInfo[i].Show();
						}
						else
						{
							arrInfo[i].Hide();
						}
						if (arrLayout.Contains("Name"))
						{
							arrNames[i].Show();
						}
						else
						{
							arrNames[i].Hide();
						}
						if (arrLayout.Contains("Mute"))
						{
							arrMutes[i].Show();
						}
						else
						{
							arrMutes[i].Hide();
						}
						if (arrLayout.Contains("Fader"))
						{
							arrFaders[i].Show();
						}
						else
						{
							arrFaders[i].Hide();
						}
						arrPans[i].Hide();
						arrHAs[i].Hide();
						arrPhantom[i].Hide();
						arrFaders[i].MeterLevel = 0;
						arrFaders[i].FaderColor = "Blue";
						arrLabels[i].BackColor = Properties.Settings.Default.c_button_inactive;
						arrLabels[i].ForeColor = Properties.Settings.Default.c_button_inactive_fore;
						if (MixEngine.DCA[channel].fader != arrFaders[i].Value)
						{
							arrFaders[i].Value = MixEngine.DCA[channel].fader;
						}
						// The DCA's _muted flag is inverted to give the "on" state that
						// setMuteColor expects. No group-mute flag applies.
						setMuteColor(arrMutes[i], !MixEngine.DCA[channel]._muted, false);
						break;
					// Normal channel view. The three modes share the same binding and visibility
					// and differ only in which parameter the fader shows, chosen further down.
					case FaderModes.FOH:
					case FaderModes.HA:
					case FaderModes.Pan:
						arrFaders[i].Channel = channel;
						arrLabels[i].Text = MixEngine.chData[channel].hardname.Replace("Ch", "").Trim();
						arrInfo[i].Text = MixEngine.chData[channel].hardname.Replace("Ch", "").Trim();
						arrNames[i].Text = MixEngine.chData[channel].name;
						arrNames[i].ReadOnly = false;
						arrLabels[i].Tag = channel;
						arrMutes[i].Tag = channel;
						arrNames[i].Tag = channel;
						arrCues[i].Tag = channel;
						arrPhantom[i].Tag = channel;
						arrPans[i].Channel = channel;
						arrHAs[i].Channel = channel;
						arrMutes[i].Flag = "";
						arrCues[i].Flag = "";
						arrPans[i].Flag = "";
						arrHAs[i].Flag = "";
						arrFaders[i].Flag = "";
						if (arrLayout.Contains("Label"))
						{
							arrLabels[i].Show();
						}
						else
						{
							arrLabels[i].Hide();
						}
						if (arrLayout.Contains("Cue"))
						{
							arrCues[i].Show();
						}
						else
						{
							arrCues[i].Hide();
						}
						if (arrLayout.Contains("Info"))
						{
							arrInfo[i].Show();
						}
						else
						{
							arrInfo[i].Hide();
						}
						if (arrLayout.Contains("Name"))
						{
							arrNames[i].Show();
						}
						else
						{
							arrNames[i].Hide();
						}
						if (arrLayout.Contains("Mute"))
						{
							arrMutes[i].Show();
						}
						else
						{
							arrMutes[i].Hide();
						}
						if (arrLayout.Contains("Fader"))
						{
							arrFaders[i].Show();
						}
						else
						{
							arrFaders[i].Hide();
						}
						// Matrix, Mix and Stereo buses never show pan, head-amp or phantom. Other
						// types follow arrLayout.
						if (MixEngine.chData[channel].channelType == ChannelTypes.Matrix || MixEngine.chData[channel].channelType == ChannelTypes.Mix || MixEngine.chData[channel].channelType == ChannelTypes.Stereo)
						{
							arrPans[i].Hide();
							arrHAs[i].Hide();
							arrPhantom[i].Hide();
						}
						else
						{
							if (arrLayout.Contains("Pan"))
							{
								arrPans[i].Show();
							}
							else
							{
								arrPans[i].Hide();
							}
							if (arrLayout.Contains("HA"))
							{
								arrHAs[i].Show();
							}
							else
							{
								arrHAs[i].Hide();
							}
							if (arrLayout.Contains("Phantom"))
							{
								arrPhantom[i].Show();
							}
							else
							{
								arrPhantom[i].Hide();
							}
						}
						arrFaders[i].MeterLevel = 0;
						switch (MixEngine.chData[channel].channelType)
						{
						case ChannelTypes.Input:
						case ChannelTypes.STIN:
							arrFaders[i].FaderColor = "White";
							if (Console.type == ConsoleTypes.O1V96V2 && arrFaders[i].ValueType.Equals("busfader"))
							{
								arrFaders[i].ValueType = "fader";
							}
							break;
						case ChannelTypes.Mix:
						case ChannelTypes.Matrix:
							arrFaders[i].FaderColor = "Purple";
							if (Console.type == ConsoleTypes.O1V96V2 && arrFaders[i].ValueType.Equals("fader"))
							{
								arrFaders[i].ValueType = "busfader";
							}
							break;
						case ChannelTypes.Stereo:
							arrFaders[i].FaderColor = "Red";
							if (Console.type == ConsoleTypes.O1V96V2 && arrFaders[i].ValueType.Equals("fader"))
							{
								arrFaders[i].ValueType = "busfader";
							}
							break;
						}
						// Group 0 uses the normal inactive colours, and groups 35 to 38 have fixed
						// named colours. In those five cases the text colour is set only for group
						// 0; the others leave ForeColor as it was.
						switch (MixEngine.chData[channel].getParam(Channel.Pr.Group))
						{
						case 0:
							arrLabels[i].BackColor = Properties.Settings.Default.c_button_inactive;
							arrLabels[i].ForeColor = Properties.Settings.Default.c_button_inactive_fore;
							break;
						case 35:
							arrLabels[i].BackColor = Color.Plum;
							break;
						case 36:
							arrLabels[i].BackColor = Color.LightGreen;
							break;
						case 37:
							arrLabels[i].BackColor = Color.Salmon;
							break;
						case 38:
							arrLabels[i].BackColor = Color.SkyBlue;
							break;
						default:
							// Any other group indexes the palette modulo 10. Group 12 picks index
							// 2, "FF00FF", which is parsed as "FFFF00FF" to give opaque magenta.
							arrLabels[i].BackColor = Color.FromArgb(int.Parse("FF" + array[MixEngine.chData[channel].getParam(Channel.Pr.Group) % 10], NumberStyles.AllowHexSpecifier));
							break;
						}
						bool active2 = false;
						for (int m = 0; m < 8; m++)
						{
							if (MixEngine.muteGroup[m].members.Contains(channel) && MixEngine.getParam(m, MixEngine.Pr.MuteMaster, 0) == 1)
							{
								active2 = true;
							}
						}
						setMuteColor(arrMutes[i], MixEngine.chData[channel].getParamBool(Channel.Pr.On), active2);
						arrCues[i].BackColor = ((MixEngine.chData[channel].getParam(Channel.Pr.Cue) == 1) ? Properties.Settings.Default.c_button_active : Properties.Settings.Default.c_button_inactive);
						arrCues[i].ForeColor = ((MixEngine.chData[channel].getParam(Channel.Pr.Cue) == 1) ? Properties.Settings.Default.c_button_active_fore : Properties.Settings.Default.c_button_inactive_fore);
						// Phantom and HA state are read per input patch, at PatchIn - 1, through
						// arrFaders[i].Channel, which was set to channel above.
						arrPhantom[i].BackColor = ((MixEngine.getParam(0, MixEngine.Pr.Phantom, MixEngine.chData[arrFaders[i].Channel].getParam(Channel.Pr.PatchIn) - 1) == 1) ? Properties.Settings.Default.c_button_active : Properties.Settings.Default.c_button_inactive);
						arrPhantom[i].ForeColor = ((MixEngine.getParam(0, MixEngine.Pr.Phantom, MixEngine.chData[arrFaders[i].Channel].getParam(Channel.Pr.PatchIn) - 1) == 1) ? Properties.Settings.Default.c_button_active_fore : Properties.Settings.Default.c_button_inactive_fore);
						arrHAs[i].Value = MixEngine.getParam(0, MixEngine.Pr.HA, MixEngine.chData[arrFaders[i].Channel].getParam(Channel.Pr.PatchIn) - 1);
						arrPans[i].Value = MixEngine.chData[channel].getParam(Channel.Pr.Pan);
						// FOH drives the fader from the channel fader, HA from the channel's HA
						// parameter through ValueInt, and Pan from the pan parameter. Each is
						// written only when it differs.
						switch (faderMode)
						{
						case FaderModes.FOH:
							if (MixEngine.chData[channel].getParam(Channel.Pr.Fader) != arrFaders[i].Value)
							{
								arrFaders[i].Value = MixEngine.chData[channel].getParam(Channel.Pr.Fader);
							}
							break;
						case FaderModes.HA:
							if (MixEngine.chData[channel].getParam(Channel.Pr.HA) != arrFaders[i].ValueInt)
							{
								arrFaders[i].ValueInt = MixEngine.chData[channel].getParam(Channel.Pr.HA);
							}
							break;
						case FaderModes.Pan:
							if (MixEngine.chData[channel].getParam(Channel.Pr.Pan) != arrFaders[i].Value)
							{
								arrFaders[i].Value = MixEngine.chData[channel].getParam(Channel.Pr.Pan);
							}
							break;
						}
						break;
					// Sends-on-fader views: each strip shows the channel's send to the mix
					// selected by SOFPage or the matrix selected by MOFPage, instead of its own
					// fader.
					case FaderModes.SOF:
					case FaderModes.MOF:
						arrFaders[i].Channel = channel;
						arrLabels[i].Text = MixEngine.chData[channel].hardname.Replace("Ch", "").Trim();
						arrInfo[i].Text = MixEngine.chData[channel].hardname.Replace("Ch", "").Trim();
						arrNames[i].Text = MixEngine.chData[channel].name;
						arrNames[i].ReadOnly = false;
						arrLabels[i].Tag = channel;
						arrMutes[i].Tag = channel;
						arrNames[i].Tag = channel;
						arrCues[i].Tag = channel;
						arrPhantom[i].Tag = channel;
						arrPans[i].Channel = channel;
						arrHAs[i].Channel = channel;
						arrMutes[i].Flag = "";
						arrCues[i].Flag = "";
						arrPans[i].Flag = "";
						arrHAs[i].Flag = "";
						arrFaders[i].Flag = "";
						if (arrLayout.Contains("Label"))
						{
							arrLabels[i].Show();
						}
						else
						{
							arrLabels[i].Hide();
						}
						if (arrLayout.Contains("Cue"))
						{
							arrCues[i].Show();
						}
						else
						{
							arrCues[i].Hide();
						}
						if (arrLayout.Contains("Info"))
						{
							arrInfo[i].Show();
						}
						else
						{
							arrInfo[i].Hide();
						}
						if (arrLayout.Contains("Name"))
						{
							arrNames[i].Show();
						}
						else
						{
							arrNames[i].Hide();
						}
						if (arrLayout.Contains("Mute"))
						{
							arrMutes[i].Show();
						}
						else
						{
							arrMutes[i].Hide();
						}
						if (arrLayout.Contains("Fader"))
						{
							arrFaders[i].Show();
						}
						else
						{
							arrFaders[i].Hide();
						}
						if (MixEngine.chData[channel].channelType == ChannelTypes.Matrix || MixEngine.chData[channel].channelType == ChannelTypes.Mix || MixEngine.chData[channel].channelType == ChannelTypes.Stereo)
						{
							arrPans[i].Hide();
							arrHAs[i].Hide();
							arrPhantom[i].Hide();
						}
						else
						{
							if (arrLayout.Contains("Pan"))
							{
								// Pan is shown only when the target mix or matrix for the current
								// page has Pair above 0. Otherwise it stays hidden even if
								// arrLayout lists "Pan".
								if (faderMode == FaderModes.SOF && MixEngine.chData[SOFPage + MixEngine.chOffsetMix].getParam(Channel.Pr.Pair) > 0)
								{
									arrPans[i].Show();
								}
								else if (faderMode == FaderModes.MOF && MixEngine.chData[MOFPage + MixEngine.chOffsetMatrix].getParam(Channel.Pr.Pair) > 0)
								{
									arrPans[i].Show();
								}
								else
								{
									arrPans[i].Hide();
								}
							}
							else
							{
								arrPans[i].Hide();
							}
							if (arrLayout.Contains("HA"))
							{
								arrHAs[i].Show();
							}
							else
							{
								arrHAs[i].Hide();
							}
							if (arrLayout.Contains("Phantom"))
							{
								arrPhantom[i].Show();
							}
							else
							{
								arrPhantom[i].Hide();
							}
						}
						arrFaders[i].MeterLevel = 0;
						// Strips that cannot send in the current view get the "Missing" colour. In
						// SOF those are Mix, Matrix and Stereo channels, which also lose their
						// mute button.
						switch (faderMode)
						{
						case FaderModes.SOF:
							switch (MixEngine.chData[channel].channelType)
							{
							case ChannelTypes.Input:
							case ChannelTypes.STIN:
								arrFaders[i].FaderColor = "Orange";
								break;
							case ChannelTypes.Mix:
							case ChannelTypes.Matrix:
							case ChannelTypes.Stereo:
								arrFaders[i].FaderColor = "Missing";
								arrMutes[i].Hide();
								break;
							}
							break;
						case FaderModes.MOF:
							switch (MixEngine.chData[channel].channelType)
							{
							case ChannelTypes.Input:
							case ChannelTypes.STIN:
								// On M7CL, inputs can send to matrices, so they get the send
								// colour and their mute button back. Other consoles hide the mute
								// for inputs in MOF.
								if (Console.type == ConsoleTypes.M7CL)
								{
									arrFaders[i].FaderColor = "Orange";
									arrMutes[i].Show();
									break;
								}
								arrFaders[i].FaderColor = "Missing";
								arrMutes[i].Hide();
								break;
							case ChannelTypes.Mix:
								arrFaders[i].FaderColor = "Orange";
								break;
							case ChannelTypes.Matrix:
							case ChannelTypes.Stereo:
								arrFaders[i].FaderColor = "Missing";
								break;
							}
							break;
						}
						switch (MixEngine.chData[channel].getParam(Channel.Pr.Group))
						{
						case 0:
							arrLabels[i].BackColor = Properties.Settings.Default.c_button_inactive;
							arrLabels[i].ForeColor = Properties.Settings.Default.c_button_inactive_fore;
							break;
						case 35:
							arrLabels[i].BackColor = Color.Plum;
							break;
						case 36:
							arrLabels[i].BackColor = Color.LightGreen;
							break;
						case 37:
							arrLabels[i].BackColor = Color.Salmon;
							break;
						case 38:
							arrLabels[i].BackColor = Color.SkyBlue;
							break;
						default:
							arrLabels[i].BackColor = Color.FromArgb(int.Parse("FF" + array[MixEngine.chData[channel].getParam(Channel.Pr.Group) % 10], NumberStyles.AllowHexSpecifier));
							break;
						}
						// In these views the mute button shows whether the send to the page's mix
						// or matrix is on, with no group-mute flag.
						if (faderMode == FaderModes.SOF)
						{
							setMuteColor(arrMutes[i], MixEngine.chData[channel].getParam(Channel.Pr.SendToMixOn, SOFPage) == 1, false);
						}
						else if (faderMode == FaderModes.MOF)
						{
							setMuteColor(arrMutes[i], MixEngine.chData[channel].getParam(Channel.Pr.SendToMatrixOn, MOFPage) == 1, false);
						}
						arrCues[i].BackColor = ((MixEngine.chData[channel].getParam(Channel.Pr.Cue) == 1) ? Properties.Settings.Default.c_button_active : Properties.Settings.Default.c_button_inactive);
						arrCues[i].ForeColor = ((MixEngine.chData[channel].getParam(Channel.Pr.Cue) == 1) ? Properties.Settings.Default.c_button_active_fore : Properties.Settings.Default.c_button_inactive_fore);
						arrPhantom[i].BackColor = ((MixEngine.getParam(0, MixEngine.Pr.Phantom, MixEngine.chData[arrFaders[i].Channel].getParam(Channel.Pr.PatchIn) - 1) == 1) ? Properties.Settings.Default.c_button_active : Properties.Settings.Default.c_button_inactive);
						arrPhantom[i].ForeColor = ((MixEngine.getParam(0, MixEngine.Pr.Phantom, MixEngine.chData[arrFaders[i].Channel].getParam(Channel.Pr.PatchIn) - 1) == 1) ? Properties.Settings.Default.c_button_active_fore : Properties.Settings.Default.c_button_inactive_fore);
						arrHAs[i].Value = MixEngine.getParam(0, MixEngine.Pr.HA, MixEngine.chData[arrFaders[i].Channel].getParam(Channel.Pr.PatchIn) - 1);
						// The pan control shows the send pan for the current page instead of the
						// channel pan.
						if (faderMode == FaderModes.SOF)
						{
							arrPans[i].Value = MixEngine.chData[channel].getParam(Channel.Pr.SendToMixPan, SOFPage);
						}
						else if (faderMode == FaderModes.MOF)
						{
							arrPans[i].Value = MixEngine.chData[channel].getParam(Channel.Pr.SendToMatrixPan, MOFPage);
						}
						// The fader shows the send level for the page and is updated only when it
						// differs from the displayed value.
						if (faderMode == FaderModes.SOF && MixEngine.chData[channel].getParam(Channel.Pr.SendToMix, SOFPage) != arrFaders[i].Value)
						{
							arrFaders[i].Value = MixEngine.chData[channel].getParam(Channel.Pr.SendToMix, SOFPage);
						}
						if (faderMode == FaderModes.MOF && MixEngine.chData[channel].getParam(Channel.Pr.SendToMatrix, MOFPage) != arrFaders[i].Value)
						{
							arrFaders[i].Value = MixEngine.chData[channel].getParam(Channel.Pr.SendToMatrix, MOFPage);
						}
						break;
					}
				}
			}
			catch (Exception ex)
			{
				// A failure anywhere stops the refresh at that point. The error is logged under
				// "UpdateUI()" and "UI", and nothing is rethrown to the caller.
				logError("UpdateUI()", "UI", ex.ToString());
			}
		}
	}
}
