/*
 * Rebuilds the layer-page selector of the fader surface when the layer mode changes. The chosen
 * mode is stored in layerMode, its page button is highlighted while the other three are dimmed,
 * and the SOF and MOF buttons are shown or hidden. Each button in panelLayer is then relabelled
 * with the range of items it pages to, and its Tag is set to the first item index of that page;
 * every leftover button is hidden. If the current fader mode is not allowed in the new layer,
 * switchFaderMode moves it to one that is, and only then do syncUDFState and updateUI refresh the
 * rest of the form.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using AirControls;
using Sanford.Multimedia.Midi;
using DordeTec.Properties;

namespace DordeTec
{
    public partial class frmSurface16 : Form
    {
        #region Form Layout

        /// <summary>
        /// Sets layerMode to newMode and redraws panelLayer for it. A value outside the four
        /// handled cases changes nothing here but still runs syncUDFState and updateUI. Any
        /// exception is caught and logged, so a failure part way through can leave the buttons only
        /// partly updated instead of stopping the form.
        /// </summary>
        private void switchLayerMode(LayerModes newMode)
        {
            try
            {
                // faderCount is the number of items one layer button pages over, and every range
                // label and Tag below steps by it. In the FOH case a zero value would throw in the
                // integer division, and the exception would be logged.
                int faderCount = Settings.Default.faderCount;
                int currControl = 0, numItemsDraw = 0;
                switch (newMode)
                {
                    case LayerModes.FOH:
                        layerMode = LayerModes.FOH;
                        btnPageHome.BackColor = Settings.Default.c_button_active;
                        btnPageHome.ForeColor = Settings.Default.c_button_active_fore;
                        btnPageMaster.BackColor = Settings.Default.c_button_inactive;
                        btnPageMaster.ForeColor = Settings.Default.c_button_inactive_fore;
                        btnPageCustom.BackColor = Settings.Default.c_button_inactive;
                        btnPageCustom.ForeColor = Settings.Default.c_button_inactive_fore;
                        btnPageDCA.BackColor = Settings.Default.c_button_inactive;
                        btnPageDCA.ForeColor = Settings.Default.c_button_inactive_fore;

                        btnPageSOF.Show();

                        // SOF is always offered on the FOH layer, while MOF appears only on M7CL
                        // consoles.
                        if (Console.type == ConsoleTypes.M7CL)
                            btnPageMOF.Show();
                        else
                            btnPageMOF.Hide();

                        currControl = 0;

                        // Input channels are the FOH layer minus the stereo input slots, which get
                        // their own buttons below. The page count is rounded up: with faderCount
                        // 16 and 48 channels, (48 + 15) / 16 = 3. If the panel has fewer buttons
                        // than that, numItemsDraw is cut to the number of buttons times
                        // faderCount.
                        numItemsDraw = layerFOH.Count - Console.maxSTIN;
                        if ((numItemsDraw + faderCount - 1) / faderCount > panelLayer.Controls.Count)
                            numItemsDraw = panelLayer.Controls.Count * faderCount;

                        while (currControl * faderCount < numItemsDraw)
                        {
                            // The upper bound is clamped to numItemsDraw, so a partial last page
                            // reads "33 - 40" rather than "33 - 48". Tag holds the page's first
                            // channel index, for example 0, 16 and 32 when faderCount is 16.
                            panelLayer.Controls[currControl].Text = (currControl * faderCount + 1).ToString() + " - " + (((currControl + 1) * faderCount > numItemsDraw) ? numItemsDraw.ToString() : ((currControl + 1) * faderCount).ToString());

                            ((AirButton)panelLayer.Controls[currControl]).BackText = "";
                            panelLayer.Controls[currControl].Show();
                            panelLayer.Controls[currControl].Tag = currControl * faderCount;
                            currControl++;
                        }

                        // List Strips
                        for (int i = 0; i < Console.maxSTIN; i += faderCount)
                        {
                            // Stereo input pages use only the buttons left after the channel
                            // pages. Their label counts stereo pairs by halving: with maxSTIN 8
                            // and faderCount 16 it reads "1 - 4". Tag is numItemsDraw + i, so with
                            // 48 channels it points past them to 48.
                            if (currControl < panelLayer.Controls.Count)
                            {
                                panelLayer.Controls[currControl].Text = (i + 1).ToString() + " - " + ((i + faderCount > Console.maxSTIN) ? (Console.maxSTIN / 2).ToString() : ((i + faderCount) / 2).ToString());

                                ((AirButton)panelLayer.Controls[currControl]).BackText = "ST IN";
                                panelLayer.Controls[currControl].Show();
                                panelLayer.Controls[currControl].Tag = numItemsDraw + i;
                                currControl++;
                            }
                        }

                        // Hiding the unused buttons keeps ranges from a previous layer mode from
                        // staying visible.
                        while (currControl < panelLayer.Controls.Count)
                            panelLayer.Controls[currControl++].Hide();

                        // The FOH layer keeps the FOH, HA, Pan and SOF fader modes, and MOF only
                        // on an M7CL; any other mode falls back to FOH.
                        if (
                            faderMode != FaderModes.FOH &&
                            faderMode != FaderModes.HA &&
                            (faderMode != FaderModes.MOF || Console.type != ConsoleTypes.M7CL) &&
                            faderMode != FaderModes.Pan &&
                            faderMode != FaderModes.SOF)
                            switchFaderMode(FaderModes.FOH);

                        break;
                    case LayerModes.Master:
                        layerMode = LayerModes.Master;
                        btnPageMaster.BackColor = Settings.Default.c_button_active;
                        btnPageMaster.ForeColor = Settings.Default.c_button_active_fore;
                        btnPageHome.BackColor = Settings.Default.c_button_inactive;
                        btnPageHome.ForeColor = Settings.Default.c_button_inactive_fore;
                        btnPageCustom.BackColor = Settings.Default.c_button_inactive;
                        btnPageCustom.ForeColor = Settings.Default.c_button_inactive_fore;
                        btnPageDCA.BackColor = Settings.Default.c_button_inactive;
                        btnPageDCA.ForeColor = Settings.Default.c_button_inactive_fore;

                        // The master layer has no SOF page but does offer MOF.
                        btnPageSOF.Hide();
                        btnPageMOF.Show();

                        currControl = 0;

                        // There is one button per block of mixes, rounded up, so maxMIX 16 with
                        // faderCount 8 gives 2 buttons. The label span is arrFaders.Count minus
                        // masterSection.Count, while the Tag steps by faderCount. The label end is
                        // clamped to maxMIX, so with a span of 8 the buttons read "1 - 8" and "9 -
                        // 16".
                        for (int i = 0; i < Math.Ceiling((double)Console.maxMIX / faderCount); i++)
                        {
                            panelLayer.Controls[currControl].Text = (i * (arrFaders.Count - masterSection.Count) + 1).ToString() + " - " + (((i + 1) * (arrFaders.Count - masterSection.Count) < Console.maxMIX) ? ((i + 1) * (arrFaders.Count - masterSection.Count)).ToString() : Console.maxMIX.ToString());
                            ((AirButton)panelLayer.Controls[currControl]).BackText = "Mix";
                            panelLayer.Controls[currControl].Show();
                            panelLayer.Controls[currControl].Tag = i * faderCount;
                            currControl++;
                        }

                        // Matrix pages continue on the next buttons after the mix pages. Their
                        // Tags are offset by maxMIX so they point after all mixes, for example 16
                        // and 24 when maxMIX is 16 and faderCount is 8.
                        for (int i = 0; i < Math.Ceiling((double)Console.maxMATRIX / faderCount); i++)
                        {
                            panelLayer.Controls[currControl].Text = (i * (arrFaders.Count - masterSection.Count) + 1).ToString() + " - " + (((i + 1) * (arrFaders.Count - masterSection.Count) < Console.maxMATRIX) ? ((i + 1) * (arrFaders.Count - masterSection.Count)).ToString() : Console.maxMATRIX.ToString());
                            ((AirButton)panelLayer.Controls[currControl]).BackText = "Matrix";
                            panelLayer.Controls[currControl].Show();
                            panelLayer.Controls[currControl].Tag = i * faderCount + Console.maxMIX;
                            currControl++;
                        }

                        // The stereo block is a fixed three items, so this makes exactly one
                        // button whenever faderCount is 3 or more. Its Tag starts after every mix
                        // and matrix.
                        for (int i = 0; i < Math.Ceiling((double)(3) / faderCount); i++)
                        {
                            panelLayer.Controls[currControl].Text = "Stereo";
                            ((AirButton)panelLayer.Controls[currControl]).BackText = "";
                            panelLayer.Controls[currControl].Show();
                            panelLayer.Controls[currControl].Tag = i * faderCount + Console.maxMIX + Console.maxMATRIX;
                            currControl++;
                        }

                        // Buttons left over after the mix, matrix and stereo pages are hidden.
                        while (currControl < panelLayer.Controls.Count)
                            panelLayer.Controls[currControl++].Hide();

                        // The master layer keeps only the FOH, MOF and Pan fader modes; HA, SOF
                        // and any other mode switch back to FOH.
                        if (
                            faderMode != FaderModes.FOH &&
                            faderMode != FaderModes.MOF &&
                            faderMode != FaderModes.Pan)
                            switchFaderMode(FaderModes.FOH);

                        break;
                    case LayerModes.Custom:
                        layerMode = LayerModes.Custom;
                        btnPageCustom.BackColor = Settings.Default.c_button_active;
                        btnPageCustom.ForeColor = Settings.Default.c_button_active_fore;
                        btnPageHome.BackColor = Settings.Default.c_button_inactive;
                        btnPageHome.ForeColor = Settings.Default.c_button_inactive_fore;
                        btnPageMaster.BackColor = Settings.Default.c_button_inactive;
                        btnPageMaster.ForeColor = Settings.Default.c_button_inactive_fore;
                        btnPageDCA.BackColor = Settings.Default.c_button_inactive;
                        btnPageDCA.ForeColor = Settings.Default.c_button_inactive_fore;

                        btnPageSOF.Show();
                        btnPageMOF.Show();

                        currControl = 0;

                        // A custom page button is shown while its first index is below
                        // layerCustom.Count. With 20 custom items and faderCount 16, buttons 0 and
                        // 1 show "1 - 16" and "17 - 32", and the rest are hidden. The label end is
                        // not clamped to the item count.
                        while (currControl < panelLayer.Controls.Count)
                        {
                            if (currControl * faderCount < layerCustom.Count)
                            {
                                panelLayer.Controls[currControl].Text = (currControl * faderCount + 1).ToString() + " - " + ((currControl + 1) * faderCount).ToString();
                                ((AirButton)panelLayer.Controls[currControl]).BackText = "";
                                panelLayer.Controls[currControl].Show();
                                panelLayer.Controls[currControl].Tag = currControl * faderCount;
                            }
                            else
                                panelLayer.Controls[currControl].Hide();

                            currControl++;
                        }

                        // The custom layer allows FOH, HA, MOF, Pan and SOF whatever the console
                        // type; any other mode falls back to FOH.
                        if (
                            faderMode != FaderModes.FOH &&
                            faderMode != FaderModes.HA &&
                            faderMode != FaderModes.MOF &&
                            faderMode != FaderModes.Pan &&
                            faderMode != FaderModes.SOF)
                            switchFaderMode(FaderModes.FOH);

                        break;
                    case LayerModes.DCA:
                        layerMode = LayerModes.DCA;
                        btnPageDCA.BackColor = Settings.Default.c_button_active;
                        btnPageDCA.ForeColor = Settings.Default.c_button_active_fore;
                        btnPageHome.BackColor = Settings.Default.c_button_inactive;
                        btnPageHome.ForeColor = Settings.Default.c_button_inactive_fore;
                        btnPageMaster.BackColor = Settings.Default.c_button_inactive;
                        btnPageMaster.ForeColor = Settings.Default.c_button_inactive_fore;
                        btnPageCustom.BackColor = Settings.Default.c_button_inactive;
                        btnPageCustom.ForeColor = Settings.Default.c_button_inactive_fore;

                        // The DCA layer offers neither the SOF nor the MOF page.
                        btnPageSOF.Hide();
                        btnPageMOF.Hide();

                        currControl = 0;

                        while (currControl < panelLayer.Controls.Count)
                        {
                            // Only the first button is used, with a fixed "1 - 8" label and Tag 0;
                            // all other buttons are hidden.
                            if (currControl == 0)
                            {
                                panelLayer.Controls[currControl].Text = "1 - 8";
                                ((AirButton)panelLayer.Controls[currControl]).BackText = "DCA";
                                panelLayer.Controls[currControl].Show();
                                panelLayer.Controls[currControl].Tag = currControl * faderCount;
                            }
                            else
                                panelLayer.Controls[currControl].Hide();

                            currControl++;
                        }

                        // The DCA layer works only with the DCA fader mode, so any other mode is
                        // forced to DCA.
                        if (faderMode != FaderModes.DCA)
                            switchFaderMode(FaderModes.DCA);

                        break;
                }
                // Both calls run after every mode branch, once the layer and fader mode are
                // settled, so they see the final state.
                syncUDFState();
                updateUI();
            }
            catch (Exception ex)
            {
                // The exception text goes to logError under the UI category, and the method
                // returns without rethrowing.
                logError("SwitchFaderMode()", "UI", ex.ToString());
            }
        }
        #endregion
    }
}
