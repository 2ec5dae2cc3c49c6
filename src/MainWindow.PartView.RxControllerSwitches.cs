/*
 * Keeps per-part on/off switches from the part view in step with Sav_PartPara and passes each
 * change on through SendMIDIData. Every handler does two steps for one part and one flag. It
 * writes true or false into one bool field of Sav_PartPara at a fixed index, then calls
 * SendMIDIData with a parameter name string, the matching number (1 for true, 0 for false) and the
 * same index. The index is the two-digit number in the handler's name minus one, so controls 01 to
 * 16 map to indexes 0 to 15. The handlers share only the Sav_PartPara array, and none relies on
 * another having run first.
 */
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Media3D;

namespace Integra_7Editor
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Off handler for the MIDI_RxChPress flag of control CA04, which maps to index 3 (4 minus
        /// 1). WPF raises Unchecked when IsChecked changes to false, whether by a click or by code.
        /// Setting it from code therefore runs this same store-and-send path.
        /// </summary>
        private void PartView_CA04CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // The saved copy is written before the send. If SendMIDIData throws, this field has
            // already been changed and keeps the new value.
            Sav_PartPara[3].MIDI_RxChPress = false;
            // The arguments are the parameter name, the value 0 for off and part index 3. The
            // index must equal the Sav_PartPara index on the line above, or the stored flag and
            // the sent value would describe different parts.
            SendMIDIData("PartPara_RxChPress", 0, 3);
        }

        private void PartView_CA05CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[4].MIDI_RxChPress = false;
            SendMIDIData("PartPara_RxChPress", 0, 4);
        }

        /// <summary>
        /// CA06 maps to index 5. In this group each control number minus one gives both the array
        /// index and the last argument.
        /// </summary>
        private void PartView_CA06CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[5].MIDI_RxChPress = false;
            SendMIDIData("PartPara_RxChPress", 0, 5);
        }

        private void PartView_CA07CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[6].MIDI_RxChPress = false;
            SendMIDIData("PartPara_RxChPress", 0, 6);
        }

        private void PartView_CA08CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[7].MIDI_RxChPress = false;
            SendMIDIData("PartPara_RxChPress", 0, 7);
        }

        private void PartView_CA09CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[8].MIDI_RxChPress = false;
            SendMIDIData("PartPara_RxChPress", 0, 8);
        }

        /// <summary>
        /// CA10 maps to index 9, the first two-digit control in this group. The name keeps the
        /// leading zero pattern, so CA10 is 10 and not 1.
        /// </summary>
        private void PartView_CA10CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[9].MIDI_RxChPress = false;
            SendMIDIData("PartPara_RxChPress", 0, 9);
        }

        private void PartView_CA11CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[10].MIDI_RxChPress = false;
            SendMIDIData("PartPara_RxChPress", 0, 10);
        }

        private void PartView_CA12CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[11].MIDI_RxChPress = false;
            SendMIDIData("PartPara_RxChPress", 0, 11);
        }

        private void PartView_CA13CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[12].MIDI_RxChPress = false;
            SendMIDIData("PartPara_RxChPress", 0, 12);
        }

        private void PartView_CA14CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[13].MIDI_RxChPress = false;
            SendMIDIData("PartPara_RxChPress", 0, 13);
        }

        private void PartView_CA15CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[14].MIDI_RxChPress = false;
            SendMIDIData("PartPara_RxChPress", 0, 14);
        }

        /// <summary>
        /// CA16 is the last part, index 15, the highest valid index for a 16-entry mapping. A
        /// seventeenth control would need index 16, which this naming scheme does not reach.
        /// </summary>
        private void PartView_CA16CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Writing false here and sending 0 below keep the stored flag and the sent number in
            // agreement for part index 15.
            Sav_PartPara[15].MIDI_RxChPress = false;
            // The last argument is 15, the same index used for Sav_PartPara just above.
            SendMIDIData("PartPara_RxChPress", 0, 15);
        }
        
        /// <summary>
        /// Start of the MIDI_RxModulation handlers: 16 Checked handlers first, then 16 Unchecked
        /// ones. Mod01 maps to index 0, the first part. WPF raises Checked only when IsChecked
        /// actually changes to true. Setting it to true while it is already true raises nothing and
        /// sends nothing.
        /// </summary>
        private void PartView_Mod01CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Turning the box on sets the saved flag to true for part index 0.
            Sav_PartPara[0].MIDI_RxModulation = true;
            // 1 is sent for on. Across this file a true field is paired with 1 and a false field
            // with 0.
            SendMIDIData("PartPara_RxModulation", 1, 0);
        }

        private void PartView_Mod02CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[1].MIDI_RxModulation = true;
            SendMIDIData("PartPara_RxModulation", 1, 1);
        }

        private void PartView_Mod03CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[2].MIDI_RxModulation = true;
            SendMIDIData("PartPara_RxModulation", 1, 2);
        }

        private void PartView_Mod04CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[3].MIDI_RxModulation = true;
            SendMIDIData("PartPara_RxModulation", 1, 3);
        }

        private void PartView_Mod05CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[4].MIDI_RxModulation = true;
            SendMIDIData("PartPara_RxModulation", 1, 4);
        }

        private void PartView_Mod06CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[5].MIDI_RxModulation = true;
            SendMIDIData("PartPara_RxModulation", 1, 5);
        }

        private void PartView_Mod07CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[6].MIDI_RxModulation = true;
            SendMIDIData("PartPara_RxModulation", 1, 6);
        }

        private void PartView_Mod08CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[7].MIDI_RxModulation = true;
            SendMIDIData("PartPara_RxModulation", 1, 7);
        }

        /// <summary>
        /// Mod09 gives index 8. Worked example: the name number 09 minus one is 8, used both for
        /// Sav_PartPara[8] and as the third argument.
        /// </summary>
        private void PartView_Mod09CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[8].MIDI_RxModulation = true;
            SendMIDIData("PartPara_RxModulation", 1, 8);
        }

        private void PartView_Mod10CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[9].MIDI_RxModulation = true;
            SendMIDIData("PartPara_RxModulation", 1, 9);
        }

        private void PartView_Mod11CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[10].MIDI_RxModulation = true;
            SendMIDIData("PartPara_RxModulation", 1, 10);
        }

        private void PartView_Mod12CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[11].MIDI_RxModulation = true;
            SendMIDIData("PartPara_RxModulation", 1, 11);
        }

        private void PartView_Mod13CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[12].MIDI_RxModulation = true;
            SendMIDIData("PartPara_RxModulation", 1, 12);
        }

        private void PartView_Mod14CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[13].MIDI_RxModulation = true;
            SendMIDIData("PartPara_RxModulation", 1, 13);
        }

        private void PartView_Mod15CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[14].MIDI_RxModulation = true;
            SendMIDIData("PartPara_RxModulation", 1, 14);
        }

        /// <summary>
        /// Mod16 is the last modulation on handler, index 15.
        /// </summary>
        private void PartView_Mod16CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[15].MIDI_RxModulation = true;
            SendMIDIData("PartPara_RxModulation", 1, 15);
        }

        /// <summary>
        /// Matching off handler for Mod01. It mirrors the on handler at index 0 with false and 0 in
        /// place of true and 1. A check followed by an uncheck leaves
        /// Sav_PartPara[0].MIDI_RxModulation false and sends 1 and then 0.
        /// </summary>
        private void PartView_Mod01CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // The stored flag is cleared before SendMIDIData is called, the same order as the on
            // handler.
            Sav_PartPara[0].MIDI_RxModulation = false;
            // 0 means off; the parameter name and index 0 are the same as in the on handler, so
            // the pair differs only in the value.
            SendMIDIData("PartPara_RxModulation", 0, 0);
        }

        private void PartView_Mod02CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[1].MIDI_RxModulation = false;
            SendMIDIData("PartPara_RxModulation", 0, 1);
        }

        private void PartView_Mod03CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[2].MIDI_RxModulation = false;
            SendMIDIData("PartPara_RxModulation", 0, 2);
        }

        private void PartView_Mod04CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[3].MIDI_RxModulation = false;
            SendMIDIData("PartPara_RxModulation", 0, 3);
        }

        private void PartView_Mod05CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[4].MIDI_RxModulation = false;
            SendMIDIData("PartPara_RxModulation", 0, 4);
        }

        private void PartView_Mod06CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[5].MIDI_RxModulation = false;
            SendMIDIData("PartPara_RxModulation", 0, 5);
        }

        private void PartView_Mod07CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[6].MIDI_RxModulation = false;
            SendMIDIData("PartPara_RxModulation", 0, 6);
        }

        private void PartView_Mod08CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[7].MIDI_RxModulation = false;
            SendMIDIData("PartPara_RxModulation", 0, 7);
        }

        /// <summary>
        /// Mod09 off gives index 8, matching the Mod09 on handler so both events for one box touch
        /// the same part.
        /// </summary>
        private void PartView_Mod09CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[8].MIDI_RxModulation = false;
            SendMIDIData("PartPara_RxModulation", 0, 8);
        }

        private void PartView_Mod10CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[9].MIDI_RxModulation = false;
            SendMIDIData("PartPara_RxModulation", 0, 9);
        }

        private void PartView_Mod11CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[10].MIDI_RxModulation = false;
            SendMIDIData("PartPara_RxModulation", 0, 10);
        }

        private void PartView_Mod12CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[11].MIDI_RxModulation = false;
            SendMIDIData("PartPara_RxModulation", 0, 11);
        }

        private void PartView_Mod13CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[12].MIDI_RxModulation = false;
            SendMIDIData("PartPara_RxModulation", 0, 12);
        }

        private void PartView_Mod14CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[13].MIDI_RxModulation = false;
            SendMIDIData("PartPara_RxModulation", 0, 13);
        }

        private void PartView_Mod15CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[14].MIDI_RxModulation = false;
            SendMIDIData("PartPara_RxModulation", 0, 14);
        }

        /// <summary>
        /// Mod16 off closes the modulation group at index 15. From here each flag follows the same
        /// on-then-off layout.
        /// </summary>
        private void PartView_Mod16CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[15].MIDI_RxModulation = false;
            SendMIDIData("PartPara_RxModulation", 0, 15);
        }

        /// <summary>
        /// Start of the MIDI_RxVolume handlers: 16 on handlers followed by 16 off handlers. Vol01
        /// maps to index 0.
        /// </summary>
        private void PartView_Vol01CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Only the volume flag of part index 0 changes. The other flags in the same
            // Sav_PartPara entry are left as they were.
            Sav_PartPara[0].MIDI_RxVolume = true;
            // The parameter name string picks the volume setting. 1 is the on value and 0 is the
            // part index.
            SendMIDIData("PartPara_RxVolume", 1, 0);
        }

        private void PartView_Vol02CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[1].MIDI_RxVolume = true;
            SendMIDIData("PartPara_RxVolume", 1, 1);
        }

        private void PartView_Vol03CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[2].MIDI_RxVolume = true;
            SendMIDIData("PartPara_RxVolume", 1, 2);
        }

        private void PartView_Vol04CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[3].MIDI_RxVolume = true;
            SendMIDIData("PartPara_RxVolume", 1, 3);
        }

        private void PartView_Vol05CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[4].MIDI_RxVolume = true;
            SendMIDIData("PartPara_RxVolume", 1, 4);
        }

        private void PartView_Vol06CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[5].MIDI_RxVolume = true;
            SendMIDIData("PartPara_RxVolume", 1, 5);
        }

        private void PartView_Vol07CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[6].MIDI_RxVolume = true;
            SendMIDIData("PartPara_RxVolume", 1, 6);
        }

        private void PartView_Vol08CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[7].MIDI_RxVolume = true;
            SendMIDIData("PartPara_RxVolume", 1, 7);
        }

        /// <summary>
        /// Vol09 maps to index 8: 9 minus 1.
        /// </summary>
        private void PartView_Vol09CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[8].MIDI_RxVolume = true;
            SendMIDIData("PartPara_RxVolume", 1, 8);
        }

        private void PartView_Vol10CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[9].MIDI_RxVolume = true;
            SendMIDIData("PartPara_RxVolume", 1, 9);
        }

        private void PartView_Vol11CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[10].MIDI_RxVolume = true;
            SendMIDIData("PartPara_RxVolume", 1, 10);
        }

        private void PartView_Vol12CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[11].MIDI_RxVolume = true;
            SendMIDIData("PartPara_RxVolume", 1, 11);
        }

        private void PartView_Vol13CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[12].MIDI_RxVolume = true;
            SendMIDIData("PartPara_RxVolume", 1, 12);
        }

        private void PartView_Vol14CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[13].MIDI_RxVolume = true;
            SendMIDIData("PartPara_RxVolume", 1, 13);
        }

        private void PartView_Vol15CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[14].MIDI_RxVolume = true;
            SendMIDIData("PartPara_RxVolume", 1, 14);
        }

        /// <summary>
        /// Vol16 on is the last volume on handler, index 15.
        /// </summary>
        private void PartView_Vol16CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[15].MIDI_RxVolume = true;
            SendMIDIData("PartPara_RxVolume", 1, 15);
        }

        /// <summary>
        /// Vol01 off mirrors the Vol01 on handler at index 0 and writes false.
        /// </summary>
        private void PartView_Vol01CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Cleared before the send, so a failure inside SendMIDIData still leaves the saved
            // flag false.
            Sav_PartPara[0].MIDI_RxVolume = false;
            // Sends 0 for part index 0 under the volume parameter name.
            SendMIDIData("PartPara_RxVolume", 0, 0);
        }

        private void PartView_Vol02CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[1].MIDI_RxVolume = false;
            SendMIDIData("PartPara_RxVolume", 0, 1);
        }

        private void PartView_Vol03CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[2].MIDI_RxVolume = false;
            SendMIDIData("PartPara_RxVolume", 0, 2);
        }

        private void PartView_Vol04CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[3].MIDI_RxVolume = false;
            SendMIDIData("PartPara_RxVolume", 0, 3);
        }

        private void PartView_Vol05CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[4].MIDI_RxVolume = false;
            SendMIDIData("PartPara_RxVolume", 0, 4);
        }

        private void PartView_Vol06CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[5].MIDI_RxVolume = false;
            SendMIDIData("PartPara_RxVolume", 0, 5);
        }

        private void PartView_Vol07CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[6].MIDI_RxVolume = false;
            SendMIDIData("PartPara_RxVolume", 0, 6);
        }

        private void PartView_Vol08CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[7].MIDI_RxVolume = false;
            SendMIDIData("PartPara_RxVolume", 0, 7);
        }

        /// <summary>
        /// Vol09 off uses index 8, the same as its on handler.
        /// </summary>
        private void PartView_Vol09CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[8].MIDI_RxVolume = false;
            SendMIDIData("PartPara_RxVolume", 0, 8);
        }

        private void PartView_Vol10CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[9].MIDI_RxVolume = false;
            SendMIDIData("PartPara_RxVolume", 0, 9);
        }

        private void PartView_Vol11CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[10].MIDI_RxVolume = false;
            SendMIDIData("PartPara_RxVolume", 0, 10);
        }

        private void PartView_Vol12CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[11].MIDI_RxVolume = false;
            SendMIDIData("PartPara_RxVolume", 0, 11);
        }

        private void PartView_Vol13CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[12].MIDI_RxVolume = false;
            SendMIDIData("PartPara_RxVolume", 0, 12);
        }

        private void PartView_Vol14CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[13].MIDI_RxVolume = false;
            SendMIDIData("PartPara_RxVolume", 0, 13);
        }

        private void PartView_Vol15CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[14].MIDI_RxVolume = false;
            SendMIDIData("PartPara_RxVolume", 0, 14);
        }

        /// <summary>
        /// Vol16 off, index 15, ends the volume group.
        /// </summary>
        private void PartView_Vol16CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[15].MIDI_RxVolume = false;
            SendMIDIData("PartPara_RxVolume", 0, 15);
        }

        /// <summary>
        /// Start of the MIDI_RxPan handlers, again 16 on then 16 off. Pan01 maps to index 0.
        /// </summary>
        private void PartView_Pan01CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Sets the pan flag of part index 0 to true.
            Sav_PartPara[0].MIDI_RxPan = true;
            // 1 is the on value for the pan parameter at part index 0.
            SendMIDIData("PartPara_RxPan", 1, 0);
        }

        private void PartView_Pan02CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[1].MIDI_RxPan = true;
            SendMIDIData("PartPara_RxPan", 1, 1);
        }

        private void PartView_Pan03CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[2].MIDI_RxPan = true;
            SendMIDIData("PartPara_RxPan", 1, 2);
        }

        private void PartView_Pan04CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[3].MIDI_RxPan = true;
            SendMIDIData("PartPara_RxPan", 1, 3);
        }

        private void PartView_Pan05CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[4].MIDI_RxPan = true;
            SendMIDIData("PartPara_RxPan", 1, 4);
        }

        private void PartView_Pan06CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[5].MIDI_RxPan = true;
            SendMIDIData("PartPara_RxPan", 1, 5);
        }

        private void PartView_Pan07CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[6].MIDI_RxPan = true;
            SendMIDIData("PartPara_RxPan", 1, 6);
        }

        private void PartView_Pan08CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[7].MIDI_RxPan = true;
            SendMIDIData("PartPara_RxPan", 1, 7);
        }

        /// <summary>
        /// Pan09 maps to index 8.
        /// </summary>
        private void PartView_Pan09CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[8].MIDI_RxPan = true;
            SendMIDIData("PartPara_RxPan", 1, 8);
        }

        private void PartView_Pan10CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[9].MIDI_RxPan = true;
            SendMIDIData("PartPara_RxPan", 1, 9);
        }

        private void PartView_Pan11CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[10].MIDI_RxPan = true;
            SendMIDIData("PartPara_RxPan", 1, 10);
        }

        private void PartView_Pan12CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[11].MIDI_RxPan = true;
            SendMIDIData("PartPara_RxPan", 1, 11);
        }

        private void PartView_Pan13CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[12].MIDI_RxPan = true;
            SendMIDIData("PartPara_RxPan", 1, 12);
        }

        private void PartView_Pan14CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[13].MIDI_RxPan = true;
            SendMIDIData("PartPara_RxPan", 1, 13);
        }

        private void PartView_Pan15CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[14].MIDI_RxPan = true;
            SendMIDIData("PartPara_RxPan", 1, 14);
        }

        /// <summary>
        /// Pan16 on, index 15, is the last pan on handler.
        /// </summary>
        private void PartView_Pan16CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[15].MIDI_RxPan = true;
            SendMIDIData("PartPara_RxPan", 1, 15);
        }

        /// <summary>
        /// Pan01 off writes false for index 0 and sends 0, undoing what the Pan01 on handler
        /// stored.
        /// </summary>
        private void PartView_Pan01CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // The stored flag changes first, as in every handler in this file.
            Sav_PartPara[0].MIDI_RxPan = false;
            // 0 for off; name and index match the Pan01 on call.
            SendMIDIData("PartPara_RxPan", 0, 0);
        }

        private void PartView_Pan02CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[1].MIDI_RxPan = false;
            SendMIDIData("PartPara_RxPan", 0, 1);
        }

        private void PartView_Pan03CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[2].MIDI_RxPan = false;
            SendMIDIData("PartPara_RxPan", 0, 2);
        }

        private void PartView_Pan04CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[3].MIDI_RxPan = false;
            SendMIDIData("PartPara_RxPan", 0, 3);
        }

        private void PartView_Pan05CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[4].MIDI_RxPan = false;
            SendMIDIData("PartPara_RxPan", 0, 4);
        }

        private void PartView_Pan06CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[5].MIDI_RxPan = false;
            SendMIDIData("PartPara_RxPan", 0, 5);
        }

        private void PartView_Pan07CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[6].MIDI_RxPan = false;
            SendMIDIData("PartPara_RxPan", 0, 6);
        }

        private void PartView_Pan08CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[7].MIDI_RxPan = false;
            SendMIDIData("PartPara_RxPan", 0, 7);
        }

        /// <summary>
        /// Pan09 off uses index 8, paired with Pan09 on.
        /// </summary>
        private void PartView_Pan09CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[8].MIDI_RxPan = false;
            SendMIDIData("PartPara_RxPan", 0, 8);
        }

        private void PartView_Pan10CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[9].MIDI_RxPan = false;
            SendMIDIData("PartPara_RxPan", 0, 9);
        }

        private void PartView_Pan11CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[10].MIDI_RxPan = false;
            SendMIDIData("PartPara_RxPan", 0, 10);
        }

        private void PartView_Pan12CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[11].MIDI_RxPan = false;
            SendMIDIData("PartPara_RxPan", 0, 11);
        }

        private void PartView_Pan13CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[12].MIDI_RxPan = false;
            SendMIDIData("PartPara_RxPan", 0, 12);
        }

        private void PartView_Pan14CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[13].MIDI_RxPan = false;
            SendMIDIData("PartPara_RxPan", 0, 13);
        }

        private void PartView_Pan15CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[14].MIDI_RxPan = false;
            SendMIDIData("PartPara_RxPan", 0, 14);
        }

        /// <summary>
        /// Pan16 off, index 15, closes the pan group.
        /// </summary>
        private void PartView_Pan16CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[15].MIDI_RxPan = false;
            SendMIDIData("PartPara_RxPan", 0, 15);
        }

        /// <summary>
        /// Start of the MIDI_RxExpression handlers. On handlers exist for Exp01 to Exp16 (indexes 0
        /// to 15), and off handlers for Exp01 to Exp06 (indexes 0 to 5).
        /// </summary>
        private void PartView_Exp01CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Sets the expression flag for part index 0.
            Sav_PartPara[0].MIDI_RxExpression = true;
            // Sends 1 for on with the expression parameter name and part index 0.
            SendMIDIData("PartPara_RxExpression", 1, 0);
        }

        private void PartView_Exp02CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[1].MIDI_RxExpression = true;
            SendMIDIData("PartPara_RxExpression", 1, 1);
        }

        private void PartView_Exp03CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[2].MIDI_RxExpression = true;
            SendMIDIData("PartPara_RxExpression", 1, 2);
        }

        private void PartView_Exp04CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[3].MIDI_RxExpression = true;
            SendMIDIData("PartPara_RxExpression", 1, 3);
        }

        private void PartView_Exp05CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[4].MIDI_RxExpression = true;
            SendMIDIData("PartPara_RxExpression", 1, 4);
        }

        private void PartView_Exp06CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[5].MIDI_RxExpression = true;
            SendMIDIData("PartPara_RxExpression", 1, 5);
        }

        private void PartView_Exp07CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[6].MIDI_RxExpression = true;
            SendMIDIData("PartPara_RxExpression", 1, 6);
        }

        private void PartView_Exp08CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[7].MIDI_RxExpression = true;
            SendMIDIData("PartPara_RxExpression", 1, 7);
        }

        /// <summary>
        /// Exp09 maps to index 8.
        /// </summary>
        private void PartView_Exp09CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[8].MIDI_RxExpression = true;
            SendMIDIData("PartPara_RxExpression", 1, 8);
        }

        private void PartView_Exp10CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[9].MIDI_RxExpression = true;
            SendMIDIData("PartPara_RxExpression", 1, 9);
        }

        private void PartView_Exp11CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[10].MIDI_RxExpression = true;
            SendMIDIData("PartPara_RxExpression", 1, 10);
        }

        private void PartView_Exp12CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[11].MIDI_RxExpression = true;
            SendMIDIData("PartPara_RxExpression", 1, 11);
        }

        private void PartView_Exp13CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[12].MIDI_RxExpression = true;
            SendMIDIData("PartPara_RxExpression", 1, 12);
        }

        private void PartView_Exp14CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[13].MIDI_RxExpression = true;
            SendMIDIData("PartPara_RxExpression", 1, 13);
        }

        private void PartView_Exp15CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[14].MIDI_RxExpression = true;
            SendMIDIData("PartPara_RxExpression", 1, 14);
        }

        /// <summary>
        /// Exp16 on is index 15, the last expression on handler.
        /// </summary>
        private void PartView_Exp16CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[15].MIDI_RxExpression = true;
            SendMIDIData("PartPara_RxExpression", 1, 15);
        }

        /// <summary>
        /// Exp01 off writes false at index 0 and sends 0, mirroring Exp01 on.
        /// </summary>
        private void PartView_Exp01CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Cleared before the send, in the same order as the other off handlers.
            Sav_PartPara[0].MIDI_RxExpression = false;
            // 0 for off at part index 0; the name string must match the one used by Exp01 on.
            SendMIDIData("PartPara_RxExpression", 0, 0);
        }

        private void PartView_Exp02CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[1].MIDI_RxExpression = false;
            SendMIDIData("PartPara_RxExpression", 0, 1);
        }

        private void PartView_Exp03CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[2].MIDI_RxExpression = false;
            SendMIDIData("PartPara_RxExpression", 0, 2);
        }

        private void PartView_Exp04CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[3].MIDI_RxExpression = false;
            SendMIDIData("PartPara_RxExpression", 0, 3);
        }

        private void PartView_Exp05CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[4].MIDI_RxExpression = false;
            SendMIDIData("PartPara_RxExpression", 0, 4);
        }

        /// <summary>
        /// Exp06 off maps to index 5 (6 minus 1). It is the last handler in this file, and no off
        /// handler here covers Exp07 to Exp16.
        /// </summary>
        private void PartView_Exp06CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Writes false for part index 5 before the send.
            Sav_PartPara[5].MIDI_RxExpression = false;
            // Sends 0 for part index 5, the same index written to Sav_PartPara on the line above.
            SendMIDIData("PartPara_RxExpression", 0, 5);
        }
    }
}
