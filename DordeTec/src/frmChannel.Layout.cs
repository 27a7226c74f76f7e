/*
 * Sizes and positions every control on the channel window from its current client size. The
 * dynamics, EQ and sends tab pages are each laid out in turn, using proportions of the page size
 * and fixed pixel gaps. Many placements read the bounds of controls set earlier in the same pass,
 * so the order of the steps matters. The header font is fitted near the end, and `picEQ_Plot` runs
 * last, once `picEQ` has its final size. The layout runs only once `arrSendPrePost` has been
 * created.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace DordeTec
{
    /// <summary>
    /// Class frmChannel
    /// </summary>
    public partial class frmChannel : Form
    {

        #region "Form Setup Methods"

        /// <summary>
        /// Set window locations
        /// </summary>
        public void doLayout()
        {
            // Debug logging here is gated on the surface's `isDebug` flag.
            if (parentSurface.isDebug)
            {
                MixEngine.logDebug("ChanView: Starting doLayout()");
            }
            // The sends section indexes `arrSendPrePost` and its sibling arrays. While it is still
            // null, the method returns before changing any size, leaving the previous layout in
            // place.
            if (arrSendPrePost == null)
            {
                if (parentSurface.isDebug)
                {
                    MixEngine.logDebug("ChanView: Cancelling doLayout() - still initializing objects");
                }
                return;
            }
            // Records the client size this layout pass was computed from.
            lastSize = ClientSize;
            tabSection.Size = ClientSize; // Could have padding at top
            // Each tab header is one eleventh of the width and one tenth of the height. For
            // example, a 1100x700 client gives 100x70 headers.
            tabSection.ItemSize = new Size((int)Math.Round(tabSection.Width / 11d), (int)Math.Round(tabSection.Height * 0.1d));
            MixEngine.logDebug("ChanView: doLayout: Size is " + ClientSize.ToString());
            // The three pages take the tab control's client area, which is read after the header
            // size changes.
            tabDyn.Size = tabSection.ClientSize;
            tabEQ.Size = tabSection.ClientSize;
            tabSends.Size = tabSection.ClientSize;

            MixEngine.logDebug("ChanView: doLayout: TabDyn Size is " + tabDyn.Size.ToString());
            MixEngine.logDebug("ChanView: doLayout: TabEQ Size is " + tabEQ.Size.ToString());
            MixEngine.logDebug("ChanView: doLayout: TabSends Size is " + tabSends.Size.ToString());
            // Top buttons (all same size)
            panelTopMenu.Location = new Point(tabSection.ItemSize.Width * 3 + 10, 0);
            panelTopMenu.Width = tabSection.Width - panelTopMenu.Left;
            panelTopMenu.Height = tabSection.ItemSize.Height;
            // The close button is about 10.5% of the strip width: round(0.10526 × 790) = 83,
            // placed 10 px from the strip's right edge at 697. The other top buttons copy this
            // size.
            btnClose.Width = (int)Math.Round(0.10526315789473684d * panelTopMenu.Width);
            btnClose.Height = panelTopMenu.Height - 5;
            btnClose.Left = panelTopMenu.Width - btnClose.Width - 10;
            btnClose.Top = 5;
            // `FontFit` is given the sample text "Option" and the close button's inner size. The
            // resulting `fLarge` font is reused on nearly every button below, so all buttons share
            // one font size.
            Font fLarge = FontFit("Arial", FontStyle.Bold, "Option", btnClose.Width - 4, btnClose.Height - 4, 20f);
            Font fSmall = new Font("Arial", fLarge.Size * 0.75f);
            // `fSmall2` is fitted to the sample "-999.99" at a fixed 20 px height and is used for
            // the faders.
            Font fSmall2 = FontFit("Arial", FontStyle.Bold, "-999.99", btnClose.Width - 8, 20, 24f);
            btnClose.Font = fLarge;
            btnFine.Size = btnClose.Size;
            // The top buttons are chained right to left, each placed at the previous button's
            // `Left` minus its own width and a gap. The gap before `btnJump` is 12 px instead of 5
            // px.
            btnFine.Left = btnClose.Left - btnFine.Width - 5;
            btnFine.Top = 5;
            btnFine.Font = fLarge;
            btnOptions.Size = btnClose.Size;
            btnOptions.Left = btnFine.Left - btnOptions.Width - 5;
            btnOptions.Top = 5;
            btnOptions.Font = fLarge;
            btnJump.Size = btnClose.Size;
            btnJump.Left = btnOptions.Left - btnJump.Width - 12;
            btnJump.Top = 5;
            btnJump.Font = fLarge;
            btnNext.Size = btnClose.Size;
            btnNext.Left = btnJump.Left - btnNext.Width - 5;
            btnNext.Top = 5;
            btnNext.Font = fLarge;
            btnPrev.Size = btnClose.Size;
            btnPrev.Left = btnNext.Left - btnPrev.Width - 5;
            btnPrev.Top = 5;
            btnPrev.Font = fLarge;
            lblHeader.Location = new Point(0, 5);
            // The header label fills the strip from its left edge up to 10 px before `btnPrev`.
            lblHeader.Width = btnPrev.Left - 10;
            lblHeader.Height = panelTopMenu.Height - 5;

            // HA Panel
            panelHA.Location = new Point(10, 5);
            // The HA panel takes 12.5% of the page width and 56% of the height. That equals the
            // two 28% dynamics panels stacked beside it.
            panelHA.Size = new Size((int)Math.Round(0.125d * tabDyn.Width), (int)Math.Round(0.56d * tabDyn.Height) - 5);
            knobHA.Location = new Point(10, 25);
            knobHA.Width = panelHA.Width - 20;
            // After 60 px is reserved for offsets and gaps, the knob gets half the remaining
            // height and the two toggles a quarter each. For example, 348 − 60 = 288 gives 144, 72
            // and 72.
            knobHA.Height = (int)Math.Round(0.5d * (panelHA.Height - 60));
            chanPhantom.Location = new Point(10, knobHA.Bottom + 5);
            chanPhantom.Width = panelHA.Width - 20;
            chanPhantom.Height = (int)Math.Round(0.25d * (panelHA.Height - 60));
            chanPhantom.Font = fLarge;
            chanPhase.Location = new Point(10, chanPhantom.Bottom + 5);
            chanPhase.Width = panelHA.Width - 20;
            chanPhase.Height = (int)Math.Round(0.25d * (panelHA.Height - 60));
            chanPhase.Font = fLarge;

            // Dyn 0
            panelDyn0.Location = new Point(panelHA.Right + 10, 5);
            // The Dyn 0 panel is 68.75% of the page width. The HA panel, this panel and the two
            // 2.5% meters leave the remainder for the channel fader column.
            panelDyn0.Size = new Size((int)Math.Round(0.6875d * tabDyn.Width), (int)Math.Round(0.28d * tabDyn.Height) - 5);
            btnDyn0Type.Location = new Point(20, 5);
            btnDyn0Type.Height = (int)Math.Round(0.5d * (panelDyn0.Height - 15));
            btnDyn0Type.Width = (int)Math.Round(0.125d * panelDyn0.Width);
            btnDyn0Type.Font = fLarge;
            btnDyn0On.Location = new Point(20, btnDyn0Type.Bottom + 5);
            btnDyn0On.Height = (int)Math.Round(0.5d * (panelDyn0.Height - 15));
            btnDyn0On.Width = (int)Math.Round(0.125d * panelDyn0.Width);
            btnDyn0On.Font = fLarge;
            int j = btnDyn0Type.Right + 10;
            // The space right of the type button, minus 55 px, is split into six equal knob
            // widths. For example, a panel width of 756 with the button's right edge at 114 gives
            // round(587 / 6) = 98.
            int k = (int)Math.Round((panelDyn0.Width - btnDyn0Type.Right - 55) / 6d);
            // Every `AirKnob` in the panel is placed left to right in the panel's
            // control-collection order, 5 px apart, in the lower two thirds of the panel.
            foreach (Control c in panelDyn0.Controls)
            {
                if (c is AirControls.AirKnob)
                {
                    c.Location = new Point(j, (int)Math.Round(0.3333333333333333d * panelDyn0.Height) - 5);
                    c.Width = k;
                    c.Height = (int)Math.Round(0.6666666666666666d * panelDyn0.Height);
                    j = j + c.Width + 5;
                }
            }
            // The meters sit above the knobs and are sized from the knob positions just computed.
            // The input meter spans `dyn00` to `dyn02`, and its bottom ends 5 px above the knob
            // tops.
            meterDyn0In.Location = new Point(dyn00.Left, 20);
            meterDyn0In.Width = dyn02.Right - dyn00.Left;
            meterDyn0In.Height = dyn00.Top - 25;
            meterDyn0Gain.Location = new Point(dyn03.Left, 20);
            meterDyn0Gain.Size = meterDyn0In.Size;

            // Dyn 1
            panelDyn1.Location = new Point(panelHA.Right + 10, panelDyn0.Bottom + 5);
            // Dyn 1 copies Dyn 0's size, so computing the knob width from `panelDyn0` gives the
            // same value as `panelDyn1` would.
            panelDyn1.Size = panelDyn0.Size;
            btnDyn1Type.Location = new Point(20, 5);
            btnDyn1Type.Height = (int)Math.Round(0.5d * (panelDyn1.Height - 15));
            btnDyn1Type.Width = (int)Math.Round(0.125d * panelDyn1.Width);
            btnDyn1Type.Font = fLarge;
            btnDyn1On.Location = new Point(20, btnDyn1Type.Bottom + 5);
            btnDyn1On.Height = (int)Math.Round(0.5d * (panelDyn1.Height - 15));
            btnDyn1On.Width = (int)Math.Round(0.125d * panelDyn1.Width);
            btnDyn1On.Font = fLarge;
            j = btnDyn1Type.Right + 10;
            k = (int)Math.Round((panelDyn0.Width - btnDyn0Type.Right - 55) / 6d);
            foreach (Control c in panelDyn1.Controls)
            {
                if (c is AirControls.AirKnob)
                {
                    c.Location = new Point(j, (int)Math.Round(0.3333333333333333d * panelDyn1.Height) - 5);
                    c.Width = k;
                    c.Height = (int)Math.Round(0.6666666666666666d * panelDyn1.Height);
                    j = j + c.Width + 5;
                }
            }
            meterDyn1In.Location = new Point(dyn10.Left, 20);
            meterDyn1In.Width = dyn12.Right - dyn10.Left;
            meterDyn1In.Height = dyn10.Top - 25;
            meterDyn1Gain.Location = new Point(dyn13.Left, 20);
            meterDyn1Gain.Size = meterDyn1In.Size;

            // Main meter displays
            airMeterPre.Location = new Point(panelDyn0.Right + 10, 5);
            airMeterPre.Width = (int)Math.Round(0.025d * tabDyn.Width);
            airMeterPre.Height = tabDyn.Height - 10;
            airMeterPost.Location = new Point(airMeterPre.Right + 5, 5);
            airMeterPost.Size = airMeterPre.Size;

            // Mute fader stacked based on options
            if (Properties.Settings.Default.ChannelStrip.IndexOf("Mute") > Properties.Settings.Default.ChannelStrip.IndexOf("Fader"))
            {
                chanFader.Location = new Point(airMeterPost.Right + 10, 5);
                chanFader.Width = tabDyn.Width - airMeterPost.Right - 20;
                // `intRound` is passed a decimal product here, unlike the double products used
                // elsewhere.
                chanFader.Height = intRound(tabDyn.Height * 0.91m);
                chanFader.Font = fSmall2;
                chanMute.Location = new Point(airMeterPost.Right + 10, chanFader.Bottom + 5);
                chanMute.Width = tabDyn.Width - airMeterPost.Right - 20;
                chanMute.Height = tabDyn.Height - chanMute.Top - 5;
                chanMute.Font = fLarge;
            }
            else
            {
                // In the mute-on-top case, mute takes 9% of the height and the fader fills the
                // rest down to 5 px from the bottom.
                chanMute.Location = new Point(airMeterPost.Right + 10, 5);
                chanMute.Width = tabDyn.Width - airMeterPost.Right - 20;
                chanMute.Height = intRound(tabDyn.Height * 0.09m);
                chanMute.Font = fLarge;
                chanFader.Location = new Point(airMeterPost.Right + 10, chanMute.Bottom + 5);
                chanFader.Width = tabDyn.Width - airMeterPost.Right - 20;
                chanFader.Height = tabDyn.Height - chanFader.Top - 5;
                chanFader.Font = fSmall2;
            }

            // Pan
            panelPAN.Location = new Point(10, panelHA.Bottom + 5);
            panelPAN.Width = knobHA.Width * 2 + 30;
            // The pan row is 30% of the height below the HA panel. The volume fader gets whatever
            // height remains below it.
            panelPAN.Height = (int)Math.Round(0.3d * tabDyn.Height) - 5;
            chanPan.Location = new Point(10, 25);
            chanPan.Width = knobHA.Width;
            chanPan.Height = (int)Math.Round(panelPAN.Height - 50d);
            btnToStereoOn.Location = new Point(chanPan.Right + 10, 10);
            btnToStereoOn.Width = panelPAN.Width - 40 - chanPan.Width;
            btnToStereoOn.Height = (int)Math.Round((panelPAN.Height - 20) / 2d) - 5;
            btnToStereoOn.Font = fLarge;
            btnToMonoOn.Location = new Point(chanPan.Right + 10, btnToStereoOn.Bottom + 10);
            btnToMonoOn.Size = btnToStereoOn.Size;
            btnToMonoOn.Font = fLarge;

            // Mute Groups
            panelMutes.Location = new Point(panelPAN.Right + 10, panelHA.Bottom + 5);
            // The mute-group panel takes half the width between the pan panel and Dyn 0's right
            // edge, and the DCA panel takes the rest.
            panelMutes.Size = new Size((int)Math.Round((panelDyn0.Right - panelPAN.Right - 20) / 2d), panelPAN.Height);
            lblMuteGroups.Location = new Point(10, 1);
            lblMuteGroups.Size = new Size(panelMutes.Width - 20, 22);
            j = 10;
            int k2 = 0;
            foreach (Control c in panelMutes.Controls)
            {
                if (c is AirControls.AirButton)
                {
                    // `k2++ / 4` uses integer division to give a row index. Buttons 0–3 land in
                    // row 0 and buttons 4–7 in row 1, one button height plus 10 px lower. The
                    // column position `j` resets to 10 when the fourth button has been placed.
                    c.Location = new Point(j, 23 + (int)Math.Round(k2++ / 4 * ((panelMutes.Height - 40) / 2d + 10d)));
                    // Each button is a quarter of the panel's inner width less 5 px, so four
                    // buttons fit per row.
                    c.Width = (int)Math.Round(0.25d * (panelMutes.Width - 15)) - 5;
                    c.Height = (int)Math.Round((panelMutes.Height - 40) / 2d);
                    c.Font = fLarge;
                    j = j + c.Width + 5;
                    if (k2 == 4)
                    {
                        j = 10;
                    }
                }
            }

            // DCA Groups
            panelDCA.Location = new Point(panelMutes.Right + 10, panelHA.Bottom + 5);
            panelDCA.Size = new Size(panelDyn1.Right - panelMutes.Right - 10, panelPAN.Height);
            lblDCA.Location = new Point(10, 1);
            lblDCA.Size = new Size(panelDCA.Width - 20, 22);
            // The DCA panel's caption depends on the console type.
            if (Console.type == ConsoleTypes.O1V96V2)
            {
                lblDCA.Text = "BUS Assign";
            }
            else
            {
                lblDCA.Text = "DCAs";
            }
            j = 10;
            k2 = 0;
            foreach (Control c in panelDCA.Controls)
            {
                if (c is AirControls.AirButton)
                {
                    // Same two-row placement as the mute groups, applied to the `AirButton`
                    // controls in the DCA panel.
                    c.Location = new Point(j, 23 + (int)Math.Round(k2++ / 4 * ((panelDCA.Height - 40) / 2d + 10d)));
                    c.Width = (int)Math.Round(0.25d * (panelDCA.Width - 15)) - 5;
                    c.Height = (int)Math.Round((panelDCA.Height - 40) / 2d);
                    c.Font = fLarge;
                    j = j + c.Width + 5;
                    if (k2 == 4)
                    {
                        j = 10;
                    }
                }
            }

            // Volume Fader
            dordeTec1.Top = panelPAN.Bottom + 5;
            dordeTec1.Left = 10;
            // The volume fader fills the strip below the pan row, across the width up to Dyn 0's
            // right edge.
            dordeTec1.Height = tabDyn.Height - panelPAN.Bottom - 10;
            dordeTec1.Width = panelDyn0.Right - 10;
            dordeTec1.Font = fSmall2;

            // EQ HPF
            btnHPFOn.Location = new Point(10, 5);
            // EQ buttons are one twelfth of the page width by one ninth of its height. Most EQ
            // controls copy this size.
            btnHPFOn.Width = (int)Math.Round(tabEQ.Width / 12d);
            btnHPFOn.Height = (int)Math.Round(tabEQ.Height / 9d);
            btnHPFOn.Font = fLarge;
            eqHPFFreq.Size = btnHPFOn.Size;
            eqHPFFreq.Location = new Point(btnHPFOn.Right + 10, 5);

            // EQ
            btnFlat.Size = btnHPFOn.Size;
            btnFlat.Left = (int)Math.Round(tabEQ.Width / 2d - btnEQOn.Width / 2d);
            btnFlat.Top = 5;
            btnFlat.Font = fLarge;
            btnEQOn.Size = btnHPFOn.Size;
            btnEQOn.Location = new Point(btnFlat.Right + 5, 5);
            btnEQOn.Font = fLarge;

            // Copy Paste
            btnPaste.Size = btnHPFOn.Size;
            // Copy and paste are chained leftward from `btnFlat`, with a 25 px gap before paste.
            btnPaste.Location = new Point(btnFlat.Left - btnPaste.Width - 25, 5);
            btnPaste.Font = fLarge;
            btnCopy.Size = btnHPFOn.Size;
            btnCopy.Location = new Point(btnPaste.Left - btnCopy.Width - 5, 5);
            btnCopy.Font = fLarge;

            // Gain
            lblGain.Width = btnHPFOn.Width;
            // The gain label and the fader under it are anchored to the right edge of the EQ page.
            // The high-band controls are then placed leftward from them.
            lblGain.Left = tabEQ.Width - lblGain.Width - 10;
            lblGain.Top = 5;
            lblGain.Height = 20;
            faderGain.Width = lblGain.Width;
            faderGain.Left = lblGain.Left;
            faderGain.Top = lblGain.Bottom + 5;
            faderGain.Height = tabEQ.Height - 10 - lblGain.Bottom;
            faderGain.Font = fSmall2;

            // Hi
            btnHiEQType.Size = btnHPFOn.Size;
            btnHiEQType.Left = faderGain.Left - btnHiEQType.Width - 10;
            btnHiEQType.Top = 5;
            btnHiEQType.Font = fLarge;
            eqAtt.Size = eqHPFFreq.Size;
            eqAtt.Left = btnHiEQType.Left - eqAtt.Width - 10;
            eqAtt.Top = 5;

            eq4G.Width = btnHPFOn.Width;
            // Four gain controls stack between the high-type button and the low-type button. Each
            // gets a quarter of the height left after two button rows, less a 5 px gap.
            eq4G.Height = (int)Math.Round((tabEQ.Height - 2 * (btnHPFOn.Height + 5)) / 4d) - 5;
            eq4G.Location = new Point(btnHiEQType.Left, btnHiEQType.Bottom + 5);
            eq4LPF.Size = eq4G.Size;
            // `eq4LPF` shares `eq4G`'s bounds exactly, so the two occupy the same spot.
            eq4LPF.Location = eq4G.Location;
            eq3G.Size = eq4G.Size;
            eq3G.Location = new Point(btnHiEQType.Left, eq4G.Bottom + 5);
            eq2G.Size = eq4G.Size;
            eq2G.Location = new Point(btnHiEQType.Left, eq3G.Bottom + 5);
            eq1G.Size = eq4G.Size;
            eq1G.Location = new Point(btnHiEQType.Left, eq2G.Bottom + 5);

            // Lo 
            btnLowEQType.Size = btnHPFOn.Size;
            btnLowEQType.Location = new Point(btnHiEQType.Left, eq1G.Bottom + 5);
            btnLowEQType.Font = fLarge;

            faderQ.Left = 10;
            faderQ.Width = btnHiEQType.Left - 20;
            faderQ.Height = btnHiEQType.Height;
            // `faderQ` is anchored to the bottom of the page. `faderFreq` sits directly above it,
            // and each label is inset 2 px over its fader.
            faderQ.Top = tabEQ.Height - faderQ.Height - 5;
            faderQ.Font = fSmall2;
            lblQ.Location = new Point(faderQ.Left + 2, faderQ.Top + 2);
            lblQ.Height = faderQ.Height - 4;
            faderFreq.Size = faderQ.Size;
            faderFreq.Location = new Point(10, faderQ.Top - faderFreq.Height - 5);
            faderFreq.Font = fSmall2;
            lblFreq.Location = new Point(faderFreq.Left + 2, faderFreq.Top + 2);
            lblFreq.Height = faderFreq.Height - 4;

            picEQ.Location = new Point(10, btnHPFOn.Bottom + 5);
            picEQ.Width = btnHiEQType.Left - 20;
            // The EQ plot fills the space between the button row and the frequency fader.
            picEQ.Height = faderFreq.Top - btnHPFOn.Bottom - 10;

            // Sends
            Size sendButtonSize = new Size((int)Math.Round((tabSends.Width - 50) / 9d), (int)Math.Round(tabSends.Height * 0.8d));

            // The channel-label font is fitted to the sample "FFFFFF" within 90% of the column
            // width and 39% of it in height.
            Font fSmallest = FontFit("Arial", FontStyle.Bold, "FFFFFF", (int)Math.Round(sendButtonSize.Width * 0.9d), (int)Math.Round(sendButtonSize.Width * 0.39d), 18f);
            // The loop indexes `arrSendOn`, `arrSendChanLabels` and `arrFaders` with the same `i`.
            // Each of them must be at least as long as `arrSendPrePost`.
            for (int i = 0; i < arrSendPrePost.Length; i++)
            {
                int x = i * (sendButtonSize.Width + 5);
                arrSendPrePost[i].Width = sendButtonSize.Width;
                arrSendPrePost[i].Height = (int)Math.Round(tabSends.Height * 0.06d);
                arrSendPrePost[i].Location = new Point(x, 5);
                arrSendPrePost[i].Font = fLarge;
                arrSendOn[i].Width = sendButtonSize.Width;
                arrSendOn[i].Height = (int)Math.Round(tabSends.Height * 0.07d);
                arrSendOn[i].Location = new Point(x, arrSendPrePost[i].Bottom + 5);
                arrSendOn[i].Font = fLarge;
                arrSendChanLabels[i].Width = sendButtonSize.Width;
                arrSendChanLabels[i].Height = (int)Math.Round(sendButtonSize.Width * 0.4d);
                // Labels are anchored to the bottom first, because the fader height below is
                // computed from the label's top.
                arrSendChanLabels[i].Location = new Point(x, tabSends.Height - arrSendChanLabels[i].Height - 5);
                arrSendChanLabels[i].Font = fSmallest;
                arrFaders[i].Top = arrSendOn[i].Bottom + 5;
                arrFaders[i].Left = x;
                arrFaders[i].Width = sendButtonSize.Width;
                arrFaders[i].Height = arrSendChanLabels[i].Top - arrSendOn[i].Bottom - 10;
                arrFaders[i].Font = fSmall2;
            }
            // The page buttons are square, a column wide, and placed right of the eighth fader.
            // `arrFaders` therefore needs at least eight entries.
            btnPage1.Size = new Size(sendButtonSize.Width, sendButtonSize.Width);
            btnPage1.Left = arrFaders[7].Right + 10;
            // `btnPage1` starts at mid-height, with `btnPage0` placed above it and `btnPage2`
            // below it, 10 px apart.
            btnPage1.Top = (int)Math.Round(tabSends.Height / 2d);
            btnPage1.Font = fLarge;
            btnPage0.Size = btnPage1.Size;
            btnPage0.Left = btnPage1.Left;
            btnPage0.Top = btnPage1.Top - btnPage0.Height - 10;
            btnPage0.Font = fLarge;
            btnPage2.Size = btnPage1.Size;
            btnPage2.Left = btnPage1.Left;
            btnPage2.Top = btnPage1.Bottom + 10;
            btnPage2.Font = fLarge;

            // Label fonts
            lblHeader.Font = FontFit("Arial", FontStyle.Bold, lblHeader.Text, (int)Math.Round(lblHeader.Width * 0.9d), (int)Math.Round(lblHeader.Height * 0.9d), 18f);
            // The plot is redrawn last, after `picEQ` has its new size.
            picEQ_Plot();
        }

        #endregion

    }
}
