/*
 * Copies the saved per-part settings held in Sav_PartPara into the part view's controls, one row
 * of sixteen controls per setting. The settings covered are the equalizer switch and three gains,
 * the key fade and key range limits, and the octave, coarse, fine and bend range pitch values.
 * Element n of Sav_PartPara feeds the control whose name carries the two-digit number n+1, so
 * element 0 goes to the 01 controls and element 15 to the 16 controls. Switches go to a CheckBox's
 * IsChecked, and every other value goes straight into a ComboBox's SelectedIndex, so each stored
 * number is the zero-based position of the item to show. Nothing is read back from the controls
 * here: data only flows from the saved array to the screen.
 */
using System.Windows.Controls;

namespace Integra_7Editor
{
    /// <summary>
    /// PartPara
    /// </summary>
    public partial class MainWindow
    {
        /// <summary>
        /// 演奏パート設定
        /// </summary>
        private void PartViewEQKeyPitchParaDataSet()
        {
            // -------------------- EQ --------------------
            PartView_EQSw01CheckBox.IsChecked = Sav_PartPara[0].EQ_Sw;
            // Part two's switch: element 1 drives the 02 box. Each line pairs its index and
            // control number by hand, so the two must be kept in step by eye. A mismatch would
            // show one part's setting in another part's column and raise no error.
            PartView_EQSw02CheckBox.IsChecked = Sav_PartPara[1].EQ_Sw;
            PartView_EQSw03CheckBox.IsChecked = Sav_PartPara[2].EQ_Sw;
            PartView_EQSw04CheckBox.IsChecked = Sav_PartPara[3].EQ_Sw;
            PartView_EQSw05CheckBox.IsChecked = Sav_PartPara[4].EQ_Sw;
            PartView_EQSw06CheckBox.IsChecked = Sav_PartPara[5].EQ_Sw;
            PartView_EQSw07CheckBox.IsChecked = Sav_PartPara[6].EQ_Sw;
            PartView_EQSw08CheckBox.IsChecked = Sav_PartPara[7].EQ_Sw;
            // In WPF, assigning IsChecked raises Checked or Unchecked when the value actually
            // changes. Any handlers on these boxes therefore fire during this refresh as well as
            // on user clicks.
            PartView_EQSw09CheckBox.IsChecked = Sav_PartPara[8].EQ_Sw;
            PartView_EQSw10CheckBox.IsChecked = Sav_PartPara[9].EQ_Sw;
            PartView_EQSw11CheckBox.IsChecked = Sav_PartPara[10].EQ_Sw;
            PartView_EQSw12CheckBox.IsChecked = Sav_PartPara[11].EQ_Sw;
            PartView_EQSw13CheckBox.IsChecked = Sav_PartPara[12].EQ_Sw;
            PartView_EQSw14CheckBox.IsChecked = Sav_PartPara[13].EQ_Sw;
            PartView_EQSw15CheckBox.IsChecked = Sav_PartPara[14].EQ_Sw;
            // Element 15 is the last one read, so Sav_PartPara must hold at least sixteen entries
            // before this method runs. A shorter collection makes this indexing throw, leaving the
            // controls above already updated and the rest untouched.
            PartView_EQSw16CheckBox.IsChecked = Sav_PartPara[15].EQ_Sw;

            // Gains are not converted here: the stored number becomes the combo's item position as
            // it stands. For example, if Sav_PartPara[0].EQ_LowGain is 3, the 01 low combo selects
            // its fourth item. The combo's item list must therefore be ordered to match the stored
            // values counting from zero.
            PartView_EQLow01ComboBox.SelectedIndex = Sav_PartPara[0].EQ_LowGain;
            PartView_EQLow02ComboBox.SelectedIndex = Sav_PartPara[1].EQ_LowGain;
            PartView_EQLow03ComboBox.SelectedIndex = Sav_PartPara[2].EQ_LowGain;
            PartView_EQLow04ComboBox.SelectedIndex = Sav_PartPara[3].EQ_LowGain;
            PartView_EQLow05ComboBox.SelectedIndex = Sav_PartPara[4].EQ_LowGain;
            PartView_EQLow06ComboBox.SelectedIndex = Sav_PartPara[5].EQ_LowGain;
            PartView_EQLow07ComboBox.SelectedIndex = Sav_PartPara[6].EQ_LowGain;
            PartView_EQLow08ComboBox.SelectedIndex = Sav_PartPara[7].EQ_LowGain;
            // Setting SelectedIndex to a different value raises the combo's SelectionChanged
            // event. Any handler attached to these combos runs once per changed value during this
            // refresh, not only on user edits.
            PartView_EQLow09ComboBox.SelectedIndex = Sav_PartPara[8].EQ_LowGain;
            PartView_EQLow10ComboBox.SelectedIndex = Sav_PartPara[9].EQ_LowGain;
            PartView_EQLow11ComboBox.SelectedIndex = Sav_PartPara[10].EQ_LowGain;
            PartView_EQLow12ComboBox.SelectedIndex = Sav_PartPara[11].EQ_LowGain;
            PartView_EQLow13ComboBox.SelectedIndex = Sav_PartPara[12].EQ_LowGain;
            PartView_EQLow14ComboBox.SelectedIndex = Sav_PartPara[13].EQ_LowGain;
            PartView_EQLow15ComboBox.SelectedIndex = Sav_PartPara[14].EQ_LowGain;
            PartView_EQLow16ComboBox.SelectedIndex = Sav_PartPara[15].EQ_LowGain;

            // Mid gain follows the same pattern as low gain, reading EQ_MidGain from each of the
            // sixteen elements in order from part 1 to part 16.
            PartView_EQMid01ComboBox.SelectedIndex = Sav_PartPara[0].EQ_MidGain;
            PartView_EQMid02ComboBox.SelectedIndex = Sav_PartPara[1].EQ_MidGain;
            PartView_EQMid03ComboBox.SelectedIndex = Sav_PartPara[2].EQ_MidGain;
            PartView_EQMid04ComboBox.SelectedIndex = Sav_PartPara[3].EQ_MidGain;
            PartView_EQMid05ComboBox.SelectedIndex = Sav_PartPara[4].EQ_MidGain;
            PartView_EQMid06ComboBox.SelectedIndex = Sav_PartPara[5].EQ_MidGain;
            PartView_EQMid07ComboBox.SelectedIndex = Sav_PartPara[6].EQ_MidGain;
            PartView_EQMid08ComboBox.SelectedIndex = Sav_PartPara[7].EQ_MidGain;
            PartView_EQMid09ComboBox.SelectedIndex = Sav_PartPara[8].EQ_MidGain;
            PartView_EQMid10ComboBox.SelectedIndex = Sav_PartPara[9].EQ_MidGain;
            PartView_EQMid11ComboBox.SelectedIndex = Sav_PartPara[10].EQ_MidGain;
            PartView_EQMid12ComboBox.SelectedIndex = Sav_PartPara[11].EQ_MidGain;
            PartView_EQMid13ComboBox.SelectedIndex = Sav_PartPara[12].EQ_MidGain;
            PartView_EQMid14ComboBox.SelectedIndex = Sav_PartPara[13].EQ_MidGain;
            PartView_EQMid15ComboBox.SelectedIndex = Sav_PartPara[14].EQ_MidGain;
            PartView_EQMid16ComboBox.SelectedIndex = Sav_PartPara[15].EQ_MidGain;

            // High gain closes the equalizer group. After these sixteen lines, every equalizer
            // control in the part view reflects Sav_PartPara, whatever the user had set on screen
            // before.
            PartView_EQHigh01ComboBox.SelectedIndex = Sav_PartPara[0].EQ_HighGain;
            PartView_EQHigh02ComboBox.SelectedIndex = Sav_PartPara[1].EQ_HighGain;
            PartView_EQHigh03ComboBox.SelectedIndex = Sav_PartPara[2].EQ_HighGain;
            PartView_EQHigh04ComboBox.SelectedIndex = Sav_PartPara[3].EQ_HighGain;
            PartView_EQHigh05ComboBox.SelectedIndex = Sav_PartPara[4].EQ_HighGain;
            PartView_EQHigh06ComboBox.SelectedIndex = Sav_PartPara[5].EQ_HighGain;
            PartView_EQHigh07ComboBox.SelectedIndex = Sav_PartPara[6].EQ_HighGain;
            PartView_EQHigh08ComboBox.SelectedIndex = Sav_PartPara[7].EQ_HighGain;
            PartView_EQHigh09ComboBox.SelectedIndex = Sav_PartPara[8].EQ_HighGain;
            PartView_EQHigh10ComboBox.SelectedIndex = Sav_PartPara[9].EQ_HighGain;
            PartView_EQHigh11ComboBox.SelectedIndex = Sav_PartPara[10].EQ_HighGain;
            PartView_EQHigh12ComboBox.SelectedIndex = Sav_PartPara[11].EQ_HighGain;
            PartView_EQHigh13ComboBox.SelectedIndex = Sav_PartPara[12].EQ_HighGain;
            PartView_EQHigh14ComboBox.SelectedIndex = Sav_PartPara[13].EQ_HighGain;
            PartView_EQHigh15ComboBox.SelectedIndex = Sav_PartPara[14].EQ_HighGain;
            PartView_EQHigh16ComboBox.SelectedIndex = Sav_PartPara[15].EQ_HighGain;

            // -------------------- 鍵盤 --------------------
            PartView_KeyFadeLower01ComboBox.SelectedIndex = Sav_PartPara[0].Keyboard_KeyFadeLower;
            // The key fade and key range values are copied as four independent rows. This code
            // does not compare lower against upper or clamp one by the other, so the combos show
            // exactly the stored values.
            PartView_KeyFadeLower02ComboBox.SelectedIndex = Sav_PartPara[1].Keyboard_KeyFadeLower;
            PartView_KeyFadeLower03ComboBox.SelectedIndex = Sav_PartPara[2].Keyboard_KeyFadeLower;
            PartView_KeyFadeLower04ComboBox.SelectedIndex = Sav_PartPara[3].Keyboard_KeyFadeLower;
            PartView_KeyFadeLower05ComboBox.SelectedIndex = Sav_PartPara[4].Keyboard_KeyFadeLower;
            PartView_KeyFadeLower06ComboBox.SelectedIndex = Sav_PartPara[5].Keyboard_KeyFadeLower;
            PartView_KeyFadeLower07ComboBox.SelectedIndex = Sav_PartPara[6].Keyboard_KeyFadeLower;
            PartView_KeyFadeLower08ComboBox.SelectedIndex = Sav_PartPara[7].Keyboard_KeyFadeLower;
            PartView_KeyFadeLower09ComboBox.SelectedIndex = Sav_PartPara[8].Keyboard_KeyFadeLower;
            PartView_KeyFadeLower10ComboBox.SelectedIndex = Sav_PartPara[9].Keyboard_KeyFadeLower;
            PartView_KeyFadeLower11ComboBox.SelectedIndex = Sav_PartPara[10].Keyboard_KeyFadeLower;
            PartView_KeyFadeLower12ComboBox.SelectedIndex = Sav_PartPara[11].Keyboard_KeyFadeLower;
            PartView_KeyFadeLower13ComboBox.SelectedIndex = Sav_PartPara[12].Keyboard_KeyFadeLower;
            PartView_KeyFadeLower14ComboBox.SelectedIndex = Sav_PartPara[13].Keyboard_KeyFadeLower;
            PartView_KeyFadeLower15ComboBox.SelectedIndex = Sav_PartPara[14].Keyboard_KeyFadeLower;
            PartView_KeyFadeLower16ComboBox.SelectedIndex = Sav_PartPara[15].Keyboard_KeyFadeLower;

            // Key range lower and upper are plain assignments with no link between them here.
            // Their order only matters if a SelectionChanged handler on one combo reads the other.
            PartView_KeyRangeLower01ComboBox.SelectedIndex = Sav_PartPara[0].Keyboard_KeyRangeLower;
            PartView_KeyRangeLower02ComboBox.SelectedIndex = Sav_PartPara[1].Keyboard_KeyRangeLower;
            PartView_KeyRangeLower03ComboBox.SelectedIndex = Sav_PartPara[2].Keyboard_KeyRangeLower;
            PartView_KeyRangeLower04ComboBox.SelectedIndex = Sav_PartPara[3].Keyboard_KeyRangeLower;
            PartView_KeyRangeLower05ComboBox.SelectedIndex = Sav_PartPara[4].Keyboard_KeyRangeLower;
            PartView_KeyRangeLower06ComboBox.SelectedIndex = Sav_PartPara[5].Keyboard_KeyRangeLower;
            PartView_KeyRangeLower07ComboBox.SelectedIndex = Sav_PartPara[6].Keyboard_KeyRangeLower;
            PartView_KeyRangeLower08ComboBox.SelectedIndex = Sav_PartPara[7].Keyboard_KeyRangeLower;
            PartView_KeyRangeLower09ComboBox.SelectedIndex = Sav_PartPara[8].Keyboard_KeyRangeLower;
            PartView_KeyRangeLower10ComboBox.SelectedIndex = Sav_PartPara[9].Keyboard_KeyRangeLower;
            PartView_KeyRangeLower11ComboBox.SelectedIndex = Sav_PartPara[10].Keyboard_KeyRangeLower;
            PartView_KeyRangeLower12ComboBox.SelectedIndex = Sav_PartPara[11].Keyboard_KeyRangeLower;
            PartView_KeyRangeLower13ComboBox.SelectedIndex = Sav_PartPara[12].Keyboard_KeyRangeLower;
            PartView_KeyRangeLower14ComboBox.SelectedIndex = Sav_PartPara[13].Keyboard_KeyRangeLower;
            PartView_KeyRangeLower15ComboBox.SelectedIndex = Sav_PartPara[14].Keyboard_KeyRangeLower;
            PartView_KeyRangeLower16ComboBox.SelectedIndex = Sav_PartPara[15].Keyboard_KeyRangeLower;

            // Key range upper uses the same zero-based position rule. A stored value of 0 selects
            // the first item of the 01 to 16 upper combos, whatever label that item carries.
            PartView_KeyRangeUpper01ComboBox.SelectedIndex = Sav_PartPara[0].Keyboard_KeyRangeUpper;
            PartView_KeyRangeUpper02ComboBox.SelectedIndex = Sav_PartPara[1].Keyboard_KeyRangeUpper;
            PartView_KeyRangeUpper03ComboBox.SelectedIndex = Sav_PartPara[2].Keyboard_KeyRangeUpper;
            PartView_KeyRangeUpper04ComboBox.SelectedIndex = Sav_PartPara[3].Keyboard_KeyRangeUpper;
            PartView_KeyRangeUpper05ComboBox.SelectedIndex = Sav_PartPara[4].Keyboard_KeyRangeUpper;
            PartView_KeyRangeUpper06ComboBox.SelectedIndex = Sav_PartPara[5].Keyboard_KeyRangeUpper;
            PartView_KeyRangeUpper07ComboBox.SelectedIndex = Sav_PartPara[6].Keyboard_KeyRangeUpper;
            PartView_KeyRangeUpper08ComboBox.SelectedIndex = Sav_PartPara[7].Keyboard_KeyRangeUpper;
            PartView_KeyRangeUpper09ComboBox.SelectedIndex = Sav_PartPara[8].Keyboard_KeyRangeUpper;
            PartView_KeyRangeUpper10ComboBox.SelectedIndex = Sav_PartPara[9].Keyboard_KeyRangeUpper;
            PartView_KeyRangeUpper11ComboBox.SelectedIndex = Sav_PartPara[10].Keyboard_KeyRangeUpper;
            PartView_KeyRangeUpper12ComboBox.SelectedIndex = Sav_PartPara[11].Keyboard_KeyRangeUpper;
            PartView_KeyRangeUpper13ComboBox.SelectedIndex = Sav_PartPara[12].Keyboard_KeyRangeUpper;
            PartView_KeyRangeUpper14ComboBox.SelectedIndex = Sav_PartPara[13].Keyboard_KeyRangeUpper;
            PartView_KeyRangeUpper15ComboBox.SelectedIndex = Sav_PartPara[14].Keyboard_KeyRangeUpper;
            PartView_KeyRangeUpper16ComboBox.SelectedIndex = Sav_PartPara[15].Keyboard_KeyRangeUpper;

            // Key fade upper finishes the keyboard group, again reading one element per part in
            // ascending order.
            PartView_KeyFadeUpper01ComboBox.SelectedIndex = Sav_PartPara[0].Keyboard_KeyFadeUpper;
            PartView_KeyFadeUpper02ComboBox.SelectedIndex = Sav_PartPara[1].Keyboard_KeyFadeUpper;
            PartView_KeyFadeUpper03ComboBox.SelectedIndex = Sav_PartPara[2].Keyboard_KeyFadeUpper;
            PartView_KeyFadeUpper04ComboBox.SelectedIndex = Sav_PartPara[3].Keyboard_KeyFadeUpper;
            PartView_KeyFadeUpper05ComboBox.SelectedIndex = Sav_PartPara[4].Keyboard_KeyFadeUpper;
            PartView_KeyFadeUpper06ComboBox.SelectedIndex = Sav_PartPara[5].Keyboard_KeyFadeUpper;
            PartView_KeyFadeUpper07ComboBox.SelectedIndex = Sav_PartPara[6].Keyboard_KeyFadeUpper;
            PartView_KeyFadeUpper08ComboBox.SelectedIndex = Sav_PartPara[7].Keyboard_KeyFadeUpper;
            PartView_KeyFadeUpper09ComboBox.SelectedIndex = Sav_PartPara[8].Keyboard_KeyFadeUpper;
            PartView_KeyFadeUpper10ComboBox.SelectedIndex = Sav_PartPara[9].Keyboard_KeyFadeUpper;
            PartView_KeyFadeUpper11ComboBox.SelectedIndex = Sav_PartPara[10].Keyboard_KeyFadeUpper;
            PartView_KeyFadeUpper12ComboBox.SelectedIndex = Sav_PartPara[11].Keyboard_KeyFadeUpper;
            PartView_KeyFadeUpper13ComboBox.SelectedIndex = Sav_PartPara[12].Keyboard_KeyFadeUpper;
            PartView_KeyFadeUpper14ComboBox.SelectedIndex = Sav_PartPara[13].Keyboard_KeyFadeUpper;
            PartView_KeyFadeUpper15ComboBox.SelectedIndex = Sav_PartPara[14].Keyboard_KeyFadeUpper;
            PartView_KeyFadeUpper16ComboBox.SelectedIndex = Sav_PartPara[15].Keyboard_KeyFadeUpper;

            // -------------------- ピッチ --------------------
            PartView_Octave01ComboBox.SelectedIndex = Sav_PartPara[0].Pitch_OctShift;
            // Octave shift is written as a raw list position with no offset applied here. If a
            // shift can be negative, the sign is carried by which label sits at that position in
            // the combo, not by this code.
            PartView_Octave02ComboBox.SelectedIndex = Sav_PartPara[1].Pitch_OctShift;
            PartView_Octave03ComboBox.SelectedIndex = Sav_PartPara[2].Pitch_OctShift;
            PartView_Octave04ComboBox.SelectedIndex = Sav_PartPara[3].Pitch_OctShift;
            PartView_Octave05ComboBox.SelectedIndex = Sav_PartPara[4].Pitch_OctShift;
            PartView_Octave06ComboBox.SelectedIndex = Sav_PartPara[5].Pitch_OctShift;
            PartView_Octave07ComboBox.SelectedIndex = Sav_PartPara[6].Pitch_OctShift;
            PartView_Octave08ComboBox.SelectedIndex = Sav_PartPara[7].Pitch_OctShift;
            PartView_Octave09ComboBox.SelectedIndex = Sav_PartPara[8].Pitch_OctShift;
            PartView_Octave10ComboBox.SelectedIndex = Sav_PartPara[9].Pitch_OctShift;
            PartView_Octave11ComboBox.SelectedIndex = Sav_PartPara[10].Pitch_OctShift;
            PartView_Octave12ComboBox.SelectedIndex = Sav_PartPara[11].Pitch_OctShift;
            PartView_Octave13ComboBox.SelectedIndex = Sav_PartPara[12].Pitch_OctShift;
            PartView_Octave14ComboBox.SelectedIndex = Sav_PartPara[13].Pitch_OctShift;
            PartView_Octave15ComboBox.SelectedIndex = Sav_PartPara[14].Pitch_OctShift;
            PartView_Octave16ComboBox.SelectedIndex = Sav_PartPara[15].Pitch_OctShift;

            // Coarse tune follows the same rule: the stored number is the item index. A stored 0
            // therefore selects the first entry, which means a zero shift only if the item list is
            // arranged that way.
            PartView_Coarse01ComboBox.SelectedIndex = Sav_PartPara[0].Pitch_CoarseTune;
            PartView_Coarse02ComboBox.SelectedIndex = Sav_PartPara[1].Pitch_CoarseTune;
            PartView_Coarse03ComboBox.SelectedIndex = Sav_PartPara[2].Pitch_CoarseTune;
            PartView_Coarse04ComboBox.SelectedIndex = Sav_PartPara[3].Pitch_CoarseTune;
            PartView_Coarse05ComboBox.SelectedIndex = Sav_PartPara[4].Pitch_CoarseTune;
            PartView_Coarse06ComboBox.SelectedIndex = Sav_PartPara[5].Pitch_CoarseTune;
            PartView_Coarse07ComboBox.SelectedIndex = Sav_PartPara[6].Pitch_CoarseTune;
            PartView_Coarse08ComboBox.SelectedIndex = Sav_PartPara[7].Pitch_CoarseTune;
            PartView_Coarse09ComboBox.SelectedIndex = Sav_PartPara[8].Pitch_CoarseTune;
            PartView_Coarse10ComboBox.SelectedIndex = Sav_PartPara[9].Pitch_CoarseTune;
            PartView_Coarse11ComboBox.SelectedIndex = Sav_PartPara[10].Pitch_CoarseTune;
            PartView_Coarse12ComboBox.SelectedIndex = Sav_PartPara[11].Pitch_CoarseTune;
            PartView_Coarse13ComboBox.SelectedIndex = Sav_PartPara[12].Pitch_CoarseTune;
            PartView_Coarse14ComboBox.SelectedIndex = Sav_PartPara[13].Pitch_CoarseTune;
            PartView_Coarse15ComboBox.SelectedIndex = Sav_PartPara[14].Pitch_CoarseTune;
            PartView_Coarse16ComboBox.SelectedIndex = Sav_PartPara[15].Pitch_CoarseTune;

            // Fine tune likewise goes in unchanged. For example, a Sav_PartPara[9].Pitch_FineTune
            // of 50 makes the 10 fine combo select its 51st item, so that combo must hold at least
            // 51 items for the value to show.
            PartView_Fine01ComboBox.SelectedIndex = Sav_PartPara[0].Pitch_FineTune;
            PartView_Fine02ComboBox.SelectedIndex = Sav_PartPara[1].Pitch_FineTune;
            PartView_Fine03ComboBox.SelectedIndex = Sav_PartPara[2].Pitch_FineTune;
            PartView_Fine04ComboBox.SelectedIndex = Sav_PartPara[3].Pitch_FineTune;
            PartView_Fine05ComboBox.SelectedIndex = Sav_PartPara[4].Pitch_FineTune;
            PartView_Fine06ComboBox.SelectedIndex = Sav_PartPara[5].Pitch_FineTune;
            PartView_Fine07ComboBox.SelectedIndex = Sav_PartPara[6].Pitch_FineTune;
            PartView_Fine08ComboBox.SelectedIndex = Sav_PartPara[7].Pitch_FineTune;
            PartView_Fine09ComboBox.SelectedIndex = Sav_PartPara[8].Pitch_FineTune;
            PartView_Fine10ComboBox.SelectedIndex = Sav_PartPara[9].Pitch_FineTune;
            PartView_Fine11ComboBox.SelectedIndex = Sav_PartPara[10].Pitch_FineTune;
            PartView_Fine12ComboBox.SelectedIndex = Sav_PartPara[11].Pitch_FineTune;
            PartView_Fine13ComboBox.SelectedIndex = Sav_PartPara[12].Pitch_FineTune;
            PartView_Fine14ComboBox.SelectedIndex = Sav_PartPara[13].Pitch_FineTune;
            PartView_Fine15ComboBox.SelectedIndex = Sav_PartPara[14].Pitch_FineTune;
            PartView_Fine16ComboBox.SelectedIndex = Sav_PartPara[15].Pitch_FineTune;

            // Bend range is the last setting copied. Because the assignments run strictly in
            // order, an exception in any earlier row stops the method before these rows are
            // reached.
            PartView_BendRange01ComboBox.SelectedIndex = Sav_PartPara[0].Pitch_BendRange;
            PartView_BendRange02ComboBox.SelectedIndex = Sav_PartPara[1].Pitch_BendRange;
            PartView_BendRange03ComboBox.SelectedIndex = Sav_PartPara[2].Pitch_BendRange;
            PartView_BendRange04ComboBox.SelectedIndex = Sav_PartPara[3].Pitch_BendRange;
            PartView_BendRange05ComboBox.SelectedIndex = Sav_PartPara[4].Pitch_BendRange;
            PartView_BendRange06ComboBox.SelectedIndex = Sav_PartPara[5].Pitch_BendRange;
            PartView_BendRange07ComboBox.SelectedIndex = Sav_PartPara[6].Pitch_BendRange;
            PartView_BendRange08ComboBox.SelectedIndex = Sav_PartPara[7].Pitch_BendRange;
            PartView_BendRange09ComboBox.SelectedIndex = Sav_PartPara[8].Pitch_BendRange;
            PartView_BendRange10ComboBox.SelectedIndex = Sav_PartPara[9].Pitch_BendRange;
            PartView_BendRange11ComboBox.SelectedIndex = Sav_PartPara[10].Pitch_BendRange;
            PartView_BendRange12ComboBox.SelectedIndex = Sav_PartPara[11].Pitch_BendRange;
            PartView_BendRange13ComboBox.SelectedIndex = Sav_PartPara[12].Pitch_BendRange;
            PartView_BendRange14ComboBox.SelectedIndex = Sav_PartPara[13].Pitch_BendRange;
            PartView_BendRange15ComboBox.SelectedIndex = Sav_PartPara[14].Pitch_BendRange;
            // Part 16's bend range is the final assignment. The method returns nothing and itself
            // changes only the controls' properties.
            PartView_BendRange16ComboBox.SelectedIndex = Sav_PartPara[15].Pitch_BendRange;
        }
    }
}
