/*
 * Refreshes the part view's per-part controls from the stored part parameters, one way from data
 * to screen. For each of sixteen parts, the saved filter and envelope offsets, scale type and key,
 * MIDI receive switches and velocity curve in Sav_PartPara are copied into matching combo boxes
 * and check boxes. Each setting gets a sixteen-element control array in which slot i is the
 * control for part i+1, and the array is walked in step with Sav_PartPara[i]. Nothing is written
 * back to Sav_PartPara, and it must already hold at least sixteen entries before this runs.
 */
namespace Integra_7Editor {
    public partial class MainWindow : System.Windows.Window, System.IDisposable, System.Windows.Markup.IComponentConnector {
        /// <summary>
        /// Pushes every stored per-part value into its control, one setting at a time. Assigning
        /// SelectedIndex or IsChecked from code raises the same change events as user input when
        /// the value differs, so any handlers attached to these controls also run during this
        /// refresh.
        /// </summary>
        private void PartViewOffsetScaleMIDIParaDataSet() {
            // The order of names in each array is the part mapping: index 0 is the "01" control
            // and pairs with Sav_PartPara[0]. Swapping two entries would show one part's value
            // under another part's column.
            var cutoffBoxes = new System.Windows.Controls.ComboBox[] {
                PartView_Cutoff01ComboBox, PartView_Cutoff02ComboBox, PartView_Cutoff03ComboBox, PartView_Cutoff04ComboBox,
                PartView_Cutoff05ComboBox, PartView_Cutoff06ComboBox, PartView_Cutoff07ComboBox, PartView_Cutoff08ComboBox,
                PartView_Cutoff09ComboBox, PartView_Cutoff10ComboBox, PartView_Cutoff11ComboBox, PartView_Cutoff12ComboBox,
                PartView_Cutoff13ComboBox, PartView_Cutoff14ComboBox, PartView_Cutoff15ComboBox, PartView_Cutoff16ComboBox };
            // The stored number is used directly as a list position, so each box's items must be
            // listed in the same order as the stored encoding. For example, a stored value of 3
            // selects the fourth item. The int cast is needed because SelectedIndex is an int.
            for (int part = 0; part < cutoffBoxes.Length; part++)
                cutoffBoxes[part].SelectedIndex = (int)Sav_PartPara[part].Offset_Cutoff;

            // Resonance offsets follow the same pattern: the stored value becomes the item
            // position in each part's box.
            var resoBoxes = new System.Windows.Controls.ComboBox[] {
                PartView_Reso01ComboBox, PartView_Reso02ComboBox, PartView_Reso03ComboBox, PartView_Reso04ComboBox,
                PartView_Reso05ComboBox, PartView_Reso06ComboBox, PartView_Reso07ComboBox, PartView_Reso08ComboBox,
                PartView_Reso09ComboBox, PartView_Reso10ComboBox, PartView_Reso11ComboBox, PartView_Reso12ComboBox,
                PartView_Reso13ComboBox, PartView_Reso14ComboBox, PartView_Reso15ComboBox, PartView_Reso16ComboBox };
            // The loop bound comes from the control array, so Sav_PartPara is read at indexes 0
            // through 15. Fewer entries would throw before the remaining parts are filled.
            for (int part = 0; part < resoBoxes.Length; part++)
                resoBoxes[part].SelectedIndex = (int)Sav_PartPara[part].Offset_Reso;

            // Attack offsets are loaded in the same way, one box per part.
            var attackBoxes = new System.Windows.Controls.ComboBox[] {
                PartView_Attack01ComboBox, PartView_Attack02ComboBox, PartView_Attack03ComboBox, PartView_Attack04ComboBox,
                PartView_Attack05ComboBox, PartView_Attack06ComboBox, PartView_Attack07ComboBox, PartView_Attack08ComboBox,
                PartView_Attack09ComboBox, PartView_Attack10ComboBox, PartView_Attack11ComboBox, PartView_Attack12ComboBox,
                PartView_Attack13ComboBox, PartView_Attack14ComboBox, PartView_Attack15ComboBox, PartView_Attack16ComboBox };
            for (int part = 0; part < attackBoxes.Length; part++)
                attackBoxes[part].SelectedIndex = (int)Sav_PartPara[part].Offset_Attack;

            // Decay offsets are loaded in the same way as attack.
            var decayBoxes = new System.Windows.Controls.ComboBox[] {
                PartView_Decay01ComboBox, PartView_Decay02ComboBox, PartView_Decay03ComboBox, PartView_Decay04ComboBox,
                PartView_Decay05ComboBox, PartView_Decay06ComboBox, PartView_Decay07ComboBox, PartView_Decay08ComboBox,
                PartView_Decay09ComboBox, PartView_Decay10ComboBox, PartView_Decay11ComboBox, PartView_Decay12ComboBox,
                PartView_Decay13ComboBox, PartView_Decay14ComboBox, PartView_Decay15ComboBox, PartView_Decay16ComboBox };
            for (int part = 0; part < decayBoxes.Length; part++)
                decayBoxes[part].SelectedIndex = (int)Sav_PartPara[part].Offset_Decay;

            // Release offsets finish the envelope group. All five offset groups rely on item order
            // matching the stored numbers.
            var releaseBoxes = new System.Windows.Controls.ComboBox[] {
                PartView_Release01ComboBox, PartView_Release02ComboBox, PartView_Release03ComboBox, PartView_Release04ComboBox,
                PartView_Release05ComboBox, PartView_Release06ComboBox, PartView_Release07ComboBox, PartView_Release08ComboBox,
                PartView_Release09ComboBox, PartView_Release10ComboBox, PartView_Release11ComboBox, PartView_Release12ComboBox,
                PartView_Release13ComboBox, PartView_Release14ComboBox, PartView_Release15ComboBox, PartView_Release16ComboBox };
            for (int part = 0; part < releaseBoxes.Length; part++)
                releaseBoxes[part].SelectedIndex = (int)Sav_PartPara[part].Offset_Release;

            // The scale type for each part is shown through the same index-to-item mapping as the
            // offsets.
            var scaleTypeBoxes = new System.Windows.Controls.ComboBox[] {
                PartView_ScaleType01ComboBox, PartView_ScaleType02ComboBox, PartView_ScaleType03ComboBox, PartView_ScaleType04ComboBox,
                PartView_ScaleType05ComboBox, PartView_ScaleType06ComboBox, PartView_ScaleType07ComboBox, PartView_ScaleType08ComboBox,
                PartView_ScaleType09ComboBox, PartView_ScaleType10ComboBox, PartView_ScaleType11ComboBox, PartView_ScaleType12ComboBox,
                PartView_ScaleType13ComboBox, PartView_ScaleType14ComboBox, PartView_ScaleType15ComboBox, PartView_ScaleType16ComboBox };
            for (int part = 0; part < scaleTypeBoxes.Length; part++)
                scaleTypeBoxes[part].SelectedIndex = (int)Sav_PartPara[part].Scale_Type;

            // Scale key selects an item by its stored position, so the key list's item order must
            // match the stored key numbering.
            var keyBoxes = new System.Windows.Controls.ComboBox[] {
                PartView_Key01ComboBox, PartView_Key02ComboBox, PartView_Key03ComboBox, PartView_Key04ComboBox,
                PartView_Key05ComboBox, PartView_Key06ComboBox, PartView_Key07ComboBox, PartView_Key08ComboBox,
                PartView_Key09ComboBox, PartView_Key10ComboBox, PartView_Key11ComboBox, PartView_Key12ComboBox,
                PartView_Key13ComboBox, PartView_Key14ComboBox, PartView_Key15ComboBox, PartView_Key16ComboBox };
            for (int part = 0; part < keyBoxes.Length; part++)
                keyBoxes[part].SelectedIndex = (int)Sav_PartPara[part].Scale_Key;

            // The MIDI receive switches are plain booleans shown in check boxes. Wrapping each
            // value in a Nullable<bool> lets it be assigned to IsChecked, which is bool?. Because
            // a real true or false is always supplied, these boxes end up checked or unchecked,
            // never in the indeterminate state.
            var progChangeChecks = new System.Windows.Controls.CheckBox[] {
                PartView_PC01CheckBox, PartView_PC02CheckBox, PartView_PC03CheckBox, PartView_PC04CheckBox,
                PartView_PC05CheckBox, PartView_PC06CheckBox, PartView_PC07CheckBox, PartView_PC08CheckBox,
                PartView_PC09CheckBox, PartView_PC10CheckBox, PartView_PC11CheckBox, PartView_PC12CheckBox,
                PartView_PC13CheckBox, PartView_PC14CheckBox, PartView_PC15CheckBox, PartView_PC16CheckBox };
            // A true MIDI_RxProgChange checks the part's box and false clears it, with no other
            // state.
            for (int part = 0; part < progChangeChecks.Length; part++)
                progChangeChecks[part].IsChecked = new System.Nullable<bool>(Sav_PartPara[part].MIDI_RxProgChange);

            // Bank select receive is mirrored in the same way, one check box per part.
            var bankSelChecks = new System.Windows.Controls.CheckBox[] {
                PartView_BS01CheckBox, PartView_BS02CheckBox, PartView_BS03CheckBox, PartView_BS04CheckBox,
                PartView_BS05CheckBox, PartView_BS06CheckBox, PartView_BS07CheckBox, PartView_BS08CheckBox,
                PartView_BS09CheckBox, PartView_BS10CheckBox, PartView_BS11CheckBox, PartView_BS12CheckBox,
                PartView_BS13CheckBox, PartView_BS14CheckBox, PartView_BS15CheckBox, PartView_BS16CheckBox };
            for (int part = 0; part < bankSelChecks.Length; part++)
                bankSelChecks[part].IsChecked = new System.Nullable<bool>(Sav_PartPara[part].MIDI_RxBankSel);

            // Pitch bend receive uses the same true/false mapping.
            var pitchBendChecks = new System.Windows.Controls.CheckBox[] {
                PartView_PB01CheckBox, PartView_PB02CheckBox, PartView_PB03CheckBox, PartView_PB04CheckBox,
                PartView_PB05CheckBox, PartView_PB06CheckBox, PartView_PB07CheckBox, PartView_PB08CheckBox,
                PartView_PB09CheckBox, PartView_PB10CheckBox, PartView_PB11CheckBox, PartView_PB12CheckBox,
                PartView_PB13CheckBox, PartView_PB14CheckBox, PartView_PB15CheckBox, PartView_PB16CheckBox };
            for (int part = 0; part < pitchBendChecks.Length; part++)
                pitchBendChecks[part].IsChecked = new System.Nullable<bool>(Sav_PartPara[part].MIDI_RxPitchBend);

            // Polyphonic key pressure receive is driven by MIDI_RxPolyKeyPress.
            var polyKeyPressChecks = new System.Windows.Controls.CheckBox[] {
                PartView_PA01CheckBox, PartView_PA02CheckBox, PartView_PA03CheckBox, PartView_PA04CheckBox,
                PartView_PA05CheckBox, PartView_PA06CheckBox, PartView_PA07CheckBox, PartView_PA08CheckBox,
                PartView_PA09CheckBox, PartView_PA10CheckBox, PartView_PA11CheckBox, PartView_PA12CheckBox,
                PartView_PA13CheckBox, PartView_PA14CheckBox, PartView_PA15CheckBox, PartView_PA16CheckBox };
            for (int part = 0; part < polyKeyPressChecks.Length; part++)
                polyKeyPressChecks[part].IsChecked = new System.Nullable<bool>(Sav_PartPara[part].MIDI_RxPolyKeyPress);

            // Channel pressure receive is driven by MIDI_RxChPress.
            var chPressChecks = new System.Windows.Controls.CheckBox[] {
                PartView_CA01CheckBox, PartView_CA02CheckBox, PartView_CA03CheckBox, PartView_CA04CheckBox,
                PartView_CA05CheckBox, PartView_CA06CheckBox, PartView_CA07CheckBox, PartView_CA08CheckBox,
                PartView_CA09CheckBox, PartView_CA10CheckBox, PartView_CA11CheckBox, PartView_CA12CheckBox,
                PartView_CA13CheckBox, PartView_CA14CheckBox, PartView_CA15CheckBox, PartView_CA16CheckBox };
            for (int part = 0; part < chPressChecks.Length; part++)
                chPressChecks[part].IsChecked = new System.Nullable<bool>(Sav_PartPara[part].MIDI_RxChPress);

            // Modulation receive is mirrored per part like the other switches.
            var modulationChecks = new System.Windows.Controls.CheckBox[] {
                PartView_Mod01CheckBox, PartView_Mod02CheckBox, PartView_Mod03CheckBox, PartView_Mod04CheckBox,
                PartView_Mod05CheckBox, PartView_Mod06CheckBox, PartView_Mod07CheckBox, PartView_Mod08CheckBox,
                PartView_Mod09CheckBox, PartView_Mod10CheckBox, PartView_Mod11CheckBox, PartView_Mod12CheckBox,
                PartView_Mod13CheckBox, PartView_Mod14CheckBox, PartView_Mod15CheckBox, PartView_Mod16CheckBox };
            for (int part = 0; part < modulationChecks.Length; part++)
                modulationChecks[part].IsChecked = new System.Nullable<bool>(Sav_PartPara[part].MIDI_RxModulation);

            // Volume receive fills the volume check boxes.
            var volumeChecks = new System.Windows.Controls.CheckBox[] {
                PartView_Vol01CheckBox, PartView_Vol02CheckBox, PartView_Vol03CheckBox, PartView_Vol04CheckBox,
                PartView_Vol05CheckBox, PartView_Vol06CheckBox, PartView_Vol07CheckBox, PartView_Vol08CheckBox,
                PartView_Vol09CheckBox, PartView_Vol10CheckBox, PartView_Vol11CheckBox, PartView_Vol12CheckBox,
                PartView_Vol13CheckBox, PartView_Vol14CheckBox, PartView_Vol15CheckBox, PartView_Vol16CheckBox };
            for (int part = 0; part < volumeChecks.Length; part++)
                volumeChecks[part].IsChecked = new System.Nullable<bool>(Sav_PartPara[part].MIDI_RxVolume);

            // Pan receive fills the pan check boxes.
            var panChecks = new System.Windows.Controls.CheckBox[] {
                PartView_Pan01CheckBox, PartView_Pan02CheckBox, PartView_Pan03CheckBox, PartView_Pan04CheckBox,
                PartView_Pan05CheckBox, PartView_Pan06CheckBox, PartView_Pan07CheckBox, PartView_Pan08CheckBox,
                PartView_Pan09CheckBox, PartView_Pan10CheckBox, PartView_Pan11CheckBox, PartView_Pan12CheckBox,
                PartView_Pan13CheckBox, PartView_Pan14CheckBox, PartView_Pan15CheckBox, PartView_Pan16CheckBox };
            for (int part = 0; part < panChecks.Length; part++)
                panChecks[part].IsChecked = new System.Nullable<bool>(Sav_PartPara[part].MIDI_RxPan);

            // Expression receive fills the expression check boxes.
            var expressionChecks = new System.Windows.Controls.CheckBox[] {
                PartView_Exp01CheckBox, PartView_Exp02CheckBox, PartView_Exp03CheckBox, PartView_Exp04CheckBox,
                PartView_Exp05CheckBox, PartView_Exp06CheckBox, PartView_Exp07CheckBox, PartView_Exp08CheckBox,
                PartView_Exp09CheckBox, PartView_Exp10CheckBox, PartView_Exp11CheckBox, PartView_Exp12CheckBox,
                PartView_Exp13CheckBox, PartView_Exp14CheckBox, PartView_Exp15CheckBox, PartView_Exp16CheckBox };
            for (int part = 0; part < expressionChecks.Length; part++)
                expressionChecks[part].IsChecked = new System.Nullable<bool>(Sav_PartPara[part].MIDI_RxExpression);

            // These check boxes are filled from MIDI_RxHold_1. Of the fields read here, it is the
            // one that carries a numbered suffix.
            var holdChecks = new System.Windows.Controls.CheckBox[] {
                PartView_Hold01CheckBox, PartView_Hold02CheckBox, PartView_Hold03CheckBox, PartView_Hold04CheckBox,
                PartView_Hold05CheckBox, PartView_Hold06CheckBox, PartView_Hold07CheckBox, PartView_Hold08CheckBox,
                PartView_Hold09CheckBox, PartView_Hold10CheckBox, PartView_Hold11CheckBox, PartView_Hold12CheckBox,
                PartView_Hold13CheckBox, PartView_Hold14CheckBox, PartView_Hold15CheckBox, PartView_Hold16CheckBox };
            for (int part = 0; part < holdChecks.Length; part++)
                holdChecks[part].IsChecked = new System.Nullable<bool>(Sav_PartPara[part].MIDI_RxHold_1);

            // The velocity curve is the last setting loaded and goes back to combo boxes. Like the
            // earlier combo groups, its stored number is used directly as the item position.
            var veloCurveBoxes = new System.Windows.Controls.ComboBox[] {
                PartView_VeloCrv01ComboBox, PartView_VeloCrv02ComboBox, PartView_VeloCrv03ComboBox, PartView_VeloCrv04ComboBox,
                PartView_VeloCrv05ComboBox, PartView_VeloCrv06ComboBox, PartView_VeloCrv07ComboBox, PartView_VeloCrv08ComboBox,
                PartView_VeloCrv09ComboBox, PartView_VeloCrv10ComboBox, PartView_VeloCrv11ComboBox, PartView_VeloCrv12ComboBox,
                PartView_VeloCrv13ComboBox, PartView_VeloCrv14ComboBox, PartView_VeloCrv15ComboBox, PartView_VeloCrv16ComboBox };
            // This is the final loop. Once it ends, every control group for all sixteen parts
            // reflects Sav_PartPara as it stood at the time of the call.
            for (int part = 0; part < veloCurveBoxes.Length; part++)
                veloCurveBoxes[part].SelectedIndex = (int)Sav_PartPara[part].MIDI_VeloCurve;
        }
    }
}
