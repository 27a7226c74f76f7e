/*
 * Shows a 31-band graphic EQ for one rack of the static MixEngine and keeps it two-way in step
 * with that engine. A caller assigns ActiveRack, whose setter pulls every band level, the On and
 * Link states and the titles from the engine; band meters, the gain fader, the band selector fader
 * and the buttons then push edits back through MixEngine.setParam. Engine notifications come in
 * through EngineChanged and Action. EngineChanged is moved onto the UI thread before it updates
 * controls. makeLevels must build the controls before doLayout or setActiveBand index into them.
 * Window position, size and the last selected band are saved in the settings whenever the form
 * loses focus.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Threading;
using System.ComponentModel;
using AirControls;

namespace DordeTec
{
	public class frmGraphicEQ : Form
	{
		/// <summary>
		/// Matches MixEngine_EngineChanged so that a call arriving off the UI thread can be queued
		/// again through BeginInvoke.
		/// </summary>
		private delegate void EngineChangedCB( MixEngine.Pr param, int rack, int paramIndex, int value );

		/// <summary>
		/// Holds the 31 band captions in ascending order. Its length sets both the number of band
		/// meters made in makeLevels and the range of the band selector, 0 to 30.
		/// </summary>
		private string[] mapGEQ = {
				"20",  "25",  "31.5",
				"40",  "50",  "63",
				"80",  "100", "125",
				"160", "200", "250",
				"315", "400", "500",
				"640", "800", "1k",
				"1.25k", "1.6k", "2k",
				"2.5k", "3.15k", "4k",
				"5k", "6.3k", "8k",
				"10k", "12.5k", "16k",
				"20k" };

		private AirControls.AirPanel panelLevels = new AirControls.AirPanel( );
		/// <summary>
		/// Holds one band meter per mapGEQ entry. The list index is the band number sent to the
		/// engine and is also stored in each meter's Channel.
		/// </summary>
		private List<AirControls.DordeTec> arrLevels = new List<AirControls.DordeTec>( );
		/// <summary>
		/// Holds the caption label above each band meter, at the same index as arrLevels. The
		/// selected band's label is highlighted in Goldenrod.
		/// </summary>
		private List<Label> arrLabels = new List<Label>( );
		/// <summary>
		/// Holds the gain scale labels at the left and right edges of the band panel, one per scale
		/// step in each list.
		/// </summary>
		private List<Label> arrGainLabelsL = new List<Label>( );
		private List<Label> arrGainLabelsR = new List<Label>( );

		private List<int> arrChangedBands = new List<int>( );
		/// <summary>
		/// Holds the index into arrLevels of the band that the gain fader edits. It starts at 0.
		/// </summary>
		private int selectedBand;

		/// <summary>
		/// Holds the saved window position, size, state and page. It is parsed from settings at
		/// start and written back on Deactivate.
		/// </summary>
		private WindowStatic thisWin = new WindowStatic( );

		/// <summary>
		/// Works as scratch space for the most recent FontFit result. Several methods overwrite it
		/// in turn, so it only reflects the last label sized.
		/// </summary>
		Font fontLabel = new Font( "Arial", 12 );

		/// <summary>
		/// Finds the largest font, from maxSize down in 0.5-point steps, whose measured text fits
		/// inside thisWide by thisHigh. For example, with maxSize 16 and text that first fits at
		/// 13.5, it tries 16, 15.5, 15, 14.5, 14 and then returns 13.5. If nothing above 4 points
		/// fits it returns a 4-point font, and on any exception it returns Arial 12. Fonts that
		/// fail the test are disposed here, but the one returned is not.
		/// </summary>
		private Font FontFit( String fontName, FontStyle fontStyle, string thisText, int thisWide, int thisHigh, float maxSize ) {
			try {
				using Graphics g = this.CreateGraphics( );
				while ( maxSize > 4.0f ) {
					Font testFont = new Font( fontName, maxSize, fontStyle );
					SizeF size = g.MeasureString( thisText, testFont );
					if ( size.Width <= thisWide && size.Height <= thisHigh ) {
						return testFont;
					}
					testFont.Dispose( );
					maxSize -= 0.5f;
				}
				return new Font( fontName, 4.0f, fontStyle );
			} catch ( Exception ) {
				return new Font( "Arial", 12 );
			}
		}

		private AirControls.AirButton btnOn = new AirControls.AirButton( );
		private AirControls.AirButton btnFlatAll = new AirControls.AirButton( );
		private AirControls.AirButton btnFlatSel = new AirControls.AirButton( );
		private AirControls.AirButton btnLink = new AirControls.AirButton( );
		private AirControls.AirButton btnMax = new AirControls.AirButton( );
		private AirControls.AirButton btnClose = new AirControls.AirButton( );
		private AirControls.AirButton btnPrev = new AirControls.AirButton( );
		private AirControls.AirButton btnNext = new AirControls.AirButton( );
		private Label lblHeader = new Label( );
		private Label lblBands = new Label( );

		/// <summary>
		/// Holds the rack index in use. It stays -1 until a caller assigns ActiveRack. For a GEQ
		/// type other than 0, indexes 0 to 7 are the A side and 8 to 15 the B side.
		/// </summary>
		private int activeRack = -1;

		public int ActiveRack {
			get {
				return activeRack;
			}
			// Reloads every control for the new rack through syncBands. For a GEQ type other than
			// 0, it then recounts free bands. For type 0 it blanks the band count text.
			set {
				activeRack = value;
				syncBands( );
				if ( MixEngine.GEQData[activeRack].Type != 0 ) {
					countBands( );
					lblBands.Show( );
				} else {
					lblBands.Text = "";
				}
			}
		}

		delegate void countBandsCallback( );
		/// <summary>
		/// Applies only when the GEQ type is not 0. It counts bands whose engine level is non-zero
		/// and stores 15 minus that count as BandsAvail. For example, 12 boosted bands leave 3,
		/// which shows yellow, and 15 or more leave 0 or less, which shows red "No Bands Avail".
		/// Flat meters are painted Red when no band is free and Blue otherwise, and the gain fader
		/// is given the selected band's color.
		/// </summary>
		private void countBands( ) {
			if ( MixEngine.GEQData[activeRack].Type == 0 ) { return; }
			if ( lblBands.InvokeRequired ) {
				countBandsCallback cb = new countBandsCallback( countBands );
				this.BeginInvoke( cb, new object[] { } );
			} else {
				int bandsOn = 0;
				for ( int i = 0; i < 31; i++ ) {
					if ( MixEngine.GEQData[activeRack]._Band[i] != 0 ) { bandsOn++; }
				}
				MixEngine.GEQData[activeRack].BandsAvail = 15 - bandsOn;
				if ( MixEngine.GEQData[activeRack].BandsAvail > 3 ) {
					lblBands.ForeColor = Color.Lime;
					lblBands.Text = MixEngine.GEQData[activeRack].BandsAvail + " Bands Avail";
					for ( int x = 0; x < 31; x++ ) {
						if ( arrLevels[x].Value == 0 && arrLevels[x].FaderColor != "Blue" ) {
							arrLevels[x].FaderColor = "Blue";
						}
					}
				} else if ( MixEngine.GEQData[activeRack].BandsAvail > 1 ) {
					lblBands.ForeColor = Color.Yellow;
					lblBands.Text = MixEngine.GEQData[activeRack].BandsAvail + " Bands Avail";
					for ( int x = 0; x < 31; x++ ) {
						if ( arrLevels[x].Value == 0 && arrLevels[x].FaderColor != "Blue" ) {
							arrLevels[x].FaderColor = "Blue";
						}
					}
				} else if ( MixEngine.GEQData[activeRack].BandsAvail == 1 ) {
					lblBands.ForeColor = Color.Yellow;
					lblBands.Text = MixEngine.GEQData[activeRack].BandsAvail + " Band Avail";
					for ( int x = 0; x < 31; x++ ) {
						if ( arrLevels[x].Value == 0 && arrLevels[x].FaderColor != "Blue" ) {
							arrLevels[x].FaderColor = "Blue";
						}
					}
				} else {
					lblBands.ForeColor = Color.Red;
					lblBands.Text = "No Bands Avail";
					for ( int x = 0; x < 31; x++ ) {
						if ( arrLevels[x].Value == 0 && arrLevels[x].FaderColor != "Red" ) {
							arrLevels[x].FaderColor = "Red";
						}
					}
				}
				// Copies the color so the gain fader's color always matches the meter it edits,
				// even when the selected band is a flat one that was just recolored.
				if ( this.faderGEQGain.FaderColor != this.arrLevels[this.selectedBand].FaderColor ) {
					this.faderGEQGain.FaderColor = this.arrLevels[this.selectedBand].FaderColor;
				}
			}
		}

		/// <summary>
		/// One-shot thread-pool timer. tickUI stops it and re-arms it on each pass, so ticks never
		/// overlap.
		/// </summary>
		private System.Threading.Timer heartBeat;
		private System.ComponentModel.IContainer components;
		private AirControls.DordeTec faderGEQGain;
		private AirControls.DordeTec faderGEQBand;

		#region Form Events
		/// <summary>
		/// The order of steps matters here. InitializeComponent creates the two faders, makeLevels
		/// creates the band meters and buttons, doLayout sizes them, and only after that can
		/// setActiveBand index arrLevels. The engine events and the timer are attached last, once
		/// every control they touch exists.
		/// </summary>
		public frmGraphicEQ( ) {
			InitializeComponent( );

			// get window position and size, if saved
			thisWin.Parse( Properties.Settings.Default.windowGEQ );
			thisWin.SetWindow( this );

			// Set up sliders
			this.faderGEQBand.ValueType = "geq";
			this.faderGEQBand.LabelType = "geq";
			this.faderGEQBand.Minimum = 0;
			// Overrides the designer maximum using the table length, so the selector covers
			// exactly the 31 bands.
			this.faderGEQBand.Maximum = mapGEQ.Length - 1;
			this.faderGEQBand.BackColor = Properties.Settings.Default.c_fader_back;
			this.faderGEQBand.ForeColor = Properties.Settings.Default.c_fader_fore;
			this.faderGEQGain.BackColor = Properties.Settings.Default.c_fader_back;
			this.faderGEQGain.ForeColor = Properties.Settings.Default.c_fader_fore;

			makeLevels( );

			doLayout( );

			// Restores the band selected at the last Deactivate. Because selectedBand already
			// starts at 0, a saved page of 0 returns from setActiveBand at once.
			setActiveBand( thisWin.Page );

			// Mix Engine events
			MixEngine.EngineChanged += MixEngine_EngineChanged;
			MixEngine.Action += MixEngine_Action;
			// UI
			heartBeat = new System.Threading.Timer( new TimerCallback( tickUI ), "tick", 50, Timeout.Infinite );
		}

		// from Mix Engine
		private void MixEngine_EngineChanged( MixEngine.Pr param, int rack, int paramIndex, int value ) {
			// When raised on another thread, it re-queues itself with the same arguments onto the
			// UI thread and returns at once.
			if ( this.lblHeader.InvokeRequired ) {
				EngineChangedCB cb = new EngineChangedCB( MixEngine_EngineChanged );
				this.BeginInvoke( cb, new object[] { param, rack, paramIndex, value } );
			} else {

				if ( param == MixEngine.Pr.FullUpdate ) {
					// Running the ActiveRack setter again with the same rack reloads every band
					// and button from the engine.
					ActiveRack = activeRack;
					return;
				}

				// Only respond if there's relevant info
				if ( rack != activeRack ) { return; }

				switch ( param ) {
					case MixEngine.Pr.GEQBand:
						// With a zero level, the meter turns Red only when no bands are free and
						// the type is 1, and Blue otherwise. A non-zero level turns Yellow. If
						// this band is selected, the gain fader takes the same value and color.
						this.arrLevels[paramIndex].Value = value;
						if ( this.arrLevels[paramIndex].Value == 0 ) {
							if ( MixEngine.GEQData[activeRack].BandsAvail == 0 &&
									MixEngine.GEQData[activeRack]._type == 1 ) {
								this.arrLevels[paramIndex].FaderColor = "Red";
							} else {
								this.arrLevels[paramIndex].FaderColor = "Blue";
							}
						} else {
							this.arrLevels[paramIndex].FaderColor = "Yellow";
						}
						if ( paramIndex == this.selectedBand ) {
							this.faderGEQGain.Value = this.arrLevels[this.selectedBand].Value;
							this.faderGEQGain.FaderColor = this.arrLevels[this.selectedBand].FaderColor;
						}
						if ( MixEngine.GEQData[activeRack].Type != 0 ) {
							countBands( );
						}
						break;

					case MixEngine.Pr.GEQFlat:
						syncBands( );
						break;

					case MixEngine.Pr.GEQOn:
						this.btnOn.BackColor = ( MixEngine.getParam( activeRack, MixEngine.Pr.GEQOn ) == 1 ) ? Properties.Settings.Default.c_button_active : Properties.Settings.Default.c_button_inactive;
						this.btnOn.ForeColor = ( MixEngine.getParam( activeRack, MixEngine.Pr.GEQOn ) == 1 ) ? Properties.Settings.Default.c_button_active_fore : Properties.Settings.Default.c_button_inactive_fore;
						break;

					case MixEngine.Pr.GEQLink:
					case MixEngine.Pr.GEQLinkLR:
						this.btnLink.BackColor = ( MixEngine.getParam( activeRack, MixEngine.Pr.GEQLink ) > 0
							|| MixEngine.getParam( activeRack, MixEngine.Pr.GEQLinkLR ) > 0 ) ? Properties.Settings.Default.c_button_active : Properties.Settings.Default.c_button_inactive;
						this.btnLink.ForeColor = ( MixEngine.getParam( activeRack, MixEngine.Pr.GEQLink ) > 0
							|| MixEngine.getParam( activeRack, MixEngine.Pr.GEQLinkLR ) > 0 ) ? Properties.Settings.Default.c_button_active_fore : Properties.Settings.Default.c_button_inactive_fore;
						break;

					case MixEngine.Pr.GEQType:
					case MixEngine.Pr.RackType:
						// Rack type changed from something else to GEQ
						if ( askQuestion( "Rack config changed, close window?" ) == DialogResult.Yes ) {
							Close( );
							return;
						}
						break;

					case MixEngine.Pr.RackSource:
						// Title
						this.lblHeader.Text = "GEQ " + ( activeRack + 1 ) + ": " + MixEngine.getParamStr( activeRack, MixEngine.Pr.RackSource );
						// Refits the header font to the new text instead of the fixed sample used
						// in syncBands.
						this.fontLabel = FontFit( "Arial", FontStyle.Bold, this.lblHeader.Text, this.lblHeader.Width - 6, this.lblHeader.Height - 4, 16 );
						this.lblHeader.Font = this.fontLabel;
						break;
				}
			}
		}

		/// <summary>
		/// Reads all 31 band levels from the engine and colors each meter, Blue when flat and
		/// Yellow otherwise. It then updates the gain fader, the On and Link buttons and the
		/// titles. The Link button counts as active when either GEQLink or GEQLinkLR is above 0.
		/// </summary>
		private void syncBands( ) {
			// update the levels
			for ( int i = 0; i < 31; i++ ) {
				this.arrLevels[i].Value = MixEngine.getParam( activeRack, MixEngine.Pr.GEQBand, i );
				if ( this.arrLevels[i].Value == 0 ) {
					this.arrLevels[i].FaderColor = "Blue";
				} else {
					this.arrLevels[i].FaderColor = "Yellow";
				}
			}
			// update the master fader
			this.faderGEQGain.Value = this.arrLevels[this.selectedBand].Value;
			this.faderGEQGain.FaderColor = this.arrLevels[this.selectedBand].FaderColor;
			// update the other controls
			this.btnOn.BackColor = ( MixEngine.getParam( activeRack, MixEngine.Pr.GEQOn ) == 1 ) ? Properties.Settings.Default.c_button_active : Properties.Settings.Default.c_button_inactive;
			this.btnOn.ForeColor = ( MixEngine.getParam( activeRack, MixEngine.Pr.GEQOn ) == 1 ) ? Properties.Settings.Default.c_button_active_fore : Properties.Settings.Default.c_button_inactive_fore;
			this.btnLink.BackColor = ( MixEngine.getParam( activeRack, MixEngine.Pr.GEQLink ) > 0
				|| MixEngine.getParam( activeRack, MixEngine.Pr.GEQLinkLR ) > 0 ) ? Properties.Settings.Default.c_button_active : Properties.Settings.Default.c_button_inactive;
			this.btnLink.ForeColor = ( MixEngine.getParam( activeRack, MixEngine.Pr.GEQLink ) > 0
				|| MixEngine.getParam( activeRack, MixEngine.Pr.GEQLinkLR ) > 0 ) ? Properties.Settings.Default.c_button_active_fore : Properties.Settings.Default.c_button_inactive_fore;

			// Sizes the header font against a fixed sample string, so the font does not change
			// with the source name's length.
			this.fontLabel = FontFit( "Arial", FontStyle.Bold, "GEQ 4B: OOOOOOO", this.lblHeader.Width - 6, this.lblHeader.Height - 4, 16 );
			this.lblHeader.Font = this.fontLabel;

			if ( MixEngine.GEQData[activeRack].Type == 0 ) {
				this.lblHeader.Text = "GEQ " + ( activeRack + 1 ) + ": " + MixEngine.getParamStr( activeRack, MixEngine.Pr.RackSource );
				// For type 0, racks pair even with odd. Index 2 labels "Link 3 > 4" and index 3
				// labels "Link 4 > 3".
				if ( activeRack % 2 == 0 ) {
					this.btnLink.Text = "Link\n" + ( activeRack + 1 ) + " > " + ( activeRack + 2 );
				} else {
					this.btnLink.Text = "Link\n" + ( activeRack + 1 ) + " > " + ( activeRack );
				}
			} else {
				// For other types, racks 8 to 15 are shown as the B side of 1 to 8. For example,
				// index 10 gives "GEQ 3B" and "Link 3B > 3A".
				if ( activeRack < 8 ) {
					this.lblHeader.Text = "GEQ " + ( activeRack + 1 ) + "A: " + MixEngine.getParamStr( activeRack, MixEngine.Pr.RackSource );
					this.btnLink.Text = "Link\n" + ( activeRack + 1 ) + "A > " + ( activeRack + 1 ) + "B";
				} else {
					this.lblHeader.Text = "GEQ " + ( activeRack + 1 - 8 ) + "B: " + MixEngine.getParamStr( activeRack, MixEngine.Pr.RackSource );
					this.btnLink.Text = "Link\n" + ( activeRack + 1 - 8 ) + "B > " + ( activeRack + 1 - 8 ) + "A";
				}
			}
			// Copies the header text into the window caption.
			this.Text = this.lblHeader.Text;
		}

		// from Mix Engine
		private void MixEngine_Action( string property, int index ) {

			switch ( property ) {
				case "RackType":
				case "RackSource":
					if ( index == activeRack ) {
						// rack type changed
						if ( property == "RackType" ) {
							// Rack type changed from something other than GEQ to something else
							if ( askQuestion( "Rack config changed, close window?" ) == DialogResult.Yes ) {
								Close( );
								return;
							}
						} else {
							// Title
							this.lblHeader.Text = "GEQ " + ( activeRack + 1 ) + ": " + MixEngine.getParamStr( activeRack, MixEngine.Pr.RackSource );
							this.fontLabel = FontFit( "Arial", FontStyle.Bold, this.lblHeader.Text, this.lblHeader.Width - 6, this.lblHeader.Height - 4, 16 );
							this.lblHeader.Font = this.fontLabel;
						}
					}
					break;
				case "GEQLink":
				case "GEQLinkLR":
					// refresh the linking info 
					this.btnLink.BackColor = ( MixEngine.getParam( activeRack, MixEngine.Pr.GEQLink ) > 0
						|| MixEngine.getParam( activeRack, MixEngine.Pr.GEQLinkLR ) > 0 ) ? Properties.Settings.Default.c_button_active : Properties.Settings.Default.c_button_inactive;
					this.btnLink.ForeColor = ( MixEngine.getParam( activeRack, MixEngine.Pr.GEQLink ) > 0
						|| MixEngine.getParam( activeRack, MixEngine.Pr.GEQLinkLR ) > 0 ) ? Properties.Settings.Default.c_button_active_fore : Properties.Settings.Default.c_button_inactive_fore;
					break;


			}
		}


		// Main UI timer
		private void tickUI( Object data ) {
			// Stops the timer before doing any work. Once the timer is disposed at close, Change
			// throws and the callback returns without re-arming.
			try {
				this.heartBeat.Change( Timeout.Infinite, Timeout.Infinite );
			} catch ( Exception ) {
				return;
			}

			if ( this.arrChangedBands.Count > 0 ) {
				this.arrChangedBands.ToArray( );
				this.arrChangedBands.Clear( );
			}
			try {
				// Re-arms the timer for one more shot in 50 ms. The empty catch covers the timer
				// being disposed between the stop above and this call.
				this.heartBeat.Change( 50, Timeout.Infinite );
			} catch ( Exception ) {
			}
		}

		/// <summary>
		/// Builds one vertical meter with range -150 to 150 and step 5, plus a clickable caption,
		/// for each mapGEQ entry. It then adds the buttons, the header and band count labels, and
		/// the two columns of gain scale labels. Sizes and positions are left to doLayout.
		/// </summary>
		private void makeLevels( ) {
			this.panelLevels.Controls.Clear( );
			this.arrLevels.Clear( );

			// Alt for odd/even pages
			Color c_fader_Alt;
			// Chooses a brightness factor of 0.6 for a light fader background and 2.0 for a dark
			// one, giving the alternate shade used for every other pair of bands.
			if ( Properties.Settings.Default.c_fader_back.GetBrightness( ) > 0.5 ) {
				c_fader_Alt = RGBHSL.ModifyBrightness( Properties.Settings.Default.c_fader_back, 0.6 );
			} else {
				c_fader_Alt = RGBHSL.ModifyBrightness( Properties.Settings.Default.c_fader_back, 2.0 );
			}
			// implement fader banks
			int ch = 0;
			foreach ( String label in mapGEQ ) {
				AirControls.DordeTec temp = new AirControls.DordeTec( );
				temp.Minimum = -150;
				temp.Maximum = 150;
				temp.Value = 0;
				temp.Steps = 5;

				temp.Channel = ch;
				temp.ValueType = "geq";
				temp.LabelType = "geq";
				temp.FaderColor = "Blue";
				temp.FaderTails = false;
				// Shades bands in pairs. Channels 0 and 1 get the alternate shade and 2 and 3 the
				// normal one, and so on. Subtracting ch/16 shifts the pattern by one from channel
				// 16, so 14, 15 and 16 share the normal shade and 17 starts an alternate pair.
				temp.BackColor = ( ( ch - ( ch / 16 ) ) % 4 < 2 ) ? c_fader_Alt : Properties.Settings.Default.c_fader_back;
				temp.ForeColor = Properties.Settings.Default.c_fader_fore;

				temp.FaderChanged += meterGEQBand_FaderChanged;
				temp.GotFocus += meterGEQBand_GotFocus;
				panelLevels.Controls.Add( temp );
				arrLevels.Add( temp );

				Label templabel = new Label( );
				templabel.Text = label;
				templabel.TextAlign = ContentAlignment.MiddleCenter;
				templabel.ForeColor = Properties.Settings.Default.c_fader_fore;
				templabel.BackColor = temp.BackColor;
				templabel.FlatStyle = FlatStyle.System;
				// The caption stores its band index in Tag, which meterGEQLabel_Click parses back
				// to choose the band.
				templabel.Tag = ch;
				templabel.Click += meterGEQLabel_Click;
				panelLevels.Controls.Add( templabel );
				arrLabels.Add( templabel );
				ch++;
			}
			this.Controls.Add( panelLevels );

			this.btnOn.Text = "On";
			this.btnOn.BackColor = Properties.Settings.Default.c_button_inactive;
			this.btnOn.ForeColor = Properties.Settings.Default.c_button_inactive_fore;
			this.btnOn.ParentColor = this.BackColor;
			this.btnOn.Click += new EventHandler( btnOn_Click );
			this.Controls.Add( this.btnOn );

			this.btnFlatAll.Text = "Flat\nAll";
			this.btnFlatAll.BackColor = Properties.Settings.Default.c_button_inactive;
			this.btnFlatAll.ForeColor = Properties.Settings.Default.c_button_inactive_fore;
			this.btnFlatAll.ParentColor = this.BackColor;
			this.btnFlatAll.Click += new EventHandler( btnFlatAll_Click );
			this.Controls.Add( this.btnFlatSel );

			this.btnFlatSel.Text = "Flat\nSel";
			this.btnFlatSel.BackColor = Properties.Settings.Default.c_button_inactive;
			this.btnFlatSel.ForeColor = Properties.Settings.Default.c_button_inactive_fore;
			this.btnFlatSel.ParentColor = this.BackColor;
			this.btnFlatSel.Click += new EventHandler( btnFlatSel_Click );
			this.Controls.Add( this.btnFlatAll );

			this.btnLink.Text = "Link";
			this.btnLink.BackColor = Properties.Settings.Default.c_button_inactive;
			this.btnLink.ForeColor = Properties.Settings.Default.c_button_inactive_fore;
			this.btnLink.ParentColor = this.BackColor;
			this.btnLink.Click += new EventHandler( btnLink_Click );
			this.Controls.Add( this.btnLink );

			this.btnMax.Text = "Full\nScreen";
			this.btnMax.BackColor = ( WindowState == FormWindowState.Maximized ) ? Properties.Settings.Default.c_button_active : Properties.Settings.Default.c_button_inactive;
			this.btnMax.ForeColor = ( WindowState == FormWindowState.Maximized ) ? Properties.Settings.Default.c_button_active_fore : Properties.Settings.Default.c_button_inactive_fore;
			this.btnMax.ParentColor = this.BackColor;
			this.btnMax.Click += new EventHandler( btnMax_Click );
			this.Controls.Add( this.btnMax );

			this.btnClose.Text = "Close";
			this.btnClose.BackColor = Properties.Settings.Default.c_button_inactive;
			this.btnClose.ForeColor = Properties.Settings.Default.c_button_inactive_fore;
			this.btnClose.ParentColor = this.BackColor;
			this.btnClose.Click += new EventHandler( btnClose_Click );
			this.Controls.Add( this.btnClose );

			this.btnPrev.Text = "<<";
			this.btnPrev.BackColor = Properties.Settings.Default.c_button_inactive;
			this.btnPrev.ForeColor = Properties.Settings.Default.c_button_inactive_fore;
			this.btnPrev.ParentColor = this.BackColor;
			this.btnPrev.Click += new EventHandler( btnPrev_Click );
			this.Controls.Add( this.btnPrev );

			this.btnNext.Text = ">>";
			this.btnNext.BackColor = Properties.Settings.Default.c_button_inactive;
			this.btnNext.ForeColor = Properties.Settings.Default.c_button_inactive_fore;
			this.btnNext.ParentColor = this.BackColor;
			this.btnNext.Click += new EventHandler( btnNext_Click );
			this.Controls.Add( this.btnNext );

			this.lblHeader.Text = "Graphic EQ";
			this.lblHeader.TextAlign = ContentAlignment.TopCenter;
			this.lblHeader.BackColor = System.Drawing.Color.Black;
			this.lblHeader.ForeColor = System.Drawing.Color.Lime;
			this.Controls.Add( this.lblHeader );

			this.lblBands.Text = "31 Bands Avail";
			this.lblBands.TextAlign = ContentAlignment.BottomRight;
			this.lblBands.BackColor = System.Drawing.Color.Black;
			this.lblBands.ForeColor = System.Drawing.Color.Lime;
			this.Controls.Add( this.lblBands );
			// make gain labels
			{
				// Eleven scale marks from +15 to -15. The blank entries keep even spacing, so
				// doLayout can place entry i at i/10 of the scale height.
				String[] arrLabels = { "+15", "+12", "", "+6", "", "0", "", "-6", "", "-12", "-15" };
				for ( int i = 0; i < ( arrLabels.Length ); i++ ) {
					Label temp = new Label( );
					temp.Text = arrLabels[i];
					temp.ForeColor = Color.White;
					temp.BackColor = this.BackColor;
					temp.FlatStyle = FlatStyle.System;
					temp.Font = new Font( "Arial", 10, FontStyle.Bold );
					temp.TextAlign = ContentAlignment.MiddleCenter;
					panelLevels.Controls.Add( temp );
					this.arrGainLabelsL.Add( temp );

					Label templ2 = new Label( );
					templ2.Text = arrLabels[i];
					templ2.ForeColor = Color.White;
					templ2.BackColor = this.BackColor;
					templ2.FlatStyle = FlatStyle.System;
					templ2.Font = new Font( "Arial", 10, FontStyle.Bold );
					templ2.TextAlign = ContentAlignment.MiddleCenter;
					panelLevels.Controls.Add( templ2 );
					this.arrGainLabelsR.Add( templ2 );
				}
			}
		}

		private void btnOn_Click( object sender, EventArgs e ) {
			// Toggles On by sending 0 when the engine reports 1 and 1 for any other value. The
			// button color changes only when the engine reports back through EngineChanged.
			MixEngine.setParam( "UI", activeRack, MixEngine.Pr.GEQOn, 0, ( MixEngine.getParam( activeRack, MixEngine.Pr.GEQOn ) == 1 ) ? 0 : 1 );
		}

		/// <summary>
		/// For type 0, linking sends activeRack + 1 as the GEQLink value, so index 2 sends 3. For
		/// type 1, it sets GEQLinkLR to 2 on the B side (index above 7) and to 1 on the A side.
		/// Linking asks for confirmation first, while unlinking sends 0 without asking.
		/// </summary>
		private void btnLink_Click( object sender, EventArgs e ) {
			if ( MixEngine.getParam( activeRack, MixEngine.Pr.GEQType, 0 ) == 0 ) {
				if ( MixEngine.getParam( activeRack, MixEngine.Pr.GEQLink, 0 ) == 0 ) {
					if ( askQuestion( "Linking will copy these settings to the other GEQ. Proceed?" ) != DialogResult.Yes ) { return; }
					MixEngine.setParam( "UI", activeRack, MixEngine.Pr.GEQLink, 0, activeRack + 1 );
				} else {
					MixEngine.setParam( "UI", activeRack, MixEngine.Pr.GEQLink, 0, 0 );
				}
			} else if ( MixEngine.getParam( activeRack, MixEngine.Pr.GEQType, 0 ) == 1 ) {
				if ( MixEngine.getParam( activeRack, MixEngine.Pr.GEQLinkLR, 0 ) == 0 ) {
					if ( askQuestion( "Linking will copy these settings to the other GEQ. Proceed?" ) != DialogResult.Yes ) { return; }
					MixEngine.setParam( "UI", activeRack, MixEngine.Pr.GEQLinkLR, 0, ( activeRack > 7 ) ? 2 : 1 );
				} else {
					MixEngine.setParam( "UI", activeRack, MixEngine.Pr.GEQLinkLR, 0, 0 );
				}
			}
		}

		/// <summary>
		/// Switches between a borderless window covering the primary screen and the saved normal
		/// bounds. Resize and LocationChanged skip saving while borderless, so the saved bounds
		/// stay the windowed ones.
		/// </summary>
		private void btnMax_Click( object sender, EventArgs e ) {
			if ( this.FormBorderStyle == FormBorderStyle.Sizable ) {
				this.WindowState = FormWindowState.Normal;
				this.FormBorderStyle = FormBorderStyle.None;
				this.Bounds = Screen.PrimaryScreen.Bounds;
				this.btnMax.BackColor = Properties.Settings.Default.c_button_active;
			} else {
				this.Bounds = new Rectangle( thisWin.WindowPos, thisWin.WindowSize );
				this.FormBorderStyle = FormBorderStyle.Sizable;
				this.btnMax.BackColor = Properties.Settings.Default.c_button_inactive;
			}
		}

		private void btnClose_Click( object sender, EventArgs e ) {
			this.Close( );
		}

		/// <summary>
		/// Steps back to the previous rack that holds a GEQ. From a B index it first tries the A
		/// side of the same rack. Otherwise it scans lower A indexes, entering the B side (i + 8)
		/// of a rack whose type is 2 and the A side of a rack whose type is 1. For example, from
		/// index 3 with rack 2 of type 2, it moves to 10. Index 0 does nothing.
		/// </summary>
		private void btnPrev_Click( object sender, EventArgs e ) {
			int i = activeRack;
			if ( i <= 0 ) { return; }
			if ( i >= 8 ) {
				// we're on page 2
				if ( MixEngine.RackData[i - 8].Type == 1 || MixEngine.RackData[i - 8].Type == 2 ) {
					ActiveRack = ( i - 8 );
					return;
				}
				i -= 8;
			}
			// we're on page 1
			while ( i-- > 0 ) {
				if ( MixEngine.RackData[i].Type == 2 ) {
					ActiveRack = i + 8;
					return;
				} else if ( MixEngine.RackData[i].Type == 1 ) {
					ActiveRack = i;
					return;
				}
			}
		}

		/// <summary>
		/// Steps forward. From an A index whose rack type is 2 it moves to the matching B index.
		/// Otherwise it scans the indexes after i % 8 and takes the first rack of type 1 or 2. From
		/// index 10 it scans from 3 upward. Index 15 and above does nothing.
		/// </summary>
		private void btnNext_Click( object sender, EventArgs e ) {
			int i = activeRack;
			if ( i >= 15 ) { return; }
			if ( i < 8 ) {
				if ( MixEngine.RackData[i].Type == 2 ) {
					ActiveRack = ( i + 8 );
					return;
				}
			}
			// we're on page 1
			i %= 8;
			while ( i++ < 8 ) {
				if ( MixEngine.RackData[i].Type == 1 || MixEngine.RackData[i].Type == 2 ) {
					ActiveRack = i;
					return;
				}
			}
		}

		private void btnFlatSel_Click( object sender, EventArgs e ) {
			// Sets only the selected band to 0. Meter colors change when the engine echoes the
			// GEQBand change back.
			MixEngine.setParam( "UI", activeRack, MixEngine.Pr.GEQBand, selectedBand, 0 );
		}

		private void btnFlatAll_Click( object sender, EventArgs e ) {
			if ( askQuestion( "Flatten All Bands?" ) != DialogResult.Yes ) { return; }
			// After confirmation, it sends GEQFlat. The engine's GEQFlat notification then
			// triggers syncBands to reload every band.
			MixEngine.setParam( "UI", activeRack, MixEngine.Pr.GEQFlat, 0, 1 );
		}

		/// <summary>
		/// Shows the confirmation form modally, owned by this window, and disposes it before
		/// returning the user's choice.
		/// </summary>
		private DialogResult askQuestion( string question ) {
			frmConfirm confirm = new frmConfirm( );
			confirm.Question = question;
			DialogResult reply = confirm.ShowDialog( this );
			confirm.Dispose( );
			return reply;
		}

		/// <summary>
		/// Clears the highlight on the old band, loads the new band's level and color into the gain
		/// fader, and moves the band selector. It then gives the new meter focus and highlights its
		/// caption. Focusing raises GotFocus, which calls back here with the same band and returns
		/// at the first check.
		/// </summary>
		private void setActiveBand( int band ) {
			if ( band == this.selectedBand ) { return; }
			// de-activate the old band
			this.arrLevels[this.selectedBand].IsActive = false;
			arrLabels[this.selectedBand].BackColor = arrLevels[this.selectedBand].BackColor;
			arrLabels[this.selectedBand].ForeColor = Properties.Settings.Default.c_fader_fore;
			// switch bands and load control values
			this.selectedBand = band;
			faderGEQGain.Value = arrLevels[this.selectedBand].Value;
			faderGEQGain.FaderColor = arrLevels[this.selectedBand].FaderColor;
			faderGEQBand.Value = selectedBand;
			// make the new fader active
			arrLevels[this.selectedBand].IsActive = true;
			arrLevels[this.selectedBand].Focus( );
			arrLabels[this.selectedBand].BackColor = Color.Goldenrod;
			arrLabels[this.selectedBand].ForeColor = Color.Black;
		}

		private void meterGEQBand_GotFocus( object sender, EventArgs e ) {
			setActiveBand( ( (AirControls.DordeTec)sender ).Channel );
		}

		private void meterGEQLabel_Click( object sender, EventArgs e ) {
			setActiveBand( Int32.Parse( ( (Label)sender ).Tag.ToString( ) ) );
		}

		// from UI
		private void meterGEQBand_FaderChanged( int channel, int value, string flag ) {
			// band subfader
			if ( value != 0 ) {
				this.arrLevels[channel].FaderColor = "Yellow";
			} else {
				this.arrLevels[channel].FaderColor = "Blue";
			}
			MixEngine.setParam( "UI", activeRack, MixEngine.Pr.GEQBand, channel, value );
		}

		private void frmGraphicEQ_Resize( object sender, EventArgs e ) {
			// Saves the size only for a normal, sizable window, so maximized or full-screen sizes
			// are not stored.
			if ( this.WindowState == FormWindowState.Normal && this.FormBorderStyle == FormBorderStyle.Sizable ) {
				thisWin.WindowSize = this.Size;
			}
			doLayout( );
		}

		/// <summary>
		/// Writes the gain fader's value into the selected band's meter, recolors both faders and
		/// sends the level to the engine for that band.
		/// </summary>
		private void faderGEQGain_FaderChanged( int channel, int value, string flag ) {
			this.arrLevels[this.selectedBand].Value = value;
			if ( this.arrLevels[this.selectedBand].Value == 0 ) {
				this.arrLevels[this.selectedBand].FaderColor = "Blue";
			} else {
				this.arrLevels[this.selectedBand].FaderColor = "Yellow";
			}
			this.faderGEQGain.FaderColor = this.arrLevels[this.selectedBand].FaderColor;

			MixEngine.setParam( "UI", activeRack, MixEngine.Pr.GEQBand, this.selectedBand, value );
		}

		private void faderGEQBand_FaderChanged( int channel, int value, string flag ) {
			// The band selector's value is the band index, from 0 to 30. Repeated events at the
			// same position are ignored.
			if ( this.selectedBand == value ) { return; }
			setActiveBand( value );
		}

		/// <summary>
		/// Lays everything out from the client size. Buttons are 8% of the height and width. For an
		/// 857 by 471 client they come to 69 by 38. The band selector is at least 50 tall, and the
		/// gain fader is 1.1 times that wide, 55 here, placed at x 792. This gives a 772-wide panel
		/// and a fader pitch of round(772/33) = 23.
		/// </summary>
		private void doLayout( ) {
			// ON
			this.btnOn.Height = (int)Math.Round( this.ClientRectangle.Height * 0.08 );
			this.btnOn.Width = (int)Math.Round( this.ClientRectangle.Width * 0.08 );
			this.btnOn.Top = 10;
			this.btnOn.Left = 10;

			// Fits one button font against a two-line sample, and every button then shares it.
			Font buttonFont = FontFit( "Arial", FontStyle.Bold, "Cancel\nThis", this.btnOn.Width - 6, this.btnOn.Height - 6, 20 );
			this.btnOn.Font = buttonFont;

			// FlatSel
			this.btnFlatSel.Font = buttonFont;
			this.btnFlatSel.Size = this.btnOn.Size;
			this.btnFlatSel.Location = new Point( this.btnOn.Right + 20, this.btnOn.Top );

			// FlatAll
			this.btnFlatAll.Font = buttonFont;
			this.btnFlatAll.Size = this.btnOn.Size;
			this.btnFlatAll.Location = new Point( this.btnFlatSel.Right + 10, this.btnOn.Top );

			// Link
			this.btnLink.Font = buttonFont;
			this.btnLink.Size = this.btnOn.Size;
			this.btnLink.Location = new Point( this.btnFlatAll.Right + 10, this.btnOn.Top );

			// fader--band
			this.faderGEQBand.Height = (int)Math.Round( this.ClientRectangle.Height * 0.08 );
			if ( this.faderGEQBand.Height < 50 ) { this.faderGEQBand.Height = 50; }
			this.faderGEQBand.Top = this.ClientRectangle.Height - this.faderGEQBand.Height - 10;
			this.faderGEQBand.Left = 10;
			// fader--gain
			this.faderGEQGain.Width = (int)Math.Round( this.faderGEQBand.Height * 1.1 );
			this.faderGEQGain.Left = this.ClientRectangle.Width - this.faderGEQGain.Width - 10;
			this.faderGEQGain.Top = 10;
			this.faderGEQGain.Height = this.ClientRectangle.Height - 20;

			this.faderGEQBand.Width = this.faderGEQGain.Left - 20;

			// panel
			this.panelLevels.Location = new Point( 10, this.btnOn.Bottom + 10 );
			this.panelLevels.Width = this.faderGEQGain.Left - 20;
			this.panelLevels.Height = this.faderGEQBand.Top - this.panelLevels.Top - 10;

			// Close
			this.btnClose.Font = buttonFont;
			this.btnClose.Size = this.btnOn.Size;
			this.btnClose.Location = new Point( this.faderGEQGain.Left - this.btnClose.Width - 10, this.btnOn.Top );

			// Max
			this.btnMax.Font = buttonFont;
			this.btnMax.Size = this.btnOn.Size;
			this.btnMax.Location = new Point( this.btnClose.Left - this.btnMax.Width - 10, this.btnOn.Top );

			// Next
			this.btnNext.Font = buttonFont;
			this.btnNext.Size = this.btnOn.Size;
			this.btnNext.Location = new Point( this.btnMax.Left - this.btnNext.Width - 10, this.btnOn.Top );

			// Prev
			this.btnPrev.Font = buttonFont;
			this.btnPrev.Size = this.btnOn.Size;
			this.btnPrev.Location = new Point( this.btnNext.Left - this.btnPrev.Width - 10, this.btnOn.Top );

			// Title
			this.lblHeader.Left = this.btnLink.Right + 10;
			this.lblHeader.Width = this.btnPrev.Left - this.btnLink.Right - 20;
			this.lblHeader.Height = (int)Math.Round( this.btnOn.Height * 0.66 );
			this.lblHeader.Top = this.btnOn.Top;
			this.fontLabel = FontFit( "Arial", FontStyle.Bold, this.lblHeader.Text, this.lblHeader.Width - 6, this.lblHeader.Height - 4, 16 );
			this.lblHeader.Font = this.fontLabel;

			// Bands
			this.lblBands.Left = this.lblHeader.Left;
			this.lblBands.Width = this.lblHeader.Width;
			this.lblBands.Height = this.btnOn.Height - this.lblHeader.Height;
			this.lblBands.Top = this.lblHeader.Bottom;
			this.fontLabel = FontFit( "Arial", FontStyle.Bold, this.lblBands.Text, this.lblBands.Width - 6, this.lblBands.Height - 2, 16 );
			this.lblBands.Font = this.fontLabel;

			// Meters
			double faderWidth = Math.Round( ( this.panelLevels.Width ) / ( arrLevels.Count + 2.0 ) - ( 0.0 ) );  // inc spaces
			Size bandSize = new Size( (int)Math.Round( faderWidth ) - 1, (int)( panelLevels.Height - 26 ) );
			this.fontLabel = FontFit( "Arial", FontStyle.Bold, "12.5k", bandSize.Width, 24, 16 );

			// per-fader elements
			int i;
			for ( i = 0; i < arrLevels.Count; i++ ) {
				// label
				arrLabels[i].Width = bandSize.Width;
				arrLabels[i].Height = 20;
				arrLabels[i].Location = new Point( (int)Math.Round( ( i + 1 ) * ( faderWidth + 0.0 ) ), 5 );
				arrLabels[i].Font = this.fontLabel;
				// faders
				arrLevels[i].Size = bandSize;
				arrLevels[i].Location = new Point( (int)Math.Round( ( i + 1 ) * ( faderWidth + 0.0 ) ), 25 );
			}

			// labels on the sides
			this.fontLabel = FontFit( "Arial", FontStyle.Bold, "+15", (int)Math.Round( ( bandSize.Width / 1.0 ) ) - 4, 24, 16 );
			for ( i = 0; i < arrGainLabelsL.Count; i++ ) {
				this.arrGainLabelsL[i].Font = this.fontLabel;
				this.arrGainLabelsL[i].Width = (int)Math.Round( ( bandSize.Width / 1.0 ) ) - 1;
				this.arrGainLabelsL[i].Height = 20;
				// Spreads the 11 scale marks over 75% of the meter height, starting 13% of the
				// height plus 22 px down. The right-hand column sits in slot 32, just past the
				// last band.
				this.arrGainLabelsL[i].Location = new Point( 1, (int)Math.Round( i / 10.0 * ( bandSize.Height * 0.75f ) + 22 + ( bandSize.Height * 0.13f ) ) );
				this.arrGainLabelsR[i].Font = this.fontLabel;
				this.arrGainLabelsR[i].Width = (int)Math.Round( ( bandSize.Width / 1.0 ) ) - 1;
				this.arrGainLabelsR[i].Height = 20;
				this.arrGainLabelsR[i].Location = new Point( ( (int)faderWidth * 32 ), (int)Math.Round( i / 10.0 * ( bandSize.Height * 0.75f ) + 22 + ( bandSize.Height * 0.13f ) ) );
			}


			this.panelLevels.Invalidate( );
		}

		/// <summary>
		/// Saves the window state, with "Fullscreen" for the borderless mode, and the selected band
		/// as Page. It writes them to the settings each time the form loses focus.
		/// </summary>
		private void frmGraphicEQ_Deactivate( object sender, EventArgs e ) {
			thisWin.WindowState = ( this.FormBorderStyle == FormBorderStyle.None ) ? "Fullscreen" : this.WindowState.ToString( );
			thisWin.Page = this.selectedBand;
			Properties.Settings.Default.windowGEQ = WindowStatic.Store( thisWin );
			Properties.Settings.Default.Save( );
		}

		private void frmGraphicEQ_LocationChanged( object sender, EventArgs e ) {
			if ( this.WindowState == FormWindowState.Normal && this.FormBorderStyle == FormBorderStyle.Sizable ) {
				thisWin.WindowPos = this.Location;
			}
		}

		private void frmGraphicEQ_FormClosing( object sender, FormClosingEventArgs e ) {

		}


		private void frmGraphicEQ_FormClosed( object sender, FormClosedEventArgs e ) {
			// Unsubscribes from the engine's events and stops the UI timer, so neither calls this
			// closed form.
			MixEngine.EngineChanged -= MixEngine_EngineChanged;
			MixEngine.Action -= MixEngine_Action;
			heartBeat.Dispose( );
		}

		protected override void Dispose( bool disposing ) {
			if ( disposing && ( components != null ) ) {
				components.Dispose( );
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Creates and configures the two faders and the form's base properties and wires the form
		/// events. The constructor later overrides several of these fader settings.
		/// </summary>
		void InitializeComponent( ) {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( frmGraphicEQ ) );
			this.faderGEQBand = new AirControls.DordeTec( );
			this.faderGEQGain = new AirControls.DordeTec( );
			this.SuspendLayout( );
			// 
			// faderGEQBand
			// 
			this.faderGEQBand.BackColor = Properties.Settings.Default.c_fader_back;
			this.faderGEQBand.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.faderGEQBand.Channel = 0;
			this.faderGEQBand.FaderColor = "Blue";
			this.faderGEQBand.FaderStyle = AirControls.Values.faderTypes.Smallest;
			this.faderGEQBand.FaderTails = false;
			this.faderGEQBand.FineMode = false;
			this.faderGEQBand.ForeColor = Properties.Settings.Default.c_fader_fore;
			this.faderGEQBand.Horizontal = true;
			this.faderGEQBand.IsActive = false;
			this.faderGEQBand.KnobColor = "White";
			this.faderGEQBand.LabelType = "geq";
			this.faderGEQBand.Location = new System.Drawing.Point( 12, 397 );
			this.faderGEQBand.Maximum = 30;
			this.faderGEQBand.MeterLevel = 0;
			this.faderGEQBand.MeterType = "side";
			this.faderGEQBand.Minimum = 0;
			this.faderGEQBand.Name = "faderGEQBand";
			this.faderGEQBand.ShowKnob = false;
			this.faderGEQBand.ShowMeter = false;
			this.faderGEQBand.Size = new System.Drawing.Size( 651, 62 );
			this.faderGEQBand.Steps = 1;
			this.faderGEQBand.TabIndex = 22;
			this.faderGEQBand.TailColor = System.Drawing.Color.Coral;
			this.faderGEQBand.TickType = "geq";
			this.faderGEQBand.Value = 30;
			this.faderGEQBand.ValueDB = new decimal( new int[] {
            8100,
            0,
            0,
            -2147352576} );
			this.faderGEQBand.ValueInt = 30;
			this.faderGEQBand.ValueType = "geq";
			this.faderGEQBand.FaderChanged += new AirControls.DordeTec.DordeTecEventHandler( this.faderGEQBand_FaderChanged );
			// 
			// faderGEQGain
			// 
			this.faderGEQGain.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 50 ) ) ) ), ( (int)( ( (byte)( 50 ) ) ) ), ( (int)( ( (byte)( 50 ) ) ) ) );
			this.faderGEQGain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.faderGEQGain.Channel = 0;
			this.faderGEQGain.FaderColor = "White";
			this.faderGEQGain.FaderStyle = AirControls.Values.faderTypes.Standard;
			this.faderGEQGain.FaderTails = false;
			this.faderGEQGain.FineMode = false;
			this.faderGEQGain.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.faderGEQGain.Horizontal = false;
			this.faderGEQGain.IsActive = false;
			this.faderGEQGain.KnobColor = "White";
			this.faderGEQGain.LabelType = "div10";
			this.faderGEQGain.Location = new System.Drawing.Point( 671, 13 );
			this.faderGEQGain.Margin = new System.Windows.Forms.Padding( 5, 4, 5, 4 );
			this.faderGEQGain.Maximum = 150;
			this.faderGEQGain.MeterLevel = 0;
			this.faderGEQGain.MeterType = "side";
			this.faderGEQGain.Minimum = -150;
			this.faderGEQGain.Name = "faderGEQGain";
			this.faderGEQGain.ShowKnob = false;
			this.faderGEQGain.ShowMeter = false;
			this.faderGEQGain.Size = new System.Drawing.Size( 66, 445 );
			this.faderGEQGain.Steps = 5;
			this.faderGEQGain.TabIndex = 21;
			this.faderGEQGain.TailColor = System.Drawing.Color.Coral;
			this.faderGEQGain.TickType = "none";
			this.faderGEQGain.Value = 150;
			this.faderGEQGain.ValueDB = new decimal( new int[] {
            5460,
            0,
            0,
            -2147352576} );
			this.faderGEQGain.ValueInt = 150;
			this.faderGEQGain.ValueType = "div10";
			this.faderGEQGain.FaderChanged += new AirControls.DordeTec.DordeTecEventHandler( this.faderGEQGain_FaderChanged );
			// 
			// frmGraphicEQ
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = Properties.Settings.Default.c_background;
			this.ClientSize = new System.Drawing.Size( 857, 471 );
			this.Controls.Add( this.faderGEQBand );
			this.Controls.Add( this.faderGEQGain );
			this.Icon = ( (System.Drawing.Icon)( resources.GetObject( "$this.Icon" ) ) );
			this.Name = "frmGraphicEQ";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "GraphicEQ";
			this.TopMost = true;
			this.Deactivate += new System.EventHandler( this.frmGraphicEQ_Deactivate );
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler( this.frmGraphicEQ_FormClosed );
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.frmGraphicEQ_FormClosing );
			this.Resize += new System.EventHandler( this.frmGraphicEQ_Resize );
			this.LocationChanged += new System.EventHandler( this.frmGraphicEQ_LocationChanged );
			this.ResumeLayout( false );

		}
		#endregion
	}
}
