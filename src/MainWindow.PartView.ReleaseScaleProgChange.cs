/*
 * Keeps per-part settings in step with sixteen rows of part controls, so a change in row NN
 * updates element NN-1 of Sav_PartPara and sends that value to SendMIDIData. Decay, Release, Scale
 * Type and Key use selection lists, and their SelectionChanged handlers store SelectedIndex as a
 * byte and then send it as an int. A MouseEnter handler on each of the Release, Scale Type and Key
 * lists gives that control keyboard focus when the pointer reaches it. The program-change boxes
 * use Checked and Unchecked handlers, which set a bool in Sav_PartPara and send the constant 1 or
 * 0 instead of a read value. The handlers share no state apart from the Sav_PartPara array and the
 * controls they read.
 */
using System.Media;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using Microsoft.Win32.SafeHandles;

namespace Integra_7Editor
{
	public partial class MainWindow : Window
	{
        /// <summary>
        /// Row 14 of the Decay column writes part index 13, because rows are numbered from 1 and
        /// Sav_PartPara is indexed from 0. The handler runs on any change of selection, including a
        /// SelectedIndex set from code, so filling the control from stored data also sends the
        /// value again.
        /// </summary>
        private void PartView_Decay14ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
            // The cast keeps the low eight bits of SelectedIndex. An index of 5 is stored as 5. An
            // index of -1, which a selector reports when nothing is selected, becomes 255 under
            // C#'s default unchecked conversion.
            Sav_PartPara[13].Offset_Decay = (byte)(PartView_Decay14ComboBox.SelectedIndex);
            // The arguments are a parameter key string, the raw int index (not the byte stored
            // above) and the zero-based part number. A -1 index therefore reaches SendMIDIData as
            // -1, while the array holds 255.
            SendMIDIData("PartPara_Offset_Decay", PartView_Decay14ComboBox.SelectedIndex, 13);
        }

        /// <summary>
        /// Row 15 maps to part index 14. It follows the same store-then-send order as row 14 and
        /// shares the "PartPara_Offset_Decay" key.
        /// </summary>
        private void PartView_Decay15ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
            Sav_PartPara[14].Offset_Decay = (byte)(PartView_Decay15ComboBox.SelectedIndex);
            SendMIDIData("PartPara_Offset_Decay", PartView_Decay15ComboBox.SelectedIndex, 14);
        }

        /// <summary>
        /// Row 16 is the last row and maps to index 15, the highest index any handler in this file
        /// writes into Sav_PartPara.
        /// </summary>
        private void PartView_Decay16ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
            Sav_PartPara[15].Offset_Decay = (byte)(PartView_Decay16ComboBox.SelectedIndex);
            SendMIDIData("PartPara_Offset_Decay", PartView_Decay16ComboBox.SelectedIndex, 15);
        }

        /// <summary>
        /// Hovering over a Release list moves keyboard focus to it without a click. Arrow keys
        /// pressed afterwards change that list's selection and so raise the Release
        /// SelectionChanged handler for the same row.
        /// </summary>
        private void PartView_Release01ComboBox_MouseEnter(object sender, MouseEventArgs e)
		{
            // In WPF, Focus returns false when the element cannot take focus, for example when it
            // is disabled or not visible. The result is discarded, so in that case hovering has no
            // effect and raises no error.
            PartView_Release01ComboBox.Focus();
        }

        private void PartView_Release02ComboBox_MouseEnter(object sender, MouseEventArgs e)
		{
            // Each MouseEnter handler names its own control directly instead of reading sender, so
            // a handler attached to a different control would still focus the control named here.
            PartView_Release02ComboBox.Focus();
        }

        private void PartView_Release03ComboBox_MouseEnter(object sender, MouseEventArgs e)
		{
            PartView_Release03ComboBox.Focus();
        }

        private void PartView_Release04ComboBox_MouseEnter(object sender, MouseEventArgs e)
		{
            PartView_Release04ComboBox.Focus();
        }

        private void PartView_Release05ComboBox_MouseEnter(object sender, MouseEventArgs e)
		{
            PartView_Release05ComboBox.Focus();
        }

        private void PartView_Release06ComboBox_MouseEnter(object sender, MouseEventArgs e)
		{
            PartView_Release06ComboBox.Focus();
        }

        private void PartView_Release07ComboBox_MouseEnter(object sender, MouseEventArgs e)
		{
            PartView_Release07ComboBox.Focus();
        }

        private void PartView_Release08ComboBox_MouseEnter(object sender, MouseEventArgs e)
		{
            PartView_Release08ComboBox.Focus();
        }

        private void PartView_Release09ComboBox_MouseEnter(object sender, MouseEventArgs e)
		{
            // Row 09 focuses only itself. Focus moves away from whichever list last had it, so
            // only the most recently hovered list takes keyboard input.
            PartView_Release09ComboBox.Focus();
        }

        private void PartView_Release10ComboBox_MouseEnter(object sender, MouseEventArgs e)
		{
            PartView_Release10ComboBox.Focus();
        }

        private void PartView_Release11ComboBox_MouseEnter(object sender, MouseEventArgs e)
		{
            PartView_Release11ComboBox.Focus();
        }

        private void PartView_Release12ComboBox_MouseEnter(object sender, MouseEventArgs e)
		{
            PartView_Release12ComboBox.Focus();
        }

        private void PartView_Release13ComboBox_MouseEnter(object sender, MouseEventArgs e)
		{
            PartView_Release13ComboBox.Focus();
        }

        private void PartView_Release14ComboBox_MouseEnter(object sender, MouseEventArgs e)
		{
            PartView_Release14ComboBox.Focus();
        }

        private void PartView_Release15ComboBox_MouseEnter(object sender, MouseEventArgs e)
		{
            PartView_Release15ComboBox.Focus();
        }

        private void PartView_Release16ComboBox_MouseEnter(object sender, MouseEventArgs e)
		{
            // This is the last Release focus handler. Sixteen of them, rows 01 to 16, match the
            // sixteen Release SelectionChanged handlers below.
            PartView_Release16ComboBox.Focus();
        }

        /// <summary>
        /// Release rows 01 to 16 write Offset_Release on Sav_PartPara[0] to [15] and send the key
        /// "PartPara_Offset_Release". The part number passed to SendMIDIData is always the same
        /// number used as the array index.
        /// </summary>
        private void PartView_Release01ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedIndex is read once for the store and again for the send. Both reads see the
            // same selection, because nothing between them changes the control.
            Sav_PartPara[0].Offset_Release = (byte)(PartView_Release01ComboBox.SelectedIndex);
            // Row 01 sends part 0. With the list set to its third item, SelectedIndex is 2, so
            // Offset_Release becomes 2 and SendMIDIData receives ("PartPara_Offset_Release", 2,
            // 0).
            SendMIDIData("PartPara_Offset_Release", PartView_Release01ComboBox.SelectedIndex, 0);
        }

        private void PartView_Release02ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[1].Offset_Release = (byte)(PartView_Release02ComboBox.SelectedIndex);
            SendMIDIData("PartPara_Offset_Release", PartView_Release02ComboBox.SelectedIndex, 1);
        }

        private void PartView_Release03ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[2].Offset_Release = (byte)(PartView_Release03ComboBox.SelectedIndex);
            SendMIDIData("PartPara_Offset_Release", PartView_Release03ComboBox.SelectedIndex, 2);
        }

        private void PartView_Release04ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[3].Offset_Release = (byte)(PartView_Release04ComboBox.SelectedIndex);
            SendMIDIData("PartPara_Offset_Release", PartView_Release04ComboBox.SelectedIndex, 3);
        }

        private void PartView_Release05ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[4].Offset_Release = (byte)(PartView_Release05ComboBox.SelectedIndex);
            SendMIDIData("PartPara_Offset_Release", PartView_Release05ComboBox.SelectedIndex, 4);
        }

        private void PartView_Release06ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[5].Offset_Release = (byte)(PartView_Release06ComboBox.SelectedIndex);
            SendMIDIData("PartPara_Offset_Release", PartView_Release06ComboBox.SelectedIndex, 5);
        }

        private void PartView_Release07ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Worked mapping: row 07 writes Sav_PartPara[6]. Choosing index 4 stores 4 in
            // Offset_Release.
            Sav_PartPara[6].Offset_Release = (byte)(PartView_Release07ComboBox.SelectedIndex);
            // It then sends ("PartPara_Offset_Release", 4, 6), so the part number matches the
            // array slot and not the printed row number.
            SendMIDIData("PartPara_Offset_Release", PartView_Release07ComboBox.SelectedIndex, 6);
        }

        private void PartView_Release08ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[7].Offset_Release = (byte)(PartView_Release08ComboBox.SelectedIndex);
            SendMIDIData("PartPara_Offset_Release", PartView_Release08ComboBox.SelectedIndex, 7);
        }

        private void PartView_Release09ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[8].Offset_Release = (byte)(PartView_Release09ComboBox.SelectedIndex);
            SendMIDIData("PartPara_Offset_Release", PartView_Release09ComboBox.SelectedIndex, 8);
        }

        private void PartView_Release10ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[9].Offset_Release = (byte)(PartView_Release10ComboBox.SelectedIndex);
            SendMIDIData("PartPara_Offset_Release", PartView_Release10ComboBox.SelectedIndex, 9);
        }

        private void PartView_Release11ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[10].Offset_Release = (byte)(PartView_Release11ComboBox.SelectedIndex);
            SendMIDIData("PartPara_Offset_Release", PartView_Release11ComboBox.SelectedIndex, 10);
        }

        private void PartView_Release12ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[11].Offset_Release = (byte)(PartView_Release12ComboBox.SelectedIndex);
            SendMIDIData("PartPara_Offset_Release", PartView_Release12ComboBox.SelectedIndex, 11);
        }

        private void PartView_Release13ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[12].Offset_Release = (byte)(PartView_Release13ComboBox.SelectedIndex);
            SendMIDIData("PartPara_Offset_Release", PartView_Release13ComboBox.SelectedIndex, 12);
        }

        private void PartView_Release14ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[13].Offset_Release = (byte)(PartView_Release14ComboBox.SelectedIndex);
            SendMIDIData("PartPara_Offset_Release", PartView_Release14ComboBox.SelectedIndex, 13);
        }

        private void PartView_Release15ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[14].Offset_Release = (byte)(PartView_Release15ComboBox.SelectedIndex);
            SendMIDIData("PartPara_Offset_Release", PartView_Release15ComboBox.SelectedIndex, 14);
        }

        private void PartView_Release16ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Row 16 writes Sav_PartPara[15], the last slot. A row number above 16 would need an
            // index of 16 or more.
            Sav_PartPara[15].Offset_Release = (byte)(PartView_Release16ComboBox.SelectedIndex);
            SendMIDIData("PartPara_Offset_Release", PartView_Release16ComboBox.SelectedIndex, 15);
        }

        /// <summary>
        /// The Scale Type lists use the same hover-to-focus behaviour as the Release lists, so
        /// keyboard selection reaches the list under the pointer.
        /// </summary>
        private void PartView_ScaleType01ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_ScaleType01ComboBox.Focus();
        }

        private void PartView_ScaleType02ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_ScaleType02ComboBox.Focus();
        }

        private void PartView_ScaleType03ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_ScaleType03ComboBox.Focus();
        }

        private void PartView_ScaleType04ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_ScaleType04ComboBox.Focus();
        }

        private void PartView_ScaleType05ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_ScaleType05ComboBox.Focus();
        }

        private void PartView_ScaleType06ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_ScaleType06ComboBox.Focus();
        }

        private void PartView_ScaleType07ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_ScaleType07ComboBox.Focus();
        }

        private void PartView_ScaleType08ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            // Row 08 focuses only its own Scale Type list. The Key and Release lists in the same
            // row keep their own separate focus handlers.
            PartView_ScaleType08ComboBox.Focus();
        }

        private void PartView_ScaleType09ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_ScaleType09ComboBox.Focus();
        }

        private void PartView_ScaleType10ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_ScaleType10ComboBox.Focus();
        }

        private void PartView_ScaleType11ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_ScaleType11ComboBox.Focus();
        }

        private void PartView_ScaleType12ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_ScaleType12ComboBox.Focus();
        }

        private void PartView_ScaleType13ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_ScaleType13ComboBox.Focus();
        }

        private void PartView_ScaleType14ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_ScaleType14ComboBox.Focus();
        }

        private void PartView_ScaleType15ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_ScaleType15ComboBox.Focus();
        }

        private void PartView_ScaleType16ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            // This is the last Scale Type focus handler. The sixteen SelectionChanged handlers
            // that follow write into the same sixteen array slots.
            PartView_ScaleType16ComboBox.Focus();
        }

        /// <summary>
        /// Scale Type rows store the selection in the Scale_Type field. The string sent is
        /// "PartPara_ScaleType", without the underscore, so a search for the field name will not
        /// find the send key.
        /// </summary>
        private void PartView_ScaleType01ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Row 01 writes part 0. An index of 0, the first entry, is stored as byte 0.
            Sav_PartPara[0].Scale_Type = (byte)(PartView_ScaleType01ComboBox.SelectedIndex);
            // The value sent for the first entry is 0 with part 0. No translation happens between
            // list position and value, so the order of items in the list sets the value sent.
            SendMIDIData("PartPara_ScaleType", PartView_ScaleType01ComboBox.SelectedIndex, 0);
        }

        private void PartView_ScaleType02ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[1].Scale_Type = (byte)(PartView_ScaleType02ComboBox.SelectedIndex);
            SendMIDIData("PartPara_ScaleType", PartView_ScaleType02ComboBox.SelectedIndex, 1);
        }

        private void PartView_ScaleType03ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[2].Scale_Type = (byte)(PartView_ScaleType03ComboBox.SelectedIndex);
            SendMIDIData("PartPara_ScaleType", PartView_ScaleType03ComboBox.SelectedIndex, 2);
        }

        private void PartView_ScaleType04ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[3].Scale_Type = (byte)(PartView_ScaleType04ComboBox.SelectedIndex);
            SendMIDIData("PartPara_ScaleType", PartView_ScaleType04ComboBox.SelectedIndex, 3);
        }

        private void PartView_ScaleType05ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[4].Scale_Type = (byte)(PartView_ScaleType05ComboBox.SelectedIndex);
            SendMIDIData("PartPara_ScaleType", PartView_ScaleType05ComboBox.SelectedIndex, 4);
        }

        private void PartView_ScaleType06ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[5].Scale_Type = (byte)(PartView_ScaleType06ComboBox.SelectedIndex);
            SendMIDIData("PartPara_ScaleType", PartView_ScaleType06ComboBox.SelectedIndex, 5);
        }

        private void PartView_ScaleType07ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[6].Scale_Type = (byte)(PartView_ScaleType07ComboBox.SelectedIndex);
            SendMIDIData("PartPara_ScaleType", PartView_ScaleType07ComboBox.SelectedIndex, 6);
        }

        private void PartView_ScaleType08ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[7].Scale_Type = (byte)(PartView_ScaleType08ComboBox.SelectedIndex);
            SendMIDIData("PartPara_ScaleType", PartView_ScaleType08ComboBox.SelectedIndex, 7);
        }

        private void PartView_ScaleType09ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[8].Scale_Type = (byte)(PartView_ScaleType09ComboBox.SelectedIndex);
            SendMIDIData("PartPara_ScaleType", PartView_ScaleType09ComboBox.SelectedIndex, 8);
        }

        private void PartView_ScaleType10ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Row 10 maps to index 9. Choosing index 3 stores 3 and sends ("PartPara_ScaleType",
            // 3, 9).
            Sav_PartPara[9].Scale_Type = (byte)(PartView_ScaleType10ComboBox.SelectedIndex);
            SendMIDIData("PartPara_ScaleType", PartView_ScaleType10ComboBox.SelectedIndex, 9);
        }

        private void PartView_ScaleType11ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[10].Scale_Type = (byte)(PartView_ScaleType11ComboBox.SelectedIndex);
            SendMIDIData("PartPara_ScaleType", PartView_ScaleType11ComboBox.SelectedIndex, 10);
        }

        private void PartView_ScaleType12ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[11].Scale_Type = (byte)(PartView_ScaleType12ComboBox.SelectedIndex);
            SendMIDIData("PartPara_ScaleType", PartView_ScaleType12ComboBox.SelectedIndex, 11);
        }

        private void PartView_ScaleType13ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[12].Scale_Type = (byte)(PartView_ScaleType13ComboBox.SelectedIndex);
            SendMIDIData("PartPara_ScaleType", PartView_ScaleType13ComboBox.SelectedIndex, 12);
        }

        private void PartView_ScaleType14ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[13].Scale_Type = (byte)(PartView_ScaleType14ComboBox.SelectedIndex);
            SendMIDIData("PartPara_ScaleType", PartView_ScaleType14ComboBox.SelectedIndex, 13);
        }

        private void PartView_ScaleType15ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[14].Scale_Type = (byte)(PartView_ScaleType15ComboBox.SelectedIndex);
            SendMIDIData("PartPara_ScaleType", PartView_ScaleType15ComboBox.SelectedIndex, 14);
        }

        private void PartView_ScaleType16ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[15].Scale_Type = (byte)(PartView_ScaleType16ComboBox.SelectedIndex);
            // Row 16 writes part 15, which ends the Scale Type handlers.
            SendMIDIData("PartPara_ScaleType", PartView_ScaleType16ComboBox.SelectedIndex, 15);
        }

        /// <summary>
        /// The Key lists focus on hover like the Release and Scale Type lists. Arrow keys then step
        /// the key selection and send each intermediate value as the selection passes it.
        /// </summary>
        private void PartView_Key01ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_Key01ComboBox.Focus();
        }

        private void PartView_Key02ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_Key02ComboBox.Focus();
        }

        private void PartView_Key03ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_Key03ComboBox.Focus();
        }

        private void PartView_Key04ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_Key04ComboBox.Focus();
        }

        private void PartView_Key05ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_Key05ComboBox.Focus();
        }

        private void PartView_Key06ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_Key06ComboBox.Focus();
        }

        private void PartView_Key07ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_Key07ComboBox.Focus();
        }

        private void PartView_Key08ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_Key08ComboBox.Focus();
        }

        private void PartView_Key09ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_Key09ComboBox.Focus();
        }

        private void PartView_Key10ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            // Row 10 focuses only its own Key list.
            PartView_Key10ComboBox.Focus();
        }

        private void PartView_Key11ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_Key11ComboBox.Focus();
        }

        private void PartView_Key12ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_Key12ComboBox.Focus();
        }

        private void PartView_Key13ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_Key13ComboBox.Focus();
        }

        private void PartView_Key14ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_Key14ComboBox.Focus();
        }

        private void PartView_Key15ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PartView_Key15ComboBox.Focus();
        }

        private void PartView_Key16ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            // This is the last Key focus handler, row 16.
            PartView_Key16ComboBox.Focus();
        }

        /// <summary>
        /// Key rows store the selection in Scale_Key and send the key "PartPara_ScaleKey". The list
        /// position is again both the stored byte and the int sent.
        /// </summary>
        private void PartView_Key01ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Row 01 writes part 0. With the eighth entry chosen, SelectedIndex is 7, so Scale_Key
            // becomes 7.
            Sav_PartPara[0].Scale_Key = (byte)(PartView_Key01ComboBox.SelectedIndex);
            // For that choice the call is SendMIDIData("PartPara_ScaleKey", 7, 0).
            SendMIDIData("PartPara_ScaleKey", PartView_Key01ComboBox.SelectedIndex, 0);
        }

        private void PartView_Key02ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[1].Scale_Key = (byte)(PartView_Key02ComboBox.SelectedIndex);
            SendMIDIData("PartPara_ScaleKey", PartView_Key02ComboBox.SelectedIndex, 1);
        }

        private void PartView_Key03ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[2].Scale_Key = (byte)(PartView_Key03ComboBox.SelectedIndex);
            SendMIDIData("PartPara_ScaleKey", PartView_Key03ComboBox.SelectedIndex, 2);
        }

        private void PartView_Key04ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[3].Scale_Key = (byte)(PartView_Key04ComboBox.SelectedIndex);
            SendMIDIData("PartPara_ScaleKey", PartView_Key04ComboBox.SelectedIndex, 3);
        }

        private void PartView_Key05ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[4].Scale_Key = (byte)(PartView_Key05ComboBox.SelectedIndex);
            SendMIDIData("PartPara_ScaleKey", PartView_Key05ComboBox.SelectedIndex, 4);
        }

        private void PartView_Key06ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[5].Scale_Key = (byte)(PartView_Key06ComboBox.SelectedIndex);
            SendMIDIData("PartPara_ScaleKey", PartView_Key06ComboBox.SelectedIndex, 5);
        }

        private void PartView_Key07ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[6].Scale_Key = (byte)(PartView_Key07ComboBox.SelectedIndex);
            SendMIDIData("PartPara_ScaleKey", PartView_Key07ComboBox.SelectedIndex, 6);
        }

        private void PartView_Key08ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[7].Scale_Key = (byte)(PartView_Key08ComboBox.SelectedIndex);
            SendMIDIData("PartPara_ScaleKey", PartView_Key08ComboBox.SelectedIndex, 7);
        }

        private void PartView_Key09ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[8].Scale_Key = (byte)(PartView_Key09ComboBox.SelectedIndex);
            SendMIDIData("PartPara_ScaleKey", PartView_Key09ComboBox.SelectedIndex, 8);
        }

        private void PartView_Key10ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Row 10 maps to index 9. Entry 11, which is index 11, stores 11 and sends 11 for part
            // 9.
            Sav_PartPara[9].Scale_Key = (byte)(PartView_Key10ComboBox.SelectedIndex);
            SendMIDIData("PartPara_ScaleKey", PartView_Key10ComboBox.SelectedIndex, 9);
        }

        private void PartView_Key11ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[10].Scale_Key = (byte)(PartView_Key11ComboBox.SelectedIndex);
            SendMIDIData("PartPara_ScaleKey", PartView_Key11ComboBox.SelectedIndex, 10);
        }

        private void PartView_Key12ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[11].Scale_Key = (byte)(PartView_Key12ComboBox.SelectedIndex);
            SendMIDIData("PartPara_ScaleKey", PartView_Key12ComboBox.SelectedIndex, 11);
        }

        private void PartView_Key13ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[12].Scale_Key = (byte)(PartView_Key13ComboBox.SelectedIndex);
            SendMIDIData("PartPara_ScaleKey", PartView_Key13ComboBox.SelectedIndex, 12);
        }

        private void PartView_Key14ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[13].Scale_Key = (byte)(PartView_Key14ComboBox.SelectedIndex);
            SendMIDIData("PartPara_ScaleKey", PartView_Key14ComboBox.SelectedIndex, 13);
        }

        private void PartView_Key15ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[14].Scale_Key = (byte)(PartView_Key15ComboBox.SelectedIndex);
            SendMIDIData("PartPara_ScaleKey", PartView_Key15ComboBox.SelectedIndex, 14);
        }

        private void PartView_Key16ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[15].Scale_Key = (byte)(PartView_Key16ComboBox.SelectedIndex);
            // Row 16 sends part 15, which ends the Key handlers.
            SendMIDIData("PartPara_ScaleKey", PartView_Key16ComboBox.SelectedIndex, 15);
        }

        /// <summary>
        /// The program-change boxes use a separate Checked event, raised when a box becomes
        /// checked, so these handlers do not read the control. The stored flag and the sent value
        /// are fixed constants.
        /// </summary>
        private void PartView_PC01CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // MIDI_RxProgChange is a bool, unlike the byte fields set by the list handlers, so the
            // stored flag is true.
            Sav_PartPara[0].MIDI_RxProgChange = true;
            // The same setting goes out as the int 1, with part 0 for box 01.
            SendMIDIData("PartPara_RxProgChange", 1, 0);
        }

        private void PartView_PC02CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[1].MIDI_RxProgChange = true;
            SendMIDIData("PartPara_RxProgChange", 1, 1);
        }

        private void PartView_PC03CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[2].MIDI_RxProgChange = true;
            SendMIDIData("PartPara_RxProgChange", 1, 2);
        }

        private void PartView_PC04CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[3].MIDI_RxProgChange = true;
            SendMIDIData("PartPara_RxProgChange", 1, 3);
        }

        private void PartView_PC05CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[4].MIDI_RxProgChange = true;
            SendMIDIData("PartPara_RxProgChange", 1, 4);
        }

        private void PartView_PC06CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[5].MIDI_RxProgChange = true;
            SendMIDIData("PartPara_RxProgChange", 1, 5);
        }

        private void PartView_PC07CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[6].MIDI_RxProgChange = true;
            SendMIDIData("PartPara_RxProgChange", 1, 6);
        }

        private void PartView_PC08CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[7].MIDI_RxProgChange = true;
            SendMIDIData("PartPara_RxProgChange", 1, 7);
        }

        private void PartView_PC09CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[8].MIDI_RxProgChange = true;
            // Box 09 maps to part 8, and it also sets the flag before sending 1.
            SendMIDIData("PartPara_RxProgChange", 1, 8);
        }

        private void PartView_PC10CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[9].MIDI_RxProgChange = true;
            SendMIDIData("PartPara_RxProgChange", 1, 9);
        }

        private void PartView_PC11CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[10].MIDI_RxProgChange = true;
            SendMIDIData("PartPara_RxProgChange", 1, 10);
        }

        private void PartView_PC12CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[11].MIDI_RxProgChange = true;
            SendMIDIData("PartPara_RxProgChange", 1, 11);
        }

        private void PartView_PC13CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[12].MIDI_RxProgChange = true;
            SendMIDIData("PartPara_RxProgChange", 1, 12);
        }

        private void PartView_PC14CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[13].MIDI_RxProgChange = true;
            SendMIDIData("PartPara_RxProgChange", 1, 13);
        }

        private void PartView_PC15CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[14].MIDI_RxProgChange = true;
            SendMIDIData("PartPara_RxProgChange", 1, 14);
        }

        private void PartView_PC16CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[15].MIDI_RxProgChange = true;
            // Box 16 maps to part 15, which ends the Checked handlers.
            SendMIDIData("PartPara_RxProgChange", 1, 15);
        }

        /// <summary>
        /// The Unchecked handlers reverse the Checked handlers for the same box. Checking then
        /// unchecking box 01 leaves MIDI_RxProgChange false and sends 1 and then 0 for part 0.
        /// </summary>
        private void PartView_PC01CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Setting the flag to false keeps the stored part data matching the cleared box.
            Sav_PartPara[0].MIDI_RxProgChange = false;
            // The value sent is 0 for part 0, the opposite of the 1 sent by the matching Checked
            // handler.
            SendMIDIData("PartPara_RxProgChange", 0, 0);
        }

        private void PartView_PC02CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[1].MIDI_RxProgChange = false;
            SendMIDIData("PartPara_RxProgChange", 0, 1);
        }

        private void PartView_PC03CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[2].MIDI_RxProgChange = false;
            SendMIDIData("PartPara_RxProgChange", 0, 2);
        }

        private void PartView_PC04CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_PartPara[3].MIDI_RxProgChange = false;
            // Box 04 maps to part 3. It sends 0 after clearing the flag in Sav_PartPara[3].
            SendMIDIData("PartPara_RxProgChange", 0, 3);
        }
    }
}
