/*
 * Event handlers for four columns of PCMD partial scroll bars (FXM depth, wave coarse tune, wave
 * fine tune and wave level, numbered 1 to 4) keep the on-screen text, the stored data and the
 * synth in step. Each handler shows the new value in its text block and writes it as a byte into
 * Sav_PCMD_Wave_WMT, indexed by the selected part, that part's CurrentPartial and the column
 * (scroll bar N uses index N-1). It then passes the same raw value to SendPCMDParaMIDIData. When
 * PartialSelectFlag is set and the edited column's select box is checked, the value is copied to
 * every other checked column. That copy runs the other column's handler through its own
 * ValueChanged event, so the copy is stored and sent as well. Sav_StudioSetPara.SelectedPart and
 * Sav_PCMD_Common must already hold usable indices before any slider moves.
 */
using System.Windows;

namespace Integra_7Editor
{
	public partial class MainWindow
	{
//------------------------------ PCMD Partial Edit Events
private void PCMD_FXMDepth2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
{
	// The (int) cast drops any fraction of the double slider value, so the number shown matches
	// the whole number that is stored and sent below.
	PCMD_FXMDepth2TextBlock.Text =((int) PCMD_FXMDepth2ScrollBar.Value).ToString();
	// Index order is selected part, then that part's CurrentPartial, then this column (1 for
	// scroll bar 2); the slider value is stored as is, with no offset applied.
	Sav_PCMD_Wave_WMT[(int) Sav_StudioSetPara.SelectedPart, (int) Sav_PCMD_Common[(int) Sav_StudioSetPara.SelectedPart].CurrentPartial, 1].FXMDepth =(byte) PCMD_FXMDepth2ScrollBar.Value;
	// The MIDI send uses the same part, column index and partial as the store above, so the saved
	// data and the synth receive the same value for the same slot.
	SendPCMDParaMIDIData("PCMD_FXMDepth", (int) PCMD_FXMDepth2ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 1, Sav_PCMD_Common[(int) Sav_StudioSetPara.SelectedPart].CurrentPartial);
	// Linking happens only when PartialSelectFlag is on and this column's own box is checked; with
	// the flag off, each column edits only its own slot.
	if (PartialSelectFlag)
	{
		// Setting another slider's Value raises that slider's ValueChanged, so its handler stores
		// and sends the value for its own index. It then tries to copy back, but WPF raises no
		// change event when a value is set to the number it already holds, which ends the chain.
		if (PCMD_PartialSelBox2.IsChecked == true && PCMD_PartialSelBox1.IsChecked == true) PCMD_FXMDepth1ScrollBar.Value = PCMD_FXMDepth2ScrollBar.Value;
		if (PCMD_PartialSelBox2.IsChecked == true && PCMD_PartialSelBox3.IsChecked == true) PCMD_FXMDepth3ScrollBar.Value = PCMD_FXMDepth2ScrollBar.Value;
		if (PCMD_PartialSelBox2.IsChecked == true && PCMD_PartialSelBox4.IsChecked == true) PCMD_FXMDepth4ScrollBar.Value = PCMD_FXMDepth2ScrollBar.Value;
	}
}
/// <summary>
/// Same steps as the column 2 handler, for column 3 (third index 2); it links to columns 1, 2 and 4
/// when box 3 is checked.
/// </summary>
private void PCMD_FXMDepth3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
{
	PCMD_FXMDepth3TextBlock.Text =((int) PCMD_FXMDepth3ScrollBar.Value).ToString();
	// Column 3 writes index 2; CurrentPartial is read again here, so a partial change between
	// events is picked up on the next move.
	Sav_PCMD_Wave_WMT[(int) Sav_StudioSetPara.SelectedPart, (int) Sav_PCMD_Common[(int) Sav_StudioSetPara.SelectedPart].CurrentPartial, 2].FXMDepth =(byte) PCMD_FXMDepth3ScrollBar.Value;
	SendPCMDParaMIDIData("PCMD_FXMDepth", (int) PCMD_FXMDepth3ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 2, Sav_PCMD_Common[(int) Sav_StudioSetPara.SelectedPart].CurrentPartial);
	if (PartialSelectFlag)
	{
		// Each copy below triggers the target column's handler, which stores and sends its own
		// slot before control returns here for the next check.
		if (PCMD_PartialSelBox3.IsChecked == true && PCMD_PartialSelBox1.IsChecked == true) PCMD_FXMDepth1ScrollBar.Value = PCMD_FXMDepth3ScrollBar.Value;
		if (PCMD_PartialSelBox3.IsChecked == true && PCMD_PartialSelBox2.IsChecked == true) PCMD_FXMDepth2ScrollBar.Value = PCMD_FXMDepth3ScrollBar.Value;
		if (PCMD_PartialSelBox3.IsChecked == true && PCMD_PartialSelBox4.IsChecked == true) PCMD_FXMDepth4ScrollBar.Value = PCMD_FXMDepth3ScrollBar.Value;
	}
}
/// <summary>
/// Column 4 handler (third index 3); it mirrors the column 2 and 3 handlers, with box 4 gating the
/// copies.
/// </summary>
private void PCMD_FXMDepth4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
{
	PCMD_FXMDepth4TextBlock.Text =((int) PCMD_FXMDepth4ScrollBar.Value).ToString();
	Sav_PCMD_Wave_WMT[(int) Sav_StudioSetPara.SelectedPart, (int) Sav_PCMD_Common[(int) Sav_StudioSetPara.SelectedPart].CurrentPartial, 3].FXMDepth =(byte) PCMD_FXMDepth4ScrollBar.Value;
	SendPCMDParaMIDIData("PCMD_FXMDepth", (int) PCMD_FXMDepth4ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 3, Sav_PCMD_Common[(int) Sav_StudioSetPara.SelectedPart].CurrentPartial);
	// With box 4 unchecked, nothing is copied even if other boxes are checked, because every
	// condition below also tests box 4.
	if (PartialSelectFlag)
	{
		if (PCMD_PartialSelBox4.IsChecked == true && PCMD_PartialSelBox1.IsChecked == true) PCMD_FXMDepth1ScrollBar.Value = PCMD_FXMDepth4ScrollBar.Value;
		if (PCMD_PartialSelBox4.IsChecked == true && PCMD_PartialSelBox2.IsChecked == true) PCMD_FXMDepth2ScrollBar.Value = PCMD_FXMDepth4ScrollBar.Value;
		if (PCMD_PartialSelBox4.IsChecked == true && PCMD_PartialSelBox3.IsChecked == true) PCMD_FXMDepth3ScrollBar.Value = PCMD_FXMDepth4ScrollBar.Value;
	}
}

/// <summary>
/// Coarse tune keeps the raw slider value with 48 as the centre; the text shows the signed offset.
/// For example, 60 shows +12, 48 shows 0 and 36 shows -12.
/// </summary>
private void PCMD_WaveCoarseTune1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
{
	// Only offsets above the centre get an explicit "+"; negative offsets already carry "-" from
	// ToString, and the centre itself shows a plain 0.
	if ((int) PCMD_WaveCoarseTune1ScrollBar.Value > 48) 
		PCMD_WaveCoarseTune1TextBlock.Text ="+" + ((int) PCMD_WaveCoarseTune1ScrollBar.Value - 48).ToString();
	else
		PCMD_WaveCoarseTune1TextBlock.Text =((int) PCMD_WaveCoarseTune1ScrollBar.Value - 48).ToString();
	// The stored byte is the raw slider value, not the signed offset shown, so a display of +12
	// stores and sends 60, never 12.
	Sav_PCMD_Wave_WMT[(int) Sav_StudioSetPara.SelectedPart, (int) Sav_PCMD_Common[(int) Sav_StudioSetPara.SelectedPart].CurrentPartial, 0].WaveCoarseTune =(byte) PCMD_WaveCoarseTune1ScrollBar.Value;
	// Column 1 uses third index 0, and the same 0 goes to SendPCMDParaMIDIData as the column
	// argument.
	SendPCMDParaMIDIData("PCMD_WaveCoarseTune", (int) PCMD_WaveCoarseTune1ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[(int) Sav_StudioSetPara.SelectedPart].CurrentPartial);
	// Box 1 must be checked for any copy; each target column also needs its own box checked.
	if (PartialSelectFlag)
	{
		// Copying the raw value means every linked column shows the same signed offset after its
		// own handler runs.
		if (PCMD_PartialSelBox1.IsChecked == true && PCMD_PartialSelBox2.IsChecked == true) PCMD_WaveCoarseTune2ScrollBar.Value = PCMD_WaveCoarseTune1ScrollBar.Value;
		if (PCMD_PartialSelBox1.IsChecked == true && PCMD_PartialSelBox3.IsChecked == true) PCMD_WaveCoarseTune3ScrollBar.Value = PCMD_WaveCoarseTune1ScrollBar.Value;
		if (PCMD_PartialSelBox1.IsChecked == true && PCMD_PartialSelBox4.IsChecked == true) PCMD_WaveCoarseTune4ScrollBar.Value = PCMD_WaveCoarseTune1ScrollBar.Value;
	}
}
/// <summary>
/// Column 2 coarse tune, using the same 48-centred display (for example, 50 shows +2) and third
/// index 1.
/// </summary>
private void PCMD_WaveCoarseTune2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
{
	if ((int) PCMD_WaveCoarseTune2ScrollBar.Value > 48) 
		PCMD_WaveCoarseTune2TextBlock.Text ="+" + ((int) PCMD_WaveCoarseTune2ScrollBar.Value - 48).ToString();
	else
		PCMD_WaveCoarseTune2TextBlock.Text =((int) PCMD_WaveCoarseTune2ScrollBar.Value - 48).ToString();
	// As in column 1, the raw value goes into the array; the offset exists only in the text block.
	Sav_PCMD_Wave_WMT[(int) Sav_StudioSetPara.SelectedPart, (int) Sav_PCMD_Common[(int) Sav_StudioSetPara.SelectedPart].CurrentPartial, 1].WaveCoarseTune =(byte) PCMD_WaveCoarseTune2ScrollBar.Value;
	SendPCMDParaMIDIData("PCMD_WaveCoarseTune", (int) PCMD_WaveCoarseTune2ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 1, Sav_PCMD_Common[(int) Sav_StudioSetPara.SelectedPart].CurrentPartial);
	if (PartialSelectFlag)
	{
		// Each copy re-enters the target column's handler, which formats, stores and sends for
		// that column in turn.
		if (PCMD_PartialSelBox2.IsChecked == true && PCMD_PartialSelBox1.IsChecked == true) PCMD_WaveCoarseTune1ScrollBar.Value = PCMD_WaveCoarseTune2ScrollBar.Value;
		if (PCMD_PartialSelBox2.IsChecked == true && PCMD_PartialSelBox3.IsChecked == true) PCMD_WaveCoarseTune3ScrollBar.Value = PCMD_WaveCoarseTune2ScrollBar.Value;
		if (PCMD_PartialSelBox2.IsChecked == true && PCMD_PartialSelBox4.IsChecked == true) PCMD_WaveCoarseTune4ScrollBar.Value = PCMD_WaveCoarseTune2ScrollBar.Value;
	}
}
/// <summary>
/// Column 3 coarse tune, using third index 2 and the same 48 centre (for example, 40 shows -8).
/// </summary>
private void PCMD_WaveCoarseTune3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
{
	if ((int) PCMD_WaveCoarseTune3ScrollBar.Value > 48) 
		PCMD_WaveCoarseTune3TextBlock.Text ="+" + ((int) PCMD_WaveCoarseTune3ScrollBar.Value - 48).ToString();
	else
		PCMD_WaveCoarseTune3TextBlock.Text =((int) PCMD_WaveCoarseTune3ScrollBar.Value - 48).ToString();
	// The part and partial indices are read fresh on each event, so the write lands in the slot
	// selected at the moment the slider moves.
	Sav_PCMD_Wave_WMT[(int) Sav_StudioSetPara.SelectedPart, (int) Sav_PCMD_Common[(int) Sav_StudioSetPara.SelectedPart].CurrentPartial, 2].WaveCoarseTune =(byte) PCMD_WaveCoarseTune3ScrollBar.Value;
	SendPCMDParaMIDIData("PCMD_WaveCoarseTune", (int) PCMD_WaveCoarseTune3ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 2, Sav_PCMD_Common[(int) Sav_StudioSetPara.SelectedPart].CurrentPartial);
	if (PartialSelectFlag)
	{
		// Copies go to columns 1, 2 and 4 in that order, and each one completes its own store and
		// send before the next check runs.
		if (PCMD_PartialSelBox3.IsChecked == true && PCMD_PartialSelBox1.IsChecked == true) PCMD_WaveCoarseTune1ScrollBar.Value = PCMD_WaveCoarseTune3ScrollBar.Value;
		if (PCMD_PartialSelBox3.IsChecked == true && PCMD_PartialSelBox2.IsChecked == true) PCMD_WaveCoarseTune2ScrollBar.Value = PCMD_WaveCoarseTune3ScrollBar.Value;
		if (PCMD_PartialSelBox3.IsChecked == true && PCMD_PartialSelBox4.IsChecked == true) PCMD_WaveCoarseTune4ScrollBar.Value = PCMD_WaveCoarseTune3ScrollBar.Value;
	}
}
/// <summary>
/// Column 4 coarse tune, using third index 3 and the same display rule with 48 as zero.
/// </summary>
private void PCMD_WaveCoarseTune4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
{
	if ((int) PCMD_WaveCoarseTune4ScrollBar.Value > 48) 
		PCMD_WaveCoarseTune4TextBlock.Text ="+" + ((int) PCMD_WaveCoarseTune4ScrollBar.Value - 48).ToString();
	else
		PCMD_WaveCoarseTune4TextBlock.Text =((int) PCMD_WaveCoarseTune4ScrollBar.Value - 48).ToString();
	// The stored raw byte keeps the 48-centred form; anything that reads it back must subtract 48
	// to get the signed offset.
	Sav_PCMD_Wave_WMT[(int) Sav_StudioSetPara.SelectedPart, (int) Sav_PCMD_Common[(int) Sav_StudioSetPara.SelectedPart].CurrentPartial, 3].WaveCoarseTune =(byte) PCMD_WaveCoarseTune4ScrollBar.Value;
	SendPCMDParaMIDIData("PCMD_WaveCoarseTune", (int) PCMD_WaveCoarseTune4ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 3, Sav_PCMD_Common[(int) Sav_StudioSetPara.SelectedPart].CurrentPartial);
	if (PartialSelectFlag)
	{
		// Box 4 gates all three copies; with it unchecked, the other columns keep their own
		// values.
		if (PCMD_PartialSelBox4.IsChecked == true && PCMD_PartialSelBox1.IsChecked == true) PCMD_WaveCoarseTune1ScrollBar.Value = PCMD_WaveCoarseTune4ScrollBar.Value;
		if (PCMD_PartialSelBox4.IsChecked == true && PCMD_PartialSelBox2.IsChecked == true) PCMD_WaveCoarseTune2ScrollBar.Value = PCMD_WaveCoarseTune4ScrollBar.Value;
		if (PCMD_PartialSelBox4.IsChecked == true && PCMD_PartialSelBox3.IsChecked == true) PCMD_WaveCoarseTune3ScrollBar.Value = PCMD_WaveCoarseTune4ScrollBar.Value;
	}
}

/// <summary>
/// Fine tune works like coarse tune but centres on 50: 53 shows +3, 50 shows 0 and 45 shows -5.
/// </summary>
private void PCMD_WaveFineTune1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
{
	// Only offsets above 50 get a "+"; ToString already supplies the "-" for values below 50.
	if ((int) PCMD_WaveFineTune1ScrollBar.Value > 50) 
		PCMD_WaveFineTune1TextBlock.Text ="+" + ((int) PCMD_WaveFineTune1ScrollBar.Value - 50).ToString();
	else
		PCMD_WaveFineTune1TextBlock.Text =((int) PCMD_WaveFineTune1ScrollBar.Value - 50).ToString();
	// The raw value is stored, not the offset, so a display of +3 stores 53.
	Sav_PCMD_Wave_WMT[(int) Sav_StudioSetPara.SelectedPart, (int) Sav_PCMD_Common[(int) Sav_StudioSetPara.SelectedPart].CurrentPartial, 0].WaveFineTune =(byte) PCMD_WaveFineTune1ScrollBar.Value;
	// The sent value is also the raw 50-centred number, matching what was stored.
	SendPCMDParaMIDIData("PCMD_WaveFineTune", (int) PCMD_WaveFineTune1ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[(int) Sav_StudioSetPara.SelectedPart].CurrentPartial);
	// Linking follows the same rule as the other groups: the flag is on and box 1 plus the
	// target's box are both checked.
	if (PartialSelectFlag)
	{
		// A copy only raises an event when the target's value actually differs, so columns that
		// already match are not re-sent.
		if (PCMD_PartialSelBox1.IsChecked == true && PCMD_PartialSelBox2.IsChecked == true) PCMD_WaveFineTune2ScrollBar.Value = PCMD_WaveFineTune1ScrollBar.Value;
		if (PCMD_PartialSelBox1.IsChecked == true && PCMD_PartialSelBox3.IsChecked == true) PCMD_WaveFineTune3ScrollBar.Value = PCMD_WaveFineTune1ScrollBar.Value;
		if (PCMD_PartialSelBox1.IsChecked == true && PCMD_PartialSelBox4.IsChecked == true) PCMD_WaveFineTune4ScrollBar.Value = PCMD_WaveFineTune1ScrollBar.Value;
	}
}
/// <summary>
/// Column 2 fine tune, using third index 1 and the 50 centre.
/// </summary>
private void PCMD_WaveFineTune2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
{
	if ((int) PCMD_WaveFineTune2ScrollBar.Value > 50) 
		PCMD_WaveFineTune2TextBlock.Text ="+" + ((int) PCMD_WaveFineTune2ScrollBar.Value - 50).ToString();
	else
		PCMD_WaveFineTune2TextBlock.Text =((int) PCMD_WaveFineTune2ScrollBar.Value - 50).ToString();
	// The write happens before the send, so the array already holds the new value when
	// SendPCMDParaMIDIData runs.
	Sav_PCMD_Wave_WMT[(int) Sav_StudioSetPara.SelectedPart, (int) Sav_PCMD_Common[(int) Sav_StudioSetPara.SelectedPart].CurrentPartial, 1].WaveFineTune =(byte) PCMD_WaveFineTune2ScrollBar.Value;
	SendPCMDParaMIDIData("PCMD_WaveFineTune", (int) PCMD_WaveFineTune2ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 1, Sav_PCMD_Common[(int) Sav_StudioSetPara.SelectedPart].CurrentPartial);
	if (PartialSelectFlag)
	{
		// Box 2 must be checked for column 2 edits to spread to columns 1, 3 or 4.
		if (PCMD_PartialSelBox2.IsChecked == true && PCMD_PartialSelBox1.IsChecked == true) PCMD_WaveFineTune1ScrollBar.Value = PCMD_WaveFineTune2ScrollBar.Value;
		if (PCMD_PartialSelBox2.IsChecked == true && PCMD_PartialSelBox3.IsChecked == true) PCMD_WaveFineTune3ScrollBar.Value = PCMD_WaveFineTune2ScrollBar.Value;
		if (PCMD_PartialSelBox2.IsChecked == true && PCMD_PartialSelBox4.IsChecked == true) PCMD_WaveFineTune4ScrollBar.Value = PCMD_WaveFineTune2ScrollBar.Value;
	}
}
/// <summary>
/// Column 3 fine tune, using third index 2; for example, 47 shows -3.
/// </summary>
private void PCMD_WaveFineTune3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
{
	if ((int) PCMD_WaveFineTune3ScrollBar.Value > 50) 
		PCMD_WaveFineTune3TextBlock.Text ="+" + ((int) PCMD_WaveFineTune3ScrollBar.Value - 50).ToString();
	else
		PCMD_WaveFineTune3TextBlock.Text =((int) PCMD_WaveFineTune3ScrollBar.Value - 50).ToString();
	// The slot is chosen by the selected part and that part's CurrentPartial, then column index 2.
	Sav_PCMD_Wave_WMT[(int) Sav_StudioSetPara.SelectedPart, (int) Sav_PCMD_Common[(int) Sav_StudioSetPara.SelectedPart].CurrentPartial, 2].WaveFineTune =(byte) PCMD_WaveFineTune3ScrollBar.Value;
	SendPCMDParaMIDIData("PCMD_WaveFineTune", (int) PCMD_WaveFineTune3ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 2, Sav_PCMD_Common[(int) Sav_StudioSetPara.SelectedPart].CurrentPartial);
	if (PartialSelectFlag)
	{
		// Each copy re-enters the target column's handler, so that column's text, storage and MIDI
		// are updated there.
		if (PCMD_PartialSelBox3.IsChecked == true && PCMD_PartialSelBox1.IsChecked == true) PCMD_WaveFineTune1ScrollBar.Value = PCMD_WaveFineTune3ScrollBar.Value;
		if (PCMD_PartialSelBox3.IsChecked == true && PCMD_PartialSelBox2.IsChecked == true) PCMD_WaveFineTune2ScrollBar.Value = PCMD_WaveFineTune3ScrollBar.Value;
		if (PCMD_PartialSelBox3.IsChecked == true && PCMD_PartialSelBox4.IsChecked == true) PCMD_WaveFineTune4ScrollBar.Value = PCMD_WaveFineTune3ScrollBar.Value;
	}
}
/// <summary>
/// Column 4 fine tune, using third index 3 and the same 50-centred display.
/// </summary>
private void PCMD_WaveFineTune4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
{
	if ((int) PCMD_WaveFineTune4ScrollBar.Value > 50) 
		PCMD_WaveFineTune4TextBlock.Text ="+" + ((int) PCMD_WaveFineTune4ScrollBar.Value - 50).ToString();
	else
		PCMD_WaveFineTune4TextBlock.Text =((int) PCMD_WaveFineTune4ScrollBar.Value - 50).ToString();
	// The raw value is stored; a reader of WaveFineTune must subtract 50 to get the signed offset.
	Sav_PCMD_Wave_WMT[(int) Sav_StudioSetPara.SelectedPart, (int) Sav_PCMD_Common[(int) Sav_StudioSetPara.SelectedPart].CurrentPartial, 3].WaveFineTune =(byte) PCMD_WaveFineTune4ScrollBar.Value;
	SendPCMDParaMIDIData("PCMD_WaveFineTune", (int) PCMD_WaveFineTune4ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 3, Sav_PCMD_Common[(int) Sav_StudioSetPara.SelectedPart].CurrentPartial);
	if (PartialSelectFlag)
	{
		// All three copies require box 4, so unchecking it isolates this column.
		if (PCMD_PartialSelBox4.IsChecked == true && PCMD_PartialSelBox1.IsChecked == true) PCMD_WaveFineTune1ScrollBar.Value = PCMD_WaveFineTune4ScrollBar.Value;
		if (PCMD_PartialSelBox4.IsChecked == true && PCMD_PartialSelBox2.IsChecked == true) PCMD_WaveFineTune2ScrollBar.Value = PCMD_WaveFineTune4ScrollBar.Value;
		if (PCMD_PartialSelBox4.IsChecked == true && PCMD_PartialSelBox3.IsChecked == true) PCMD_WaveFineTune3ScrollBar.Value = PCMD_WaveFineTune4ScrollBar.Value;
	}
}

/// <summary>
/// Wave level shows and stores the slider value unchanged, with no centre offset, like FXM depth.
/// </summary>
private void PCMD_WaveLvl1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
{
	// The (int) cast gives a whole number for display that matches the byte stored below.
	PCMD_WaveLvl1TextBlock.Text =((int) PCMD_WaveLvl1ScrollBar.Value).ToString();
	// Column 1 writes third index 0 for the selected part's current partial.
	Sav_PCMD_Wave_WMT[(int) Sav_StudioSetPara.SelectedPart, (int) Sav_PCMD_Common[(int) Sav_StudioSetPara.SelectedPart].CurrentPartial, 0].WaveLvl =(byte) PCMD_WaveLvl1ScrollBar.Value;
	SendPCMDParaMIDIData("PCMD_WaveLvl", (int) PCMD_WaveLvl1ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[(int) Sav_StudioSetPara.SelectedPart].CurrentPartial);
	// Linking for wave level follows the same gating as the other groups: the flag plus this
	// column's box.
	if (PartialSelectFlag)
	{
		// Each copy raises the target slider's ValueChanged only if its value differs, and the
		// target handler then stores and sends it.
		if (PCMD_PartialSelBox1.IsChecked == true && PCMD_PartialSelBox2.IsChecked == true) PCMD_WaveLvl2ScrollBar.Value = PCMD_WaveLvl1ScrollBar.Value;
		if (PCMD_PartialSelBox1.IsChecked == true && PCMD_PartialSelBox3.IsChecked == true) PCMD_WaveLvl3ScrollBar.Value = PCMD_WaveLvl1ScrollBar.Value;
		if (PCMD_PartialSelBox1.IsChecked == true && PCMD_PartialSelBox4.IsChecked == true) PCMD_WaveLvl4ScrollBar.Value = PCMD_WaveLvl1ScrollBar.Value;
	}
}
/// <summary>
/// Column 2 wave level, using third index 1.
/// </summary>
private void PCMD_WaveLvl2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
{
	PCMD_WaveLvl2TextBlock.Text =((int) PCMD_WaveLvl2ScrollBar.Value).ToString();
	// The raw value is stored and then sent with column index 1, so the array and the MIDI send
	// refer to the same slot.
	Sav_PCMD_Wave_WMT[(int) Sav_StudioSetPara.SelectedPart, (int) Sav_PCMD_Common[(int) Sav_StudioSetPara.SelectedPart].CurrentPartial, 1].WaveLvl =(byte) PCMD_WaveLvl2ScrollBar.Value;
	SendPCMDParaMIDIData("PCMD_WaveLvl", (int) PCMD_WaveLvl2ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 1, Sav_PCMD_Common[(int) Sav_StudioSetPara.SelectedPart].CurrentPartial);
	if (PartialSelectFlag)
	{
		// Copies need box 2 checked along with the target's box.
		if (PCMD_PartialSelBox2.IsChecked == true && PCMD_PartialSelBox1.IsChecked == true) PCMD_WaveLvl1ScrollBar.Value = PCMD_WaveLvl2ScrollBar.Value;
		if (PCMD_PartialSelBox2.IsChecked == true && PCMD_PartialSelBox3.IsChecked == true) PCMD_WaveLvl3ScrollBar.Value = PCMD_WaveLvl2ScrollBar.Value;
		if (PCMD_PartialSelBox2.IsChecked == true && PCMD_PartialSelBox4.IsChecked == true) PCMD_WaveLvl4ScrollBar.Value = PCMD_WaveLvl2ScrollBar.Value;
	}
}
/// <summary>
/// Column 3 wave level, using third index 2.
/// </summary>
private void PCMD_WaveLvl3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
{
	PCMD_WaveLvl3TextBlock.Text =((int) PCMD_WaveLvl3ScrollBar.Value).ToString();
	// The write precedes the MIDI send, as in every handler here.
	Sav_PCMD_Wave_WMT[(int) Sav_StudioSetPara.SelectedPart, (int) Sav_PCMD_Common[(int) Sav_StudioSetPara.SelectedPart].CurrentPartial, 2].WaveLvl =(byte) PCMD_WaveLvl3ScrollBar.Value;
	SendPCMDParaMIDIData("PCMD_WaveLvl", (int) PCMD_WaveLvl3ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 2, Sav_PCMD_Common[(int) Sav_StudioSetPara.SelectedPart].CurrentPartial);
	if (PartialSelectFlag)
	{
		// A linked column reached here runs its own handler, which checks its own box before
		// copying further.
		if (PCMD_PartialSelBox3.IsChecked == true && PCMD_PartialSelBox1.IsChecked == true) PCMD_WaveLvl1ScrollBar.Value = PCMD_WaveLvl3ScrollBar.Value;
		if (PCMD_PartialSelBox3.IsChecked == true && PCMD_PartialSelBox2.IsChecked == true) PCMD_WaveLvl2ScrollBar.Value = PCMD_WaveLvl3ScrollBar.Value;
		if (PCMD_PartialSelBox3.IsChecked == true && PCMD_PartialSelBox4.IsChecked == true) PCMD_WaveLvl4ScrollBar.Value = PCMD_WaveLvl3ScrollBar.Value;
	}
}
/// <summary>
/// Column 4 wave level, using third index 3.
/// </summary>
private void PCMD_WaveLvl4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
{
	PCMD_WaveLvl4TextBlock.Text =((int) PCMD_WaveLvl4ScrollBar.Value).ToString();
	// The raw level is stored for the selected part, its current partial and column index 3.
	Sav_PCMD_Wave_WMT[(int) Sav_StudioSetPara.SelectedPart, (int) Sav_PCMD_Common[(int) Sav_StudioSetPara.SelectedPart].CurrentPartial, 3].WaveLvl =(byte) PCMD_WaveLvl4ScrollBar.Value;
	SendPCMDParaMIDIData("PCMD_WaveLvl", (int) PCMD_WaveLvl4ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 3, Sav_PCMD_Common[(int) Sav_StudioSetPara.SelectedPart].CurrentPartial);
	if (PartialSelectFlag)
	{
		// Box 4 gates every copy; the chain stops once all linked sliders already hold this value.
		if (PCMD_PartialSelBox4.IsChecked == true && PCMD_PartialSelBox1.IsChecked == true) PCMD_WaveLvl1ScrollBar.Value = PCMD_WaveLvl4ScrollBar.Value;
		if (PCMD_PartialSelBox4.IsChecked == true && PCMD_PartialSelBox2.IsChecked == true) PCMD_WaveLvl2ScrollBar.Value = PCMD_WaveLvl4ScrollBar.Value;
		if (PCMD_PartialSelBox4.IsChecked == true && PCMD_PartialSelBox3.IsChecked == true) PCMD_WaveLvl3ScrollBar.Value = PCMD_WaveLvl4ScrollBar.Value;
	}
}
	}
}
