/*
 * Colors the channel window's controls from the user's color settings and handles its close,
 * fine-mode and send buttons and its send faders. setColors reads the settings, derives one shade
 * from the background for the inner panels, and then paints labels, faders and buttons. Buttons
 * copy their parent's back color into ParentColor, so panels must be colored before the buttons on
 * them. The send handlers read and write parameters of MixEngine.chData[activeChannel], marking
 * each write with the source "UI". btnFine_Click flips the form's fineMode flag and pushes it to
 * each adjustable control it names, and send indexes below 16 address mixes while 16 and above
 * address matrices.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Sanford.Multimedia.Midi;
using AirControls;

namespace DordeTec
{
    public partial class frmChannel : Form
    {
        /// <summary>
        /// Applies the current color settings to the controls named below. Each button's
        /// ParentColor is a snapshot of Parent.BackColor taken during this call, so after the
        /// colors in settings change, this method has to run again for the buttons to match their
        /// panels.
        /// </summary>
        public void setColors()
        {
            // The settings are read once into locals, so every control in this pass gets the same
            // values.
            Color fader_back = Properties.Settings.Default.c_fader_back;
            Color fader_fore = Properties.Settings.Default.c_fader_fore;
            Color active = Properties.Settings.Default.c_button_active;
            Color inactive = Properties.Settings.Default.c_button_inactive;
            Color active_fore = Properties.Settings.Default.c_button_active_fore;
            Color inactive_fore = Properties.Settings.Default.c_button_inactive_fore;

            // The background is assigned to the form first because the panel shade below is
            // derived from this.BackColor.
            Color faders = Properties.Settings.Default.c_background;
            this.BackColor = faders;
            // GetBrightness returns the HSL lightness from 0 to 1. A background above 0.2 is
            // passed to ModifyBrightness with factor 0.8, and a darker one with 1.5. For example,
            // a mid-grey at 0.5 uses 0.8, while a near-black at 0.1 uses 1.5.
            if (faders.GetBrightness() > 0.2)
                faders = RGBHSL.ModifyBrightness(this.BackColor, 0.8);
            else
                faders = RGBHSL.ModifyBrightness(this.BackColor, 1.5);

            // The form and the tab pages take the plain background; only the panels inside them
            // get the derived shade.
            this.BackColor = Properties.Settings.Default.c_background;
            tabDyn.BackColor = Properties.Settings.Default.c_background;
            tabEQ.BackColor = Properties.Settings.Default.c_background;
            tabSends.BackColor = Properties.Settings.Default.c_background;

            // These panels must be colored before the buttons further down, whose ParentColor
            // copies their parent's BackColor.
            panelDCA.BackColor = faders;
            panelDyn1.BackColor = faders;
            panelMutes.BackColor = faders;
            panelDyn0.BackColor = faders;
            panelPAN.BackColor = faders;

            // The header uses its own LED color pair rather than the fader or button colors.
            lblHeader.BackColor = Properties.Settings.Default.c_led_back;
            lblHeader.ForeColor = Properties.Settings.Default.c_led_fore;
            lblEq4.BackColor = fader_back;
            lblEq4.ForeColor = fader_fore;
            lblEq3.BackColor = fader_back;
            lblEq3.ForeColor = fader_fore;
            lblEq2.BackColor = fader_back;
            lblEq2.ForeColor = fader_fore;
            lblEq1.BackColor = fader_back;
            lblEq1.ForeColor = fader_fore;

            // These labels copy the panel colors just set, so they match the panels they sit on.
            lblDCA.BackColor = panelDCA.BackColor;
            lblDCA.ForeColor = Properties.Settings.Default.c_foreground;
            lblMuteGroups.BackColor = panelMutes.BackColor;
            lblMuteGroups.ForeColor = Properties.Settings.Default.c_foreground;

            // Channel labels swap the fader pair, with the fader fore color as background and the
            // fader back color as text.
            lblChan00.BackColor = fader_fore;
            lblChan00.ForeColor = fader_back;
            lblChan01.BackColor = fader_fore;
            lblChan01.ForeColor = fader_back;
            lblChan02.BackColor = fader_fore;
            lblChan02.ForeColor = fader_back;
            lblChan03.BackColor = fader_fore;
            lblChan03.ForeColor = fader_back;
            lblChan04.BackColor = fader_fore;
            lblChan04.ForeColor = fader_back;
            lblChan05.BackColor = fader_fore;
            lblChan05.ForeColor = fader_back;
            lblChan06.BackColor = fader_fore;
            lblChan06.ForeColor = fader_back;
            lblChan07.BackColor = fader_fore;
            lblChan07.ForeColor = fader_back;


            // knobHA, dyn15 and dyn05 take the panel shade rather than the fader colors.
            knobHA.BackColor = faders;
            dyn15.BackColor = faders;
            dyn05.BackColor = faders;

            // The channel, EQ and send faders all share the fader back and fore pair.
            dordeTec1.BackColor = fader_back;
            dordeTec1.ForeColor = fader_fore;
            chanFader.BackColor = fader_back;
            chanFader.ForeColor = fader_fore;
            // chanMute's ParentColor is set to the plain background directly instead of being read
            // from its Parent.
            chanMute.ParentColor = Properties.Settings.Default.c_background;
            faderGain.BackColor = fader_back;
            faderGain.ForeColor = fader_fore;
            faderFreq.BackColor = fader_back;
            faderFreq.ForeColor = fader_fore;
            faderQ.BackColor = fader_back;
            faderQ.ForeColor = fader_fore;

            fader0.BackColor = fader_back;
            fader0.ForeColor = fader_fore;
            fader1.BackColor = fader_back;
            fader1.ForeColor = fader_fore;
            fader2.BackColor = fader_back;
            fader2.ForeColor = fader_fore;
            fader3.BackColor = fader_back;
            fader3.ForeColor = fader_fore;
            fader4.BackColor = fader_back;
            fader4.ForeColor = fader_fore;
            fader5.BackColor = fader_back;
            fader5.ForeColor = fader_fore;
            fader6.BackColor = fader_back;
            fader6.ForeColor = fader_fore;
            fader7.BackColor = fader_back;
            fader7.ForeColor = fader_fore;

            // Each button is painted in the inactive pair here; in this file, only btnFine_Click
            // switches a button to the active pair.
            btnFine.BackColor = inactive;
            btnFine.ForeColor = inactive_fore;
            // ParentColor is read after the parent's BackColor was set above, so moving a panel's
            // coloring below its buttons would leave them with the old color.
            btnFine.ParentColor = btnFine.Parent.BackColor;

            btnFlat.BackColor = inactive;
            btnFlat.ForeColor = inactive_fore;
            btnFlat.ParentColor = btnFlat.Parent.BackColor;

            btnCopy.BackColor = inactive;
            btnCopy.ForeColor = inactive_fore;
            btnCopy.ParentColor = btnCopy.Parent.BackColor;

            if (MixEngine.PEQCopy.isSet)
            {
                btnPaste.BackColor = inactive;
                btnPaste.ForeColor = inactive_fore;
            }
            else
            {
                btnPaste.BackColor = inactive;
                btnPaste.ForeColor = inactive_fore;
            }

            btnOptions.BackColor = inactive;
            btnOptions.ForeColor = inactive_fore;
            btnOptions.ParentColor = btnOptions.Parent.BackColor;

            btnJump.BackColor = inactive;
            btnJump.ForeColor = inactive_fore;
            btnJump.ParentColor = btnJump.Parent.BackColor;

            btnClose.BackColor = inactive;
            btnClose.ForeColor = inactive_fore;
            btnClose.ParentColor = btnClose.Parent.BackColor;

            btnNext.BackColor = inactive;
            btnNext.ForeColor = inactive_fore;
            btnNext.ParentColor = btnNext.Parent.BackColor;

            btnPrev.BackColor = inactive;
            btnPrev.ForeColor = inactive_fore;
            btnPrev.ParentColor = btnPrev.Parent.BackColor;

            chanPhantom.BackColor = inactive;
            chanPhantom.ForeColor = inactive_fore;
            chanPhantom.ParentColor = chanPhantom.Parent.BackColor;

            chanPhase.BackColor = inactive;
            chanPhase.ForeColor = inactive_fore;
            chanPhase.ParentColor = chanPhase.Parent.BackColor;

            btnDirectOut.BackColor = inactive;
            btnDirectOut.ForeColor = inactive_fore;
            btnDirectOut.ParentColor = btnDirectOut.Parent.BackColor;

            btnInsertOn.BackColor = inactive;
            btnInsertOn.ForeColor = inactive_fore;
            btnInsertOn.ParentColor = btnInsertOn.Parent.BackColor;

            btnSafe.BackColor = inactive;
            btnSafe.ForeColor = inactive_fore;
            btnSafe.ParentColor = btnSafe.Parent.BackColor;

            btnDyn0On.BackColor = inactive;
            btnDyn0On.ForeColor = inactive_fore;
            btnDyn0On.ParentColor = btnDyn0On.Parent.BackColor;

            btnDyn1On.BackColor = inactive;
            btnDyn1On.ForeColor = inactive_fore;
            btnDyn1On.ParentColor = btnDyn1On.Parent.BackColor;

            btnDyn0Type.BackColor = inactive;
            btnDyn0Type.ForeColor = inactive_fore;
            btnDyn0Type.ParentColor = btnDyn0Type.Parent.BackColor;

            btnDyn1Type.BackColor = inactive;
            btnDyn1Type.ForeColor = inactive_fore;
            btnDyn1Type.ParentColor = btnDyn1Type.Parent.BackColor;

            // Mute assign buttons 0 to 7 follow the same inactive pattern.
            btnMuteAssign0.BackColor = inactive;
            btnMuteAssign0.ForeColor = inactive_fore;
            btnMuteAssign0.ParentColor = btnMuteAssign0.Parent.BackColor;

            btnMuteAssign1.BackColor = inactive;
            btnMuteAssign1.ForeColor = inactive_fore;
            btnMuteAssign1.ParentColor = btnMuteAssign1.Parent.BackColor;

            btnMuteAssign2.BackColor = inactive;
            btnMuteAssign2.ForeColor = inactive_fore;
            btnMuteAssign2.ParentColor = btnMuteAssign2.Parent.BackColor;

            btnMuteAssign3.BackColor = inactive;
            btnMuteAssign3.ForeColor = inactive_fore;
            btnMuteAssign3.ParentColor = btnMuteAssign3.Parent.BackColor;

            btnMuteAssign4.BackColor = inactive;
            btnMuteAssign4.ForeColor = inactive_fore;
            btnMuteAssign4.ParentColor = btnMuteAssign4.Parent.BackColor;

            btnMuteAssign5.BackColor = inactive;
            btnMuteAssign5.ForeColor = inactive_fore;
            btnMuteAssign5.ParentColor = btnMuteAssign5.Parent.BackColor;

            btnMuteAssign6.BackColor = inactive;
            btnMuteAssign6.ForeColor = inactive_fore;
            btnMuteAssign6.ParentColor = btnMuteAssign6.Parent.BackColor;

            btnMuteAssign7.BackColor = inactive;
            btnMuteAssign7.ForeColor = inactive_fore;
            btnMuteAssign7.ParentColor = btnMuteAssign7.Parent.BackColor;

            btnToMonoOn.BackColor = inactive;
            btnToMonoOn.ForeColor = inactive_fore;
            btnToMonoOn.ParentColor = btnToMonoOn.Parent.BackColor;

            btnToStereoOn.BackColor = inactive;
            btnToStereoOn.ForeColor = inactive_fore;
            btnToStereoOn.ParentColor = btnToStereoOn.Parent.BackColor;

            chanPanMode.BackColor = inactive;
            chanPanMode.ForeColor = inactive_fore;
            chanPanMode.ParentColor = chanPanMode.Parent.BackColor;

            btnHPFOn.BackColor = inactive;
            btnHPFOn.ForeColor = inactive_fore;
            btnHPFOn.ParentColor = btnHPFOn.Parent.BackColor;

            btnHiEQType.BackColor = inactive;
            btnHiEQType.ForeColor = inactive_fore;
            btnHiEQType.ParentColor = btnHiEQType.Parent.BackColor;

            btnLowEQType.BackColor = inactive;
            btnLowEQType.ForeColor = inactive_fore;
            btnLowEQType.ParentColor = btnLowEQType.Parent.BackColor;

            // Send-on and send-pre buttons 00 to 07 get the same inactive colors and parent
            // snapshot.
            btnSendOn00.BackColor = inactive;
            btnSendOn00.ForeColor = inactive_fore;
            btnSendOn00.ParentColor = btnSendOn00.Parent.BackColor;

            btnSendOn01.BackColor = inactive;
            btnSendOn01.ForeColor = inactive_fore;
            btnSendOn01.ParentColor = btnSendOn01.Parent.BackColor;

            btnSendOn02.BackColor = inactive;
            btnSendOn02.ForeColor = inactive_fore;
            btnSendOn02.ParentColor = btnSendOn02.Parent.BackColor;

            btnSendOn03.BackColor = inactive;
            btnSendOn03.ForeColor = inactive_fore;
            btnSendOn03.ParentColor = btnSendOn03.Parent.BackColor;

            btnSendOn04.BackColor = inactive;
            btnSendOn04.ForeColor = inactive_fore;
            btnSendOn04.ParentColor = btnSendOn04.Parent.BackColor;

            btnSendOn05.BackColor = inactive;
            btnSendOn05.ForeColor = inactive_fore;
            btnSendOn05.ParentColor = btnSendOn05.Parent.BackColor;

            btnSendOn06.BackColor = inactive;
            btnSendOn06.ForeColor = inactive_fore;
            btnSendOn06.ParentColor = btnSendOn06.Parent.BackColor;

            btnSendOn07.BackColor = inactive;
            btnSendOn07.ForeColor = inactive_fore;
            btnSendOn07.ParentColor = btnSendOn07.Parent.BackColor;

            btnSendPre00.BackColor = inactive;
            btnSendPre00.ForeColor = inactive_fore;
            btnSendPre00.ParentColor = btnSendPre00.Parent.BackColor;

            btnSendPre01.BackColor = inactive;
            btnSendPre01.ForeColor = inactive_fore;
            btnSendPre01.ParentColor = btnSendPre01.Parent.BackColor;

            btnSendPre02.BackColor = inactive;
            btnSendPre02.ForeColor = inactive_fore;
            btnSendPre02.ParentColor = btnSendPre02.Parent.BackColor;

            btnSendPre03.BackColor = inactive;
            btnSendPre03.ForeColor = inactive_fore;
            btnSendPre03.ParentColor = btnSendPre03.Parent.BackColor;

            btnSendPre04.BackColor = inactive;
            btnSendPre04.ForeColor = inactive_fore;
            btnSendPre04.ParentColor = btnSendPre04.Parent.BackColor;

            btnSendPre05.BackColor = inactive;
            btnSendPre05.ForeColor = inactive_fore;
            btnSendPre05.ParentColor = btnSendPre05.Parent.BackColor;

            btnSendPre06.BackColor = inactive;
            btnSendPre06.ForeColor = inactive_fore;
            btnSendPre06.ParentColor = btnSendPre06.Parent.BackColor;

            btnSendPre07.BackColor = inactive;
            btnSendPre07.ForeColor = inactive_fore;
            btnSendPre07.ParentColor = btnSendPre07.Parent.BackColor;
        }
        /// <summary>
        /// Hides rather than closes, so the form object and its control state stay available to be
        /// shown again.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Hide();
        }

        /// <summary>
        /// Toggles fine adjustment on the named controls, using the fineMode field as the record of
        /// the current state. The button's colors change to the active or inactive pair to mirror
        /// the new state.
        /// </summary>
        private void btnFine_Click(object sender, EventArgs e)
        {
            if (!fineMode)
            {
                // The controls in arrFaders are switched in a loop, and the individually named
                // faders and knobs are switched one by one after it.
                for (int f = 0; f < arrFaders.Length; f++)
                    arrFaders[f].FineMode = true;

                // These controls expose the flag as lowercase fineMode, while the knobs and
                // arrFaders use FineMode, so both spellings appear.
                faderFreq.fineMode = true;
                faderQ.fineMode = true;
                faderGain.fineMode = true;
                chanFader.fineMode = true;
                dordeTec1.fineMode = true;

                dyn00.FineMode = true;
                dyn01.FineMode = true;
                dyn02.FineMode = true;
                dyn03.FineMode = true;
                dyn04.FineMode = true;
                dyn05.FineMode = true;
                dyn10.FineMode = true;
                dyn11.FineMode = true;
                dyn12.FineMode = true;
                dyn13.FineMode = true;
                dyn14.FineMode = true;
                dyn15.FineMode = true;
                knobHA.FineMode = true;
                chanPan.FineMode = true;

                eq1G.FineMode = true;
                eq2G.FineMode = true;
                eq3G.FineMode = true;
                eq4G.FineMode = true;
                eqAtt.FineMode = true;
                eqHPFFreq.FineMode = true;

                // fineMode is updated after the controls, so the next click takes the opposite
                // branch.
                fineMode = true;
                btnFine.BackColor = Properties.Settings.Default.c_button_active;
                btnFine.ForeColor = Properties.Settings.Default.c_button_active_fore;
            }
            else
            {
                // Clears the same set of controls as the branch above. A control added to only one
                // branch would stay in its last mode after toggling back.
                for (int f = 0; f < arrFaders.Length; f++)
                    arrFaders[f].FineMode = false;

                faderFreq.fineMode = false;
                faderGain.fineMode = false;
                faderQ.fineMode = false;
                chanFader.fineMode = false;
                dordeTec1.fineMode = false;

                dyn00.FineMode = false;
                dyn01.FineMode = false;
                dyn02.FineMode = false;
                dyn03.FineMode = false;
                dyn04.FineMode = false;
                dyn05.FineMode = false;
                dyn10.FineMode = false;
                dyn11.FineMode = false;
                dyn12.FineMode = false;
                dyn13.FineMode = false;
                dyn14.FineMode = false;
                dyn15.FineMode = false;
                knobHA.FineMode = false;
                chanPan.FineMode = false;

                eq1G.FineMode = false;
                eq2G.FineMode = false;
                eq3G.FineMode = false;
                eq4G.FineMode = false;
                eqAtt.FineMode = false;
                eqHPFFreq.FineMode = false;

                fineMode = false;
                btnFine.BackColor = Properties.Settings.Default.c_button_inactive;
                btnFine.ForeColor = Properties.Settings.Default.c_button_inactive_fore;
            }
        }

        /// <summary>
        /// Toggles one send's on switch for the channel currently being edited.
        /// </summary>
        private void btnSendOn_Click(object sender, EventArgs e)
        {
            // Tag must hold a boxed int, because unboxing null or another type throws. Values 0 to
            // 15 pick a mix send, and 16 and above pick a matrix send.
            int rw = (int)((AirButton)sender).Tag;

            if (rw < 16)
            {
                // Reads the current bool and writes its negation, tagged as coming from the UI.
                MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.SendToMixOn, rw, !MixEngine.chData[activeChannel].getParamBool(Channel.Pr.SendToMixOn, rw));
            }
            else 
            { 
                // Matrix sends are numbered from 0, so Tag 18 toggles matrix send 2.
                MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.SendToMatrixOn, rw-16, !MixEngine.chData[activeChannel].getParamBool(Channel.Pr.SendToMatrixOn, rw-16));
            }
        }
        /// <summary>
        /// Toggles a send between pre and post using the same Tag numbering as btnSendOn_Click.
        /// </summary>
        private void btnSendPre_Click(object sender, EventArgs e)
        {
            int rw = (int)((AirButton)sender).Tag;

            if (rw < 16)
            {
                // The stored value is compared to 1, so 1 becomes 0 and anything else, including
                // 0, becomes 1.
                MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.SendToMixPre, rw, (MixEngine.chData[activeChannel].getParam(Channel.Pr.SendToMixPre, rw)==1?0:1));
            }
            else
            {
                MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.SendToMatrixPre, rw - 16, (MixEngine.chData[activeChannel].getParam(Channel.Pr.SendToMatrixPre, rw - 16) == 1 ? 0 : 1));
            }
        }
        /// <summary>
        /// Routes a send fader move to the active channel's send level or send pan. channel uses
        /// the same numbering as the button Tags: below 16 is a mix, and from 16 is a matrix.
        /// </summary>
        private void fader_FaderChanged(int channel, int value, string flag)
        {
            if (channel < 16)
            {
                // The target mix is looked up at channel + MixEngine.chOffsetMix. When that mix
                // has Pair above 0, its BusType is not 2 and the index is even, the value sets the
                // send pan instead of the level. For example, channel 4 on a paired mix writes
                // SendToMixPan index 4, while channel 5 writes SendToMix index 5.
                if (MixEngine.chData[channel + MixEngine.chOffsetMix].getParam(Channel.Pr.Pair) > 0 && MixEngine.chData[channel + MixEngine.chOffsetMix].getParam(Channel.Pr.BusType) != 2 && channel % 2 == 0)
                {
                    MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.SendToMixPan, channel, value);
                }
                else
                {
                    // Unpaired mixes, mixes with BusType 2 and odd indexes set the send level.
                    MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.SendToMix, channel, value);
                }
            }
            else
            {
                // Matrices use the same even-index pan rule on the entry at channel - 16 +
                // chOffsetMatrix, but without the BusType test. Channel 18 on a paired matrix
                // writes SendToMatrixPan index 2.
                if (MixEngine.chData[channel - 16 + MixEngine.chOffsetMatrix].getParam(Channel.Pr.Pair) > 0 && (channel-16) % 2 == 0)
                {
                    MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.SendToMatrixPan, channel - 16, value);
                }
                else
                {
                    // Otherwise the value becomes the matrix send level at index channel - 16.
                    MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.SendToMatrix, channel - 16, value);
                }
            }
        }
    }
}
