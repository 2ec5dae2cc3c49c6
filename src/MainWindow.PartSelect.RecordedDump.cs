/*
 * Builds and sends reverb parameter messages, moves the voice editor between its tabs according to
 * the selected part's tone type and bank, formats centred values as L/R and F/B text, moves scale
 * tunings between combo boxes and the part data, and keeps a set of recorded message buffers on
 * disk. OtherInitialize has to run before the recorded buffers are used. It writes DeviceID into
 * byte 2 of every template, copies the first seven bytes of SysexType1 into each record, and
 * writes 247 as each record's last byte. RecordedMIDIDataSaveToFile and RecordedMIDIDataLoad walk
 * the same records with the same counts in the same order, so a file written by one is read back
 * field for field by the other.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;

namespace Integra_7Editor
{
    public partial class MainWindow : Window, IDisposable, IComponentConnector
    {
        /// <summary>
        /// Fills two shared message templates and sends one of them. The one-value template
        /// SysexType1 goes out for the switch, type, level and output-assign settings. The
        /// four-nibble template SysexType4 goes out for any Para starting with "Rev_Para". Both
        /// templates get the new data on every call, but only the chosen one is sent.
        /// </summary>
        private void SendReverbParaMIDIData(string Para, int Data)
        {
            // Bytes 7 to 9 of both templates are rewritten to 24, 0 and 6 on every call. Because
            // of this, the ReverbSw case zeroing byte 9 below never carries over into a later
            // call.
            SysexType1[7] = 24;
            SysexType1[8] = 0;
            SysexType1[9] = 6;
            // Only the low eight bits of Data survive this cast; for example, 300 becomes 44.
            SysexType1[11] = (byte)Data;
            SysexType4[7] = 24;
            SysexType4[8] = 0;
            SysexType4[9] = 6;
            // The four-byte form splits Data + 32768 into 4-bit nibbles, high nibble first. For
            // example, Data 20000 gives 4+8=12, then 14, 2 and 0, because 20000 = 4*4096 +
            // 14*256 + 2*16 + 0, and Data -1 gives 7, 15, 15 and 15.
            SysexType4[11] = (byte)((Data + 32768) / 4096);
            SysexType4[12] = (byte)((Data + 32768) / 256 & 15);
            SysexType4[13] = (byte)((Data + 32768) / 16 & 15);
            SysexType4[14] = (byte)((Data + 32768) % 16);
            // The switch sets only byte 10 of the template that is sent below, plus byte 9 for
            // ReverbSw.
            switch (Para)
            {
                // ReverbSw differs from the other one-value settings in byte 9 as well as byte 10,
                // so it overrides the 6 written above.
                case "ReverbSw":
                    SysexType1[9] = 0;
                    SysexType1[10] = 64;
                    break;
                case "ReverbType":
                    SysexType1[10] = 0;
                    break;
                case "ReverbLvl":
                    SysexType1[10] = 1;
                    break;
                case "ReverbOutputAssign":
                    SysexType1[10] = 2;
                    break;
                case "Rev_Para01":
                case "Rev_Para02":
                case "Rev_Para03":
                case "Rev_Para04":
                case "Rev_Para05":
                case "Rev_Para06":
                case "Rev_Para07":
                case "Rev_Para08":
                    // When the saved reverb type is 6, Rev_Para01 maps to byte 10 value 3 and
                    // every other Rev_ParaNN shares value 15. For any other type, the two digits
                    // after "Rev_Para" pick a slot counted in steps of four from 7: 01 gives 7, 02
                    // gives 11 and 08 gives 35.
                    if (Sav_ReverbPara.Type == (byte)6)
                    {
                        if (Para == "Rev_Para01")
                            SysexType4[10] = 3;
                        else
                            SysexType4[10] = 15;
                    }
                    else
                        SysexType4[10] = (byte)(7 + ((int)byte.Parse(Para.Substring(8, 2)) - 1) * 4);
                    break;
            }
            // A Para shorter than eight characters would make Substring throw. Every listed name
            // is at least eight characters long; "ReverbSw" is exactly eight and is still routed
            // to SysexType1.
            if (Para.Substring(0, 8) == "Rev_Para")
                SendLongMessage(SysexType4);
            else
                SendLongMessage(SysexType1);
        }

        /// <summary>
        /// Decides, for the current tab of VoiceEditorTabCtrl, whether to refresh the shown
        /// parameters through ParaDataSet or to move to another tab. Tabs below 2 or above 7 always
        /// refresh. For tabs 2 to 7, the selected part's Tone_Type and Tone_Bank, plus whether any
        /// VSlot entry starts with "ExPCM", choose a target tab. ParaDataSet is called only when
        /// the current tab already is that target.
        /// </summary>
        private void PartSelect()
        {
            if (this.VoiceEditorTabCtrl.SelectedIndex < 2 || this.VoiceEditorTabCtrl.SelectedIndex > 7)
            {
                this.ParaDataSet();
            }
            else
            {
                // In tabs 2 to 7, part 16 is handled before Sav_PartPara is indexed and always
                // sends the editor to tab 1.
                if ((int)this.Sav_StudioSetPara.SelectedPart == 16)
                {
                    this.VoiceEditorTabCtrl.SelectedIndex = 1;
                }
                else
                {
                    // noExPCMSlot stays true only when none of the four VSlot entries starts with
                    // "ExPCM". Each entry must be at least 5 characters long, or Substring throws.
                    bool noExPCMSlot = true;
                    for (int slot = 0; slot <= 3; ++slot)
                    {
                        if (VSlot[slot].Substring(0, 5) == "ExPCM")
                        {
                            noExPCMSlot = false;
                            break;
                        }
                    }
                    // Tab 7 accepts Tone_Type 0 to 2 outright. For higher types, bank 2 is
                    // refused, a bank above 2 is refused only when some slot holds ExPCM, and a
                    // bank below 2 is accepted. A refusal means switching to tab 1.
                    if (this.VoiceEditorTabCtrl.SelectedIndex == 7)
                    {
                        if (this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Tone_Type < (byte)3)
                            this.ParaDataSet();
                        else if (this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Tone_Bank == (byte)2)
                            this.VoiceEditorTabCtrl.SelectedIndex = 1;
                        else if (this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Tone_Bank > (byte)2)
                        {
                            if (noExPCMSlot)
                                this.ParaDataSet();
                            else
                                this.VoiceEditorTabCtrl.SelectedIndex = 1;
                        }
                        else
                            this.ParaDataSet();
                    }
                    else
                    {
                        // Each Tone_Type has one home tab: 0 goes to tab 2, 1 to tab 3, 2 to tab
                        // 4, 3 to tab 5 and 4 to tab 6. Being on the home tab refreshes, and being
                        // anywhere else moves there. A Tone_Type above 4 matches no case and
                        // leaves both the tab and the data as they are.
                        switch (this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Tone_Type)
                        {
                            case 0:
                                if (this.VoiceEditorTabCtrl.SelectedIndex == 2)
                                {
                                    this.ParaDataSet();
                                    break;
                                }
                                // Only the tab selection changes here; this method does not call
                                // ParaDataSet on this path.
                                this.VoiceEditorTabCtrl.SelectedIndex = 2;
                                break;
                            case 1:
                                if (this.VoiceEditorTabCtrl.SelectedIndex == 3)
                                {
                                    this.ParaDataSet();
                                    break;
                                }
                                this.VoiceEditorTabCtrl.SelectedIndex = 3;
                                break;
                            case 2:
                                if (this.VoiceEditorTabCtrl.SelectedIndex == 4)
                                {
                                    this.ParaDataSet();
                                    break;
                                }
                                this.VoiceEditorTabCtrl.SelectedIndex = 4;
                                break;
                            // Types 3 and 4 add bank checks that match VoiceEditorTabEnable. A
                            // bank below 2 is allowed, bank 2 is not, and a bank above 2 is
                            // allowed only while noExPCMSlot is true; refused cases go to tab 1.
                            // For example, Tone_Type 3 with bank 3 and one VSlot entry starting
                            // with ExPCM ends on tab 1.
                            case 3:
                                if (this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Tone_Bank < (byte)2)
                                {
                                    if (this.VoiceEditorTabCtrl.SelectedIndex == 5)
                                    {
                                        this.ParaDataSet();
                                        break;
                                    }
                                    this.VoiceEditorTabCtrl.SelectedIndex = 5;
                                    break;
                                }
                                if (this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Tone_Bank > (byte)2)
                                {
                                    if (noExPCMSlot)
                                    {
                                        if (this.VoiceEditorTabCtrl.SelectedIndex == 5)
                                        {
                                            this.ParaDataSet();
                                            break;
                                        }
                                        this.VoiceEditorTabCtrl.SelectedIndex = 5;
                                        break;
                                    }
                                    this.VoiceEditorTabCtrl.SelectedIndex = 1;
                                    break;
                                }
                                this.VoiceEditorTabCtrl.SelectedIndex = 1;
                                break;
                            // Uses the same bank rules as case 3, with tab 6 as the home tab.
                            case 4:
                                if (this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Tone_Bank < (byte)2)
                                {
                                    if (this.VoiceEditorTabCtrl.SelectedIndex == 6)
                                    {
                                        this.ParaDataSet();
                                        break;
                                    }
                                    this.VoiceEditorTabCtrl.SelectedIndex = 6;
                                    break;
                                }
                                if (this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Tone_Bank > (byte)2)
                                {
                                    if (noExPCMSlot)
                                    {
                                        if (this.VoiceEditorTabCtrl.SelectedIndex == 6)
                                        {
                                            this.ParaDataSet();
                                            break;
                                        }
                                        this.VoiceEditorTabCtrl.SelectedIndex = 6;
                                        break;
                                    }
                                    this.VoiceEditorTabCtrl.SelectedIndex = 1;
                                    break;
                                }
                                this.VoiceEditorTabCtrl.SelectedIndex = 1;
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Enables only the tone tab that fits the selected part, together with the MFX tab. All
        /// six tabs are disabled first, so every early return or break leaves them off. Part 16, a
        /// Tone_Type above 4, bank 2, and a bank above 2 while an ExPCM slot exists all end with
        /// every tab disabled.
        /// </summary>
        private void VoiceEditorTabEnable()
        {
            this.SNA_TabItem.IsEnabled = false;
            this.SNS_TabItem.IsEnabled = false;
            this.SND_TabItem.IsEnabled = false;
            this.PCMS_TabItem.IsEnabled = false;
            this.PCMD_TabItem.IsEnabled = false;
            this.MFX_TabItem.IsEnabled = false;
            // Returning here for part 16 leaves every tab disabled and happens before Sav_PartPara
            // is indexed.
            if ((int)this.Sav_StudioSetPara.SelectedPart == 16)
                return;
            // Uses the same ExPCM scan as PartSelect; a VSlot entry shorter than five characters
            // makes Substring throw here too.
            bool noExPCMSlot = true;
            for (int slot = 0; slot <= 3; ++slot)
            {
                if (VSlot[slot].Substring(0, 5) == "ExPCM")
                {
                    noExPCMSlot = false;
                    break;
                }
            }
            switch (this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Tone_Type)
            {
                case 0:
                    this.SNA_TabItem.IsEnabled = true;
                    this.MFX_TabItem.IsEnabled = true;
                    break;
                case 1:
                    this.SNS_TabItem.IsEnabled = true;
                    this.MFX_TabItem.IsEnabled = true;
                    break;
                case 2:
                    this.SND_TabItem.IsEnabled = true;
                    this.MFX_TabItem.IsEnabled = true;
                    break;
                case 3:
                    if (this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Tone_Bank < (byte)2)
                    {
                        this.PCMS_TabItem.IsEnabled = true;
                        this.MFX_TabItem.IsEnabled = true;
                        break;
                    }
                    // This point is reached only with bank 2 or above. It leaves the tabs off for
                    // bank 2, or for a higher bank while an ExPCM slot exists.
                    if (this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Tone_Bank <= (byte)2 || !noExPCMSlot)
                        break;
                    this.PCMS_TabItem.IsEnabled = true;
                    this.MFX_TabItem.IsEnabled = true;
                    break;
                case 4:
                    if (this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Tone_Bank < (byte)2)
                    {
                        this.PCMD_TabItem.IsEnabled = true;
                        this.MFX_TabItem.IsEnabled = true;
                        break;
                    }
                    if (this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Tone_Bank <= (byte)2 || !noExPCMSlot)
                        break;
                    this.PCMD_TabItem.IsEnabled = true;
                    this.MFX_TabItem.IsEnabled = true;
                    break;
            }
        }

        /// <summary>
        /// Formats a value centred on 64 as pan text. Below 64 gives "L" followed by the distance,
        /// above gives the distance followed by "R", and 64 gives "0". ToString("D2") pads to two
        /// digits and keeps the minus sign, which Remove(0, 1) strips. For example, 60 gives -4,
        /// then "-04", then "L04"; 127 gives "63R".
        /// </summary>
        private string ConvertPanType(int Value)
        {
            string panText = "0";
            int offset = Value - 64;
            if (offset < 0)
                panText = "L" + offset.ToString("D2").Remove(0, 1);
            else if (offset > 0)
                panText = offset.ToString("D2") + "R";
            return panText;
        }

        /// <summary>
        /// Uses the same format as ConvertPanType but centred on 63, so 63 gives "0", 0 gives "L63"
        /// and 127 gives "64R".
        /// </summary>
        private string ConvertPanType2(int Value)
        {
            string panText = "0";
            int offset = Value - 63;
            if (offset < 0)
                panText = "L" + offset.ToString("D2").Remove(0, 1);
            else if (offset > 0)
                panText = offset.ToString("D2") + "R";
            return panText;
        }

        /// <summary>
        /// Uses the same scheme centred on 64, with the letters on the opposite sides: 60 gives
        /// "04B", 70 gives "F06" and 64 gives "0".
        /// </summary>
        private string ConvertFBType(int Value)
        {
            string fbText = "0";
            int offset = Value - 64;
            if (offset < 0)
                fbText = offset.ToString("D2").Remove(0, 1) + "B";
            else if (offset > 0)
                fbText = "F" + offset.ToString("D2");
            return fbText;
        }

        /// <summary>
        /// Stores the twelve tuning combo selections, C through B, into the selected part's custom
        /// scale fields. It then switches the scale type combo back to index 0 while SetFlag is
        /// true. A combo with no selection has SelectedIndex -1, which the byte cast turns into
        /// 255.
        /// </summary>
        private void KeyScaleCustomDataSet()
        {
            this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Scale_TuneC = (byte)this.Part_Scale_TuneCComboBox.SelectedIndex;
            this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Scale_TuneCSharp = (byte)this.Part_Scale_TuneCSharpComboBox.SelectedIndex;
            this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Scale_TuneD = (byte)this.Part_Scale_TuneDComboBox.SelectedIndex;
            this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Scale_TuneEFlat = (byte)this.Part_Scale_TuneEFlatComboBox.SelectedIndex;
            this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Scale_TuneE = (byte)this.Part_Scale_TuneEComboBox.SelectedIndex;
            this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Scale_TuneF = (byte)this.Part_Scale_TuneFComboBox.SelectedIndex;
            this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Scale_TuneFSharp = (byte)this.Part_Scale_TuneFSharpComboBox.SelectedIndex;
            this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Scale_TuneG = (byte)this.Part_Scale_TuneGComboBox.SelectedIndex;
            this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Scale_TuneGSharp = (byte)this.Part_Scale_TuneGSharpComboBox.SelectedIndex;
            this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Scale_TuneA = (byte)this.Part_Scale_TuneAComboBox.SelectedIndex;
            this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Scale_TuneBFlat = (byte)this.Part_Scale_TuneBFlatComboBox.SelectedIndex;
            this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Scale_TuneB = (byte)this.Part_Scale_TuneBComboBox.SelectedIndex;
            SetFlag = true;
            // The key combo is reset to 0 only when the type was not already 0, and it is changed
            // before the type combo. SetFlag is cleared only after both changes.
            if (this.Part_Scale_TypeComboBox.SelectedIndex != 0)
                this.Part_Scale_KeyComboBox.SelectedIndex = 0;
            this.Part_Scale_TypeComboBox.SelectedIndex = 0;
            SetFlag = false;
        }

        /// <summary>
        /// Fills the twelve tuning combos, C through B, either from the preset table or from the
        /// part's saved custom tunings, with SetFlag true for the whole update.
        /// </summary>
        private void KeyScaleDataSet()
        {
            SetFlag = true;
            // The branch tests the type combo, but the lookup uses the saved Scale_Type to pick a
            // table and the saved Scale_Key as the row, with columns 0 to 11 for C to B. For
            // example, Scale_Type 2 and Scale_Key 5 read ScaleTune[2][5, 0] through
            // ScaleTune[2][5, 11].
            if (this.Part_Scale_TypeComboBox.SelectedIndex > 0)
            {
                this.Part_Scale_TuneCComboBox.SelectedIndex = (int)this.ScaleTune[(int)this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Scale_Type][(int)this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Scale_Key, 0];
                this.Part_Scale_TuneCSharpComboBox.SelectedIndex = (int)this.ScaleTune[(int)this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Scale_Type][(int)this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Scale_Key, 1];
                this.Part_Scale_TuneDComboBox.SelectedIndex = (int)this.ScaleTune[(int)this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Scale_Type][(int)this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Scale_Key, 2];
                this.Part_Scale_TuneEFlatComboBox.SelectedIndex = (int)this.ScaleTune[(int)this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Scale_Type][(int)this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Scale_Key, 3];
                this.Part_Scale_TuneEComboBox.SelectedIndex = (int)this.ScaleTune[(int)this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Scale_Type][(int)this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Scale_Key, 4];
                this.Part_Scale_TuneFComboBox.SelectedIndex = (int)this.ScaleTune[(int)this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Scale_Type][(int)this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Scale_Key, 5];
                this.Part_Scale_TuneFSharpComboBox.SelectedIndex = (int)this.ScaleTune[(int)this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Scale_Type][(int)this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Scale_Key, 6];
                this.Part_Scale_TuneGComboBox.SelectedIndex = (int)this.ScaleTune[(int)this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Scale_Type][(int)this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Scale_Key, 7];
                this.Part_Scale_TuneGSharpComboBox.SelectedIndex = (int)this.ScaleTune[(int)this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Scale_Type][(int)this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Scale_Key, 8];
                this.Part_Scale_TuneAComboBox.SelectedIndex = (int)this.ScaleTune[(int)this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Scale_Type][(int)this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Scale_Key, 9];
                this.Part_Scale_TuneBFlatComboBox.SelectedIndex = (int)this.ScaleTune[(int)this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Scale_Type][(int)this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Scale_Key, 10];
                this.Part_Scale_TuneBComboBox.SelectedIndex = (int)this.ScaleTune[(int)this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Scale_Type][(int)this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Scale_Key, 11];
            }
            else
            {
                // Type combo index 0 shows the custom tunings that KeyScaleCustomDataSet stored.
                this.Part_Scale_TuneCComboBox.SelectedIndex = (int)this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Scale_TuneC;
                this.Part_Scale_TuneCSharpComboBox.SelectedIndex = (int)this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Scale_TuneCSharp;
                this.Part_Scale_TuneDComboBox.SelectedIndex = (int)this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Scale_TuneD;
                this.Part_Scale_TuneEFlatComboBox.SelectedIndex = (int)this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Scale_TuneEFlat;
                this.Part_Scale_TuneEComboBox.SelectedIndex = (int)this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Scale_TuneE;
                this.Part_Scale_TuneFComboBox.SelectedIndex = (int)this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Scale_TuneF;
                this.Part_Scale_TuneFSharpComboBox.SelectedIndex = (int)this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Scale_TuneFSharp;
                this.Part_Scale_TuneGComboBox.SelectedIndex = (int)this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Scale_TuneG;
                this.Part_Scale_TuneGSharpComboBox.SelectedIndex = (int)this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Scale_TuneGSharp;
                this.Part_Scale_TuneAComboBox.SelectedIndex = (int)this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Scale_TuneA;
                this.Part_Scale_TuneBFlatComboBox.SelectedIndex = (int)this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Scale_TuneBFlat;
                this.Part_Scale_TuneBComboBox.SelectedIndex = (int)this.Sav_PartPara[(int)this.Sav_StudioSetPara.SelectedPart].Scale_TuneB;
            }
            SetFlag = false;
        }

        /// <summary>
        /// Sets up rendering for images and envelope canvases, then prepares the message templates
        /// and the recorded buffers that RecordedMIDIDataSaveToFile and RecordedMIDIDataLoad use.
        /// </summary>
        private void OtherInitialize()
        {
            // Nearest-neighbour scaling and aliased edges keep these images from being smoothed or
            // anti-aliased when WPF scales them.
            RenderOptions.SetBitmapScalingMode((DependencyObject)this.PCMS_StructureType12Image, BitmapScalingMode.NearestNeighbor);
            RenderOptions.SetEdgeMode((DependencyObject)this.PCMS_StructureType12Image, EdgeMode.Aliased);
            RenderOptions.SetBitmapScalingMode((DependencyObject)this.PCMS_StructureType34Image, BitmapScalingMode.NearestNeighbor);
            RenderOptions.SetEdgeMode((DependencyObject)this.PCMS_StructureType34Image, EdgeMode.Aliased);
            RenderOptions.SetBitmapScalingMode((DependencyObject)this.SNA_OrganImage, BitmapScalingMode.NearestNeighbor);
            RenderOptions.SetEdgeMode((DependencyObject)this.SNA_OrganImage, EdgeMode.Aliased);
            RenderOptions.SetBitmapScalingMode((DependencyObject)this.MS_PartLRFBImage, BitmapScalingMode.NearestNeighbor);
            RenderOptions.SetEdgeMode((DependencyObject)this.MS_PartLRFBImage, EdgeMode.Aliased);
            // ClipToBounds stops anything drawn on these envelope and LFO canvases from painting
            // outside the canvas area.
            this.SNS_PitchEnv1Canvas.ClipToBounds = true;
            this.SNS_PitchEnv2Canvas.ClipToBounds = true;
            this.SNS_PitchEnv3Canvas.ClipToBounds = true;
            this.SNS_FilterEnv1Canvas.ClipToBounds = true;
            this.SNS_FilterEnv2Canvas.ClipToBounds = true;
            this.SNS_FilterEnv3Canvas.ClipToBounds = true;
            this.SNS_AMPEnv1Canvas.ClipToBounds = true;
            this.SNS_AMPEnv2Canvas.ClipToBounds = true;
            this.SNS_AMPEnv3Canvas.ClipToBounds = true;
            this.PCMS_PitchEnv1Canvas.ClipToBounds = true;
            this.PCMS_PitchEnv2Canvas.ClipToBounds = true;
            this.PCMS_PitchEnv3Canvas.ClipToBounds = true;
            this.PCMS_PitchEnv4Canvas.ClipToBounds = true;
            this.PCMS_TVFEnv1Canvas.ClipToBounds = true;
            this.PCMS_TVFEnv2Canvas.ClipToBounds = true;
            this.PCMS_TVFEnv3Canvas.ClipToBounds = true;
            this.PCMS_TVFEnv4Canvas.ClipToBounds = true;
            this.PCMS_TVAEnv1Canvas.ClipToBounds = true;
            this.PCMS_TVAEnv2Canvas.ClipToBounds = true;
            this.PCMS_TVAEnv3Canvas.ClipToBounds = true;
            this.PCMS_TVAEnv4Canvas.ClipToBounds = true;
            this.PCMS_StepLFO1Canvas.ClipToBounds = true;
            this.PCMS_StepLFO2Canvas.ClipToBounds = true;
            this.PCMS_StepLFO3Canvas.ClipToBounds = true;
            this.PCMS_StepLFO4Canvas.ClipToBounds = true;
            this.PCMD_PitchEnvCanvas.ClipToBounds = true;
            this.PCMD_TVFEnvCanvas.ClipToBounds = true;
            this.PCMD_TVAEnvCanvas.ClipToBounds = true;
            // Byte 2 of every template, and of SysexDataRequest, carries DeviceID. This must
            // happen before the loop below copies the header of SysexType1 into the records.
            SysexType1[2] = (byte)DeviceID;
            SysexType2[2] = (byte)DeviceID;
            SysexType3[2] = (byte)DeviceID;
            SysexType4[2] = (byte)DeviceID;
            SysexType8[2] = (byte)DeviceID;
            SysexType12[2] = (byte)DeviceID;
            SysexType16[2] = (byte)DeviceID;
            SysexDataRequest[2] = (byte)DeviceID;
            for (int part = 0; part < 16; ++part)
                PartToneChangedFlag[part] = false;

            // The first seven bytes of SysexType1, DeviceID included, become the header of every
            // record buffer. The inner partial loop runs to 88, the largest partial count. The
            // guards limit SNS to 3 partials, PCMS to 4 and SND to 62, while PCMD uses all 88.
            for (int i = 0; i < 7; ++i)
            {
                this.Rec_SystemCommon[i] = SysexType1[i];
                this.Rec_StudioSetCommon[i] = SysexType1[i];
                this.Rec_StudioSetCommonChorus[i] = SysexType1[i];
                this.Rec_StudioSetCommonReverb[i] = SysexType1[i];
                this.Rec_StudioSetCommonMS[i] = SysexType1[i];
                this.Rec_StudioSetMasterEQ[i] = SysexType1[i];
                for (int part = 0; part < 16; ++part)
                {
                    this.Rec_StudioSetMIDI[part, i] = SysexType1[i];
                    this.Rec_StudioSetPart[part, i] = SysexType1[i];
                    this.Rec_StudioSetPartEQ[part, i] = SysexType1[i];
                    this.Rec_SNA[part, i] = SysexType1[i];
                    this.Rec_SNS[part, i] = SysexType1[i];
                    this.Rec_SNS_MISC[part, i] = SysexType1[i];
                    this.Rec_SND[part, i] = SysexType1[i];
                    this.Rec_PCMS[part, i] = SysexType1[i];
                    this.Rec_PCMS_PMT[part, i] = SysexType1[i];
                    this.Rec_PCMS2[part, i] = SysexType1[i];
                    this.Rec_PCMD[part, i] = SysexType1[i];
                    this.Rec_PCMD2[part, i] = SysexType1[i];
                    this.Rec_MFX[part, i] = SysexType1[i];
                    this.Rec_CompEQ[part, i] = SysexType1[i];
                    for (int partial = 0; partial < 88; ++partial)
                    {
                        if (partial < 3)
                            this.Rec_SNS_Partial[part, partial, i] = SysexType1[i];
                        if (partial < 4)
                            this.Rec_PCMS_Partial[part, partial, i] = SysexType1[i];
                        if (partial < 62)
                            this.Rec_SND_Partial[part, partial, i] = SysexType1[i];
                        this.Rec_PCMD_Partial[part, partial, i] = SysexType1[i];
                    }
                }
            }
            // 247 goes into the last byte of each record, at an index one below the length that
            // the save and load methods use. For example, Rec_SystemCommon is written as 60 bytes
            // and its 247 sits at index 59, and each PCMD partial is 208 bytes with 247 at index
            // 207.
            this.Rec_SystemCommon[59] = (byte)247;
            this.Rec_StudioSetCommon[96] = (byte)247;
            this.Rec_StudioSetCommonChorus[96] = (byte)247;
            this.Rec_StudioSetCommonReverb[111] = (byte)247;
            this.Rec_StudioSetCommonMS[28] = (byte)247;
            this.Rec_StudioSetMasterEQ[19] = (byte)247;
            for (int part = 0; part < 16; ++part)
            {
                this.Rec_StudioSetMIDI[part, 13] = (byte)247;
                this.Rec_StudioSetPart[part, 89] = (byte)247;
                this.Rec_StudioSetPartEQ[part, 20] = (byte)247;
                this.Rec_SNA[part, 82] = (byte)247;
                this.Rec_SNS[part, 76] = (byte)247;
                this.Rec_SNS_MISC[part, 62] = (byte)247;
                this.Rec_SND[part, 32] = (byte)247;
                this.Rec_PCMS[part, 92] = (byte)247;
                this.Rec_PCMS_PMT[part, 53] = (byte)247;
                this.Rec_PCMS2[part, 72] = (byte)247;
                this.Rec_PCMD[part, 30] = (byte)247;
                this.Rec_PCMD2[part, 62] = (byte)247;
                this.Rec_MFX[part, 157] = (byte)247;
                this.Rec_CompEQ[part, 96] = (byte)247;
                // Uses the same partial-count guards as the header loop, so each partial record
                // gets its own end byte.
                for (int partial = 0; partial < 88; ++partial)
                {
                    if (partial < 3)
                        this.Rec_SNS_Partial[part, partial, 73] = (byte)247;
                    if (partial < 4)
                        this.Rec_PCMS_Partial[part, partial, 166] = (byte)247;
                    if (partial < 62)
                        this.Rec_SND_Partial[part, partial, 31] = (byte)247;
                    this.Rec_PCMD_Partial[part, partial, 207] = (byte)247;
                }
            }
        }

        /// <summary>
        /// Writes every recorded buffer as raw bytes, one byte per BinaryWriter.Write call, with no
        /// header or length fields, so the file layout is defined only by the loop order and counts
        /// here. The six common records come first, 415 bytes in all. Then, for each of the 16
        /// parts, 22128 bytes follow, for 354463 bytes in total. The per-part order is MIDI, part,
        /// part EQ, SNA, SNS, SNS partials, SNS misc, SND, SND partials, PCMS, PMT, PCMS partials,
        /// PCMS2, PCMD, PCMD partials, PCMD2, MFX and CompEQ.
        /// </summary>
        private void RecordedMIDIDataSaveToFile()
        {
            // FileMode.Create replaces any existing file. The Integra_7Editor folder under the
            // local application data folder has to exist already, or the constructor throws.
            FileStream fileStream = new FileStream(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Integra_7Editor\\MIDIDampData.bin", FileMode.Create, FileAccess.ReadWrite);
            BinaryWriter binaryWriter = new BinaryWriter((Stream)fileStream);
            for (int i = 0; i < 60; ++i)
                binaryWriter.Write(this.Rec_SystemCommon[i]);
            for (int i = 0; i < 97; ++i)
                binaryWriter.Write(this.Rec_StudioSetCommon[i]);
            for (int i = 0; i < 97; ++i)
                binaryWriter.Write(this.Rec_StudioSetCommonChorus[i]);
            for (int i = 0; i < 112; ++i)
                binaryWriter.Write(this.Rec_StudioSetCommonReverb[i]);
            for (int i = 0; i < 29; ++i)
                binaryWriter.Write(this.Rec_StudioSetCommonMS[i]);
            for (int i = 0; i < 20; ++i)
                binaryWriter.Write(this.Rec_StudioSetMasterEQ[i]);
            // Any change to a count or to the order here must be made identically in
            // RecordedMIDIDataLoad, which reads the file back with the same loops.
            for (int part = 0; part < 16; ++part)
            {
                for (int i = 0; i < 14; ++i)
                    binaryWriter.Write(this.Rec_StudioSetMIDI[part, i]);
                for (int i = 0; i < 90; ++i)
                    binaryWriter.Write(this.Rec_StudioSetPart[part, i]);
                for (int i = 0; i < 21; ++i)
                    binaryWriter.Write(this.Rec_StudioSetPartEQ[part, i]);
                for (int i = 0; i < 83; ++i)
                    binaryWriter.Write(this.Rec_SNA[part, i]);
                for (int i = 0; i < 77; ++i)
                    binaryWriter.Write(this.Rec_SNS[part, i]);
                for (int partial = 0; partial < 3; ++partial)
                {
                    for (int i = 0; i < 74; ++i)
                        binaryWriter.Write(this.Rec_SNS_Partial[part, partial, i]);
                }
                for (int i = 0; i < 63; ++i)
                    binaryWriter.Write(this.Rec_SNS_MISC[part, i]);
                for (int i = 0; i < 33; ++i)
                    binaryWriter.Write(this.Rec_SND[part, i]);
                for (int partial = 0; partial < 62; ++partial)
                {
                    for (int i = 0; i < 32; ++i)
                        binaryWriter.Write(this.Rec_SND_Partial[part, partial, i]);
                }
                for (int i = 0; i < 93; ++i)
                    binaryWriter.Write(this.Rec_PCMS[part, i]);
                for (int i = 0; i < 54; ++i)
                    binaryWriter.Write(this.Rec_PCMS_PMT[part, i]);
                for (int partial = 0; partial < 4; ++partial)
                {
                    for (int i = 0; i < 167; ++i)
                        binaryWriter.Write(this.Rec_PCMS_Partial[part, partial, i]);
                }
                for (int i = 0; i < 73; ++i)
                    binaryWriter.Write(this.Rec_PCMS2[part, i]);
                for (int i = 0; i < 31; ++i)
                    binaryWriter.Write(this.Rec_PCMD[part, i]);
                // The 88 PCMD partials of 208 bytes each make up 18304 of each part's 22128 bytes.
                for (int partial = 0; partial < 88; ++partial)
                {
                    for (int i = 0; i < 208; ++i)
                        binaryWriter.Write(this.Rec_PCMD_Partial[part, partial, i]);
                }
                for (int i = 0; i < 63; ++i)
                    binaryWriter.Write(this.Rec_PCMD2[part, i]);
                for (int i = 0; i < 158; ++i)
                    binaryWriter.Write(this.Rec_MFX[part, i]);
                for (int i = 0; i < 97; ++i)
                    binaryWriter.Write(this.Rec_CompEQ[part, i]);
            }
            // Closing the FileStream flushes its buffered bytes to the file and releases the
            // handle.
            fileStream.Close();
        }

        /// <summary>
        /// Reads the file written by RecordedMIDIDataSaveToFile back into the same buffers, with
        /// the same order and counts. The whole file is copied into memory first, so the file
        /// handle is released before any parsing. A file shorter than 354463 bytes makes ReadByte
        /// throw EndOfStreamException partway through, leaving the buffers read so far already
        /// overwritten. Bytes past that length are ignored, and a missing file makes File.Open
        /// throw.
        /// </summary>
        private void RecordedMIDIDataLoad()
        {
            string path = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Integra_7Editor\\MIDIDampData.bin";
            MemoryStream memoryStream = new MemoryStream();
            FileStream fileStream = File.Open(path, FileMode.Open, FileAccess.Read);
            fileStream.CopyTo((Stream)memoryStream);
            fileStream.Close();
            BinaryReader binaryReader = new BinaryReader((Stream)memoryStream);
            // CopyTo leaves the memory stream positioned at its end, so it is rewound first.
            // Without this, the first ReadByte would hit the end of the stream.
            memoryStream.Seek(0L, SeekOrigin.Begin);
            for (int i = 0; i < 60; ++i)
                this.Rec_SystemCommon[i] = binaryReader.ReadByte();
            for (int i = 0; i < 97; ++i)
                this.Rec_StudioSetCommon[i] = binaryReader.ReadByte();
            for (int i = 0; i < 97; ++i)
                this.Rec_StudioSetCommonChorus[i] = binaryReader.ReadByte();
            for (int i = 0; i < 112; ++i)
                this.Rec_StudioSetCommonReverb[i] = binaryReader.ReadByte();
            for (int i = 0; i < 29; ++i)
                this.Rec_StudioSetCommonMS[i] = binaryReader.ReadByte();
            for (int i = 0; i < 20; ++i)
                this.Rec_StudioSetMasterEQ[i] = binaryReader.ReadByte();
            // The per-part loop mirrors the save layout exactly, including the partial counts 3,
            // 62, 4 and 88, and must stay in step with it.
            for (int part = 0; part < 16; ++part)
            {
                for (int i = 0; i < 14; ++i)
                    this.Rec_StudioSetMIDI[part, i] = binaryReader.ReadByte();
                for (int i = 0; i < 90; ++i)
                    this.Rec_StudioSetPart[part, i] = binaryReader.ReadByte();
                for (int i = 0; i < 21; ++i)
                    this.Rec_StudioSetPartEQ[part, i] = binaryReader.ReadByte();
                for (int i = 0; i < 83; ++i)
                    this.Rec_SNA[part, i] = binaryReader.ReadByte();
                for (int i = 0; i < 77; ++i)
                    this.Rec_SNS[part, i] = binaryReader.ReadByte();
                for (int partial = 0; partial < 3; ++partial)
                {
                    for (int i = 0; i < 74; ++i)
                        this.Rec_SNS_Partial[part, partial, i] = binaryReader.ReadByte();
                }
                for (int i = 0; i < 63; ++i)
                    this.Rec_SNS_MISC[part, i] = binaryReader.ReadByte();
                for (int i = 0; i < 33; ++i)
                    this.Rec_SND[part, i] = binaryReader.ReadByte();
                for (int partial = 0; partial < 62; ++partial)
                {
                    for (int i = 0; i < 32; ++i)
                        this.Rec_SND_Partial[part, partial, i] = binaryReader.ReadByte();
                }
                for (int i = 0; i < 93; ++i)
                    this.Rec_PCMS[part, i] = binaryReader.ReadByte();
                for (int i = 0; i < 54; ++i)
                    this.Rec_PCMS_PMT[part, i] = binaryReader.ReadByte();
                for (int partial = 0; partial < 4; ++partial)
                {
                    for (int i = 0; i < 167; ++i)
                        this.Rec_PCMS_Partial[part, partial, i] = binaryReader.ReadByte();
                }
                for (int i = 0; i < 73; ++i)
                    this.Rec_PCMS2[part, i] = binaryReader.ReadByte();
                for (int i = 0; i < 31; ++i)
                    this.Rec_PCMD[part, i] = binaryReader.ReadByte();
                for (int partial = 0; partial < 88; ++partial)
                {
                    for (int i = 0; i < 208; ++i)
                        this.Rec_PCMD_Partial[part, partial, i] = binaryReader.ReadByte();
                }
                for (int i = 0; i < 63; ++i)
                    this.Rec_PCMD2[part, i] = binaryReader.ReadByte();
                for (int i = 0; i < 158; ++i)
                    this.Rec_MFX[part, i] = binaryReader.ReadByte();
                for (int i = 0; i < 97; ++i)
                    this.Rec_CompEQ[part, i] = binaryReader.ReadByte();
            }
            memoryStream.Close();
        }
    }
}
