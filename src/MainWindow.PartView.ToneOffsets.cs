/*
 * Keeps the editor's per-part offset settings for cutoff, resonance, attack and decay in step with
 * a grid of combo boxes, one box per setting for each part. Each MouseEnter handler gives keyboard
 * focus to the box under the pointer and does nothing else. Each SelectionChanged handler reads
 * its own box's SelectedIndex, saves it as a byte into the matching field of Sav_PartPara at a
 * zero-based part index, then passes the same index to SendMIDIData along with a parameter name
 * string and that part index. Sav_PartPara is the state shared by every handler here, and the save
 * always happens before the send.
 */
using System.IO.Ports;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Integra_7Editor {
    public partial class MainWindow : Window {
        #region Part Parameters
        /// <summary>
        /// Moving the pointer over the box calls Focus, so keyboard input such as arrow keys
        /// reaches this box without a click. The handler neither changes the selection nor sends
        /// anything, so only SelectionChanged causes a save and a send.
        /// </summary>
        private void PartView_Cutoff15ComboBox_MouseEnter(object sender, MouseEventArgs e) { PartView_Cutoff15ComboBox.Focus(); }
        /// <summary>
        /// Same focus-on-hover rule for the sixteenth cutoff box; its paired SelectionChanged
        /// handler below writes to Sav_PartPara[15], the last part slot used in this region.
        /// </summary>
        private void PartView_Cutoff16ComboBox_MouseEnter(object sender, MouseEventArgs e) { PartView_Cutoff16ComboBox.Focus(); }
        /// <summary>
        /// The two-digit number in each control name is one-based, while the Sav_PartPara index and
        /// the last SendMIDIData argument are zero-based, so box 01 maps to slot 0. Because the
        /// save comes first, Sav_PartPara already holds the new value when SendMIDIData runs.
        /// Example: picking the third item gives SelectedIndex 2, so Offset_Cutoff of slot 0
        /// becomes 2 and SendMIDIData receives ("PartPara_Offset_Cutoff", 2, 0).
        /// </summary>
        private void PartView_Cutoff01ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) { Sav_PartPara[0].Offset_Cutoff = (byte)PartView_Cutoff01ComboBox.SelectedIndex; SendMIDIData("PartPara_Offset_Cutoff", PartView_Cutoff01ComboBox.SelectedIndex, 0); }
        /// <summary>
        /// SelectedIndex is -1 when the box has no selection; in the default unchecked context the
        /// byte cast then yields 255, while SendMIDIData still receives the int -1. Any index from
        /// 0 to 255 is stored unchanged.
        /// </summary>
        private void PartView_Cutoff02ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) { Sav_PartPara[1].Offset_Cutoff = (byte)PartView_Cutoff02ComboBox.SelectedIndex; SendMIDIData("PartPara_Offset_Cutoff", PartView_Cutoff02ComboBox.SelectedIndex, 1); }
        private void PartView_Cutoff03ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) { Sav_PartPara[2].Offset_Cutoff = (byte)PartView_Cutoff03ComboBox.SelectedIndex; SendMIDIData("PartPara_Offset_Cutoff", PartView_Cutoff03ComboBox.SelectedIndex, 2); }
        private void PartView_Cutoff04ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) { Sav_PartPara[3].Offset_Cutoff = (byte)PartView_Cutoff04ComboBox.SelectedIndex; SendMIDIData("PartPara_Offset_Cutoff", PartView_Cutoff04ComboBox.SelectedIndex, 3); }
        private void PartView_Cutoff05ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) { Sav_PartPara[4].Offset_Cutoff = (byte)PartView_Cutoff05ComboBox.SelectedIndex; SendMIDIData("PartPara_Offset_Cutoff", PartView_Cutoff05ComboBox.SelectedIndex, 4); }
        private void PartView_Cutoff06ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) { Sav_PartPara[5].Offset_Cutoff = (byte)PartView_Cutoff06ComboBox.SelectedIndex; SendMIDIData("PartPara_Offset_Cutoff", PartView_Cutoff06ComboBox.SelectedIndex, 5); }
        /// <summary>
        /// Example for a middle part: Cutoff07 writes Sav_PartPara[6], and choosing the first item
        /// stores 0 and sends ("PartPara_Offset_Cutoff", 0, 6). The item's position, not its
        /// displayed text, is what gets stored and sent, so the order of items in the box defines
        /// the value mapping.
        /// </summary>
        private void PartView_Cutoff07ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) { Sav_PartPara[6].Offset_Cutoff = (byte)PartView_Cutoff07ComboBox.SelectedIndex; SendMIDIData("PartPara_Offset_Cutoff", PartView_Cutoff07ComboBox.SelectedIndex, 6); }
        private void PartView_Cutoff08ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) { Sav_PartPara[7].Offset_Cutoff = (byte)PartView_Cutoff08ComboBox.SelectedIndex; SendMIDIData("PartPara_Offset_Cutoff", PartView_Cutoff08ComboBox.SelectedIndex, 7); }
        private void PartView_Cutoff09ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) { Sav_PartPara[8].Offset_Cutoff = (byte)PartView_Cutoff09ComboBox.SelectedIndex; SendMIDIData("PartPara_Offset_Cutoff", PartView_Cutoff09ComboBox.SelectedIndex, 8); }
        /// <summary>
        /// Cutoff10 maps to slot 9; SelectedIndex is read twice, once for the cast and once for the
        /// send, and both reads see the same value because the handler runs on the UI thread
        /// without yielding in between.
        /// </summary>
        private void PartView_Cutoff10ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) { Sav_PartPara[9].Offset_Cutoff = (byte)PartView_Cutoff10ComboBox.SelectedIndex; SendMIDIData("PartPara_Offset_Cutoff", PartView_Cutoff10ComboBox.SelectedIndex, 9); }
        private void PartView_Cutoff11ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) { Sav_PartPara[10].Offset_Cutoff = (byte)PartView_Cutoff11ComboBox.SelectedIndex; SendMIDIData("PartPara_Offset_Cutoff", PartView_Cutoff11ComboBox.SelectedIndex, 10); }
        private void PartView_Cutoff12ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) { Sav_PartPara[11].Offset_Cutoff = (byte)PartView_Cutoff12ComboBox.SelectedIndex; SendMIDIData("PartPara_Offset_Cutoff", PartView_Cutoff12ComboBox.SelectedIndex, 11); }
        private void PartView_Cutoff13ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) { Sav_PartPara[12].Offset_Cutoff = (byte)PartView_Cutoff13ComboBox.SelectedIndex; SendMIDIData("PartPara_Offset_Cutoff", PartView_Cutoff13ComboBox.SelectedIndex, 12); }
        private void PartView_Cutoff14ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) { Sav_PartPara[13].Offset_Cutoff = (byte)PartView_Cutoff14ComboBox.SelectedIndex; SendMIDIData("PartPara_Offset_Cutoff", PartView_Cutoff14ComboBox.SelectedIndex, 13); }
        private void PartView_Cutoff15ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) { Sav_PartPara[14].Offset_Cutoff = (byte)PartView_Cutoff15ComboBox.SelectedIndex; SendMIDIData("PartPara_Offset_Cutoff", PartView_Cutoff15ComboBox.SelectedIndex, 14); }
        /// <summary>
        /// The last cutoff handler uses slot 15, the highest index any handler here touches;
        /// Sav_PartPara must hold at least sixteen entries or this line throws when the selection
        /// changes.
        /// </summary>
        private void PartView_Cutoff16ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) { Sav_PartPara[15].Offset_Cutoff = (byte)PartView_Cutoff16ComboBox.SelectedIndex; SendMIDIData("PartPara_Offset_Cutoff", PartView_Cutoff16ComboBox.SelectedIndex, 15); }

        /// <summary>
        /// Resonance boxes follow the same hover rule as the cutoff boxes. Focus is called on the
        /// named control itself, not on sender, so each handler must stay wired to the box it names
        /// or focus moves to a different box than the one under the pointer.
        /// </summary>
        private void PartView_Reso01ComboBox_MouseEnter(object sender, MouseEventArgs e) { PartView_Reso01ComboBox.Focus(); }
        private void PartView_Reso02ComboBox_MouseEnter(object sender, MouseEventArgs e) { PartView_Reso02ComboBox.Focus(); }
        private void PartView_Reso03ComboBox_MouseEnter(object sender, MouseEventArgs e) { PartView_Reso03ComboBox.Focus(); }
        private void PartView_Reso04ComboBox_MouseEnter(object sender, MouseEventArgs e) { PartView_Reso04ComboBox.Focus(); }
        private void PartView_Reso05ComboBox_MouseEnter(object sender, MouseEventArgs e) { PartView_Reso05ComboBox.Focus(); }
        private void PartView_Reso06ComboBox_MouseEnter(object sender, MouseEventArgs e) { PartView_Reso06ComboBox.Focus(); }
        private void PartView_Reso07ComboBox_MouseEnter(object sender, MouseEventArgs e) { PartView_Reso07ComboBox.Focus(); }
        private void PartView_Reso08ComboBox_MouseEnter(object sender, MouseEventArgs e) { PartView_Reso08ComboBox.Focus(); }
        /// <summary>
        /// Reso09 through Reso16 repeat the pattern; only the control name changes, and none of
        /// these handlers read or write part state.
        /// </summary>
        private void PartView_Reso09ComboBox_MouseEnter(object sender, MouseEventArgs e) { PartView_Reso09ComboBox.Focus(); }
        private void PartView_Reso10ComboBox_MouseEnter(object sender, MouseEventArgs e) { PartView_Reso10ComboBox.Focus(); }
        private void PartView_Reso11ComboBox_MouseEnter(object sender, MouseEventArgs e) { PartView_Reso11ComboBox.Focus(); }
        private void PartView_Reso12ComboBox_MouseEnter(object sender, MouseEventArgs e) { PartView_Reso12ComboBox.Focus(); }
        private void PartView_Reso13ComboBox_MouseEnter(object sender, MouseEventArgs e) { PartView_Reso13ComboBox.Focus(); }
        private void PartView_Reso14ComboBox_MouseEnter(object sender, MouseEventArgs e) { PartView_Reso14ComboBox.Focus(); }
        private void PartView_Reso15ComboBox_MouseEnter(object sender, MouseEventArgs e) { PartView_Reso15ComboBox.Focus(); }
        private void PartView_Reso16ComboBox_MouseEnter(object sender, MouseEventArgs e) { PartView_Reso16ComboBox.Focus(); }
        /// <summary>
        /// Resonance handlers write Offset_Reso and send the name string "PartPara_Offset_Reso";
        /// the string is passed as-is to SendMIDIData, so the field and the string must name the
        /// same parameter. Example: the third item in Reso01 stores 2 in
        /// Sav_PartPara[0].Offset_Reso and sends ("PartPara_Offset_Reso", 2, 0).
        /// </summary>
        private void PartView_Reso01ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) { Sav_PartPara[0].Offset_Reso = (byte)PartView_Reso01ComboBox.SelectedIndex; SendMIDIData("PartPara_Offset_Reso", PartView_Reso01ComboBox.SelectedIndex, 0); }
        private void PartView_Reso02ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) { Sav_PartPara[1].Offset_Reso = (byte)PartView_Reso02ComboBox.SelectedIndex; SendMIDIData("PartPara_Offset_Reso", PartView_Reso02ComboBox.SelectedIndex, 1); }
        private void PartView_Reso03ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) { Sav_PartPara[2].Offset_Reso = (byte)PartView_Reso03ComboBox.SelectedIndex; SendMIDIData("PartPara_Offset_Reso", PartView_Reso03ComboBox.SelectedIndex, 2); }
        private void PartView_Reso04ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) { Sav_PartPara[3].Offset_Reso = (byte)PartView_Reso04ComboBox.SelectedIndex; SendMIDIData("PartPara_Offset_Reso", PartView_Reso04ComboBox.SelectedIndex, 3); }
        private void PartView_Reso05ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) { Sav_PartPara[4].Offset_Reso = (byte)PartView_Reso05ComboBox.SelectedIndex; SendMIDIData("PartPara_Offset_Reso", PartView_Reso05ComboBox.SelectedIndex, 4); }
        private void PartView_Reso06ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) { Sav_PartPara[5].Offset_Reso = (byte)PartView_Reso06ComboBox.SelectedIndex; SendMIDIData("PartPara_Offset_Reso", PartView_Reso06ComboBox.SelectedIndex, 5); }
        private void PartView_Reso07ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) { Sav_PartPara[6].Offset_Reso = (byte)PartView_Reso07ComboBox.SelectedIndex; SendMIDIData("PartPara_Offset_Reso", PartView_Reso07ComboBox.SelectedIndex, 6); }
        /// <summary>
        /// Reso08 maps to slot 7: choosing the fifth item stores 4 in Sav_PartPara[7].Offset_Reso
        /// and sends 4 with part index 7. Re-selecting the item already chosen raises no
        /// SelectionChanged, so no repeat send occurs.
        /// </summary>
        private void PartView_Reso08ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) { Sav_PartPara[7].Offset_Reso = (byte)PartView_Reso08ComboBox.SelectedIndex; SendMIDIData("PartPara_Offset_Reso", PartView_Reso08ComboBox.SelectedIndex, 7); }
        private void PartView_Reso09ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) { Sav_PartPara[8].Offset_Reso = (byte)PartView_Reso09ComboBox.SelectedIndex; SendMIDIData("PartPara_Offset_Reso", PartView_Reso09ComboBox.SelectedIndex, 8); }
        private void PartView_Reso10ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) { Sav_PartPara[9].Offset_Reso = (byte)PartView_Reso10ComboBox.SelectedIndex; SendMIDIData("PartPara_Offset_Reso", PartView_Reso10ComboBox.SelectedIndex, 9); }
        /// <summary>
        /// Reso11 writes slot 10; the zero-based slot is always one less than the number in the
        /// control name.
        /// </summary>
        private void PartView_Reso11ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) { Sav_PartPara[10].Offset_Reso = (byte)PartView_Reso11ComboBox.SelectedIndex; SendMIDIData("PartPara_Offset_Reso", PartView_Reso11ComboBox.SelectedIndex, 10); }
        private void PartView_Reso12ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) { Sav_PartPara[11].Offset_Reso = (byte)PartView_Reso12ComboBox.SelectedIndex; SendMIDIData("PartPara_Offset_Reso", PartView_Reso12ComboBox.SelectedIndex, 11); }
        private void PartView_Reso13ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) { Sav_PartPara[12].Offset_Reso = (byte)PartView_Reso13ComboBox.SelectedIndex; SendMIDIData("PartPara_Offset_Reso", PartView_Reso13ComboBox.SelectedIndex, 12); }
        private void PartView_Reso14ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) { Sav_PartPara[13].Offset_Reso = (byte)PartView_Reso14ComboBox.SelectedIndex; SendMIDIData("PartPara_Offset_Reso", PartView_Reso14ComboBox.SelectedIndex, 13); }
        private void PartView_Reso15ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) { Sav_PartPara[14].Offset_Reso = (byte)PartView_Reso15ComboBox.SelectedIndex; SendMIDIData("PartPara_Offset_Reso", PartView_Reso15ComboBox.SelectedIndex, 14); }
        /// <summary>
        /// Slot 15 closes the resonance set. When copying a handler for another parameter, the
        /// field name, the name string and the index all have to change together.
        /// </summary>
        private void PartView_Reso16ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) { Sav_PartPara[15].Offset_Reso = (byte)PartView_Reso16ComboBox.SelectedIndex; SendMIDIData("PartPara_Offset_Reso", PartView_Reso16ComboBox.SelectedIndex, 15); }

        /// <summary>
        /// Attack boxes repeat the hover-to-focus pattern; since these handlers touch no part
        /// state, their timing relative to SelectionChanged does not affect what is saved or sent.
        /// </summary>
        private void PartView_Attack01ComboBox_MouseEnter(object sender, MouseEventArgs e) { PartView_Attack01ComboBox.Focus(); }
        private void PartView_Attack02ComboBox_MouseEnter(object sender, MouseEventArgs e) { PartView_Attack02ComboBox.Focus(); }
        private void PartView_Attack03ComboBox_MouseEnter(object sender, MouseEventArgs e) { PartView_Attack03ComboBox.Focus(); }
        private void PartView_Attack04ComboBox_MouseEnter(object sender, MouseEventArgs e) { PartView_Attack04ComboBox.Focus(); }
        private void PartView_Attack05ComboBox_MouseEnter(object sender, MouseEventArgs e) { PartView_Attack05ComboBox.Focus(); }
        private void PartView_Attack06ComboBox_MouseEnter(object sender, MouseEventArgs e) { PartView_Attack06ComboBox.Focus(); }
        private void PartView_Attack07ComboBox_MouseEnter(object sender, MouseEventArgs e) { PartView_Attack07ComboBox.Focus(); }
        private void PartView_Attack08ComboBox_MouseEnter(object sender, MouseEventArgs e) { PartView_Attack08ComboBox.Focus(); }
        private void PartView_Attack09ComboBox_MouseEnter(object sender, MouseEventArgs e) { PartView_Attack09ComboBox.Focus(); }
        private void PartView_Attack10ComboBox_MouseEnter(object sender, MouseEventArgs e) { PartView_Attack10ComboBox.Focus(); }
        private void PartView_Attack11ComboBox_MouseEnter(object sender, MouseEventArgs e) { PartView_Attack11ComboBox.Focus(); }
        private void PartView_Attack12ComboBox_MouseEnter(object sender, MouseEventArgs e) { PartView_Attack12ComboBox.Focus(); }
        private void PartView_Attack13ComboBox_MouseEnter(object sender, MouseEventArgs e) { PartView_Attack13ComboBox.Focus(); }
        private void PartView_Attack14ComboBox_MouseEnter(object sender, MouseEventArgs e) { PartView_Attack14ComboBox.Focus(); }
        private void PartView_Attack15ComboBox_MouseEnter(object sender, MouseEventArgs e) { PartView_Attack15ComboBox.Focus(); }
        private void PartView_Attack16ComboBox_MouseEnter(object sender, MouseEventArgs e) { PartView_Attack16ComboBox.Focus(); }
        /// <summary>
        /// Attack offsets go to Offset_Attack under the name "PartPara_Offset_Attack". Example: the
        /// second item in Attack01 gives SelectedIndex 1, so Sav_PartPara[0].Offset_Attack becomes
        /// 1 and SendMIDIData gets ("PartPara_Offset_Attack", 1, 0). SelectionChanged also fires
        /// when code rather than the user sets SelectedIndex, so loading values into these boxes
        /// programmatically sends them out as well.
        /// </summary>
        private void PartView_Attack01ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) { Sav_PartPara[0].Offset_Attack = (byte)PartView_Attack01ComboBox.SelectedIndex; SendMIDIData("PartPara_Offset_Attack", PartView_Attack01ComboBox.SelectedIndex, 0); }
        private void PartView_Attack02ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) { Sav_PartPara[1].Offset_Attack = (byte)PartView_Attack02ComboBox.SelectedIndex; SendMIDIData("PartPara_Offset_Attack", PartView_Attack02ComboBox.SelectedIndex, 1); }
        private void PartView_Attack03ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) { Sav_PartPara[2].Offset_Attack = (byte)PartView_Attack03ComboBox.SelectedIndex; SendMIDIData("PartPara_Offset_Attack", PartView_Attack03ComboBox.SelectedIndex, 2); }
        private void PartView_Attack04ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) { Sav_PartPara[3].Offset_Attack = (byte)PartView_Attack04ComboBox.SelectedIndex; SendMIDIData("PartPara_Offset_Attack", PartView_Attack04ComboBox.SelectedIndex, 3); }
        private void PartView_Attack05ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) { Sav_PartPara[4].Offset_Attack = (byte)PartView_Attack05ComboBox.SelectedIndex; SendMIDIData("PartPara_Offset_Attack", PartView_Attack05ComboBox.SelectedIndex, 4); }
        private void PartView_Attack06ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) { Sav_PartPara[5].Offset_Attack = (byte)PartView_Attack06ComboBox.SelectedIndex; SendMIDIData("PartPara_Offset_Attack", PartView_Attack06ComboBox.SelectedIndex, 5); }
        private void PartView_Attack07ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) { Sav_PartPara[6].Offset_Attack = (byte)PartView_Attack07ComboBox.SelectedIndex; SendMIDIData("PartPara_Offset_Attack", PartView_Attack07ComboBox.SelectedIndex, 6); }
        /// <summary>
        /// Attack08 maps to slot 7; the send uses SelectedIndex read again after the save, not the
        /// stored byte, so for an empty selection the stored 255 and the sent -1 differ as with the
        /// cutoff boxes.
        /// </summary>
        private void PartView_Attack08ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) { Sav_PartPara[7].Offset_Attack = (byte)PartView_Attack08ComboBox.SelectedIndex; SendMIDIData("PartPara_Offset_Attack", PartView_Attack08ComboBox.SelectedIndex, 7); }
        private void PartView_Attack09ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) { Sav_PartPara[8].Offset_Attack = (byte)PartView_Attack09ComboBox.SelectedIndex; SendMIDIData("PartPara_Offset_Attack", PartView_Attack09ComboBox.SelectedIndex, 8); }
        private void PartView_Attack10ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) { Sav_PartPara[9].Offset_Attack = (byte)PartView_Attack10ComboBox.SelectedIndex; SendMIDIData("PartPara_Offset_Attack", PartView_Attack10ComboBox.SelectedIndex, 9); }
        private void PartView_Attack11ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) { Sav_PartPara[10].Offset_Attack = (byte)PartView_Attack11ComboBox.SelectedIndex; SendMIDIData("PartPara_Offset_Attack", PartView_Attack11ComboBox.SelectedIndex, 10); }
        /// <summary>
        /// Attack12 writes slot 11; picking the tenth item stores 9 in
        /// Sav_PartPara[11].Offset_Attack and sends ("PartPara_Offset_Attack", 9, 11).
        /// </summary>
        private void PartView_Attack12ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) { Sav_PartPara[11].Offset_Attack = (byte)PartView_Attack12ComboBox.SelectedIndex; SendMIDIData("PartPara_Offset_Attack", PartView_Attack12ComboBox.SelectedIndex, 11); }
        private void PartView_Attack13ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) { Sav_PartPara[12].Offset_Attack = (byte)PartView_Attack13ComboBox.SelectedIndex; SendMIDIData("PartPara_Offset_Attack", PartView_Attack13ComboBox.SelectedIndex, 12); }
        private void PartView_Attack14ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) { Sav_PartPara[13].Offset_Attack = (byte)PartView_Attack14ComboBox.SelectedIndex; SendMIDIData("PartPara_Offset_Attack", PartView_Attack14ComboBox.SelectedIndex, 13); }
        private void PartView_Attack15ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) { Sav_PartPara[14].Offset_Attack = (byte)PartView_Attack15ComboBox.SelectedIndex; SendMIDIData("PartPara_Offset_Attack", PartView_Attack15ComboBox.SelectedIndex, 14); }
        /// <summary>
        /// Final attack handler, slot 15; like every SelectionChanged handler here it ignores
        /// sender and the event args and reads its own box by name.
        /// </summary>
        private void PartView_Attack16ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) { Sav_PartPara[15].Offset_Attack = (byte)PartView_Attack16ComboBox.SelectedIndex; SendMIDIData("PartPara_Offset_Attack", PartView_Attack16ComboBox.SelectedIndex, 15); }

        /// <summary>
        /// Decay boxes use the same hover focus and the same per-part layout as the cutoff,
        /// resonance and attack groups.
        /// </summary>
        private void PartView_Decay01ComboBox_MouseEnter(object sender, MouseEventArgs e) { PartView_Decay01ComboBox.Focus(); }
        private void PartView_Decay02ComboBox_MouseEnter(object sender, MouseEventArgs e) { PartView_Decay02ComboBox.Focus(); }
        private void PartView_Decay03ComboBox_MouseEnter(object sender, MouseEventArgs e) { PartView_Decay03ComboBox.Focus(); }
        private void PartView_Decay04ComboBox_MouseEnter(object sender, MouseEventArgs e) { PartView_Decay04ComboBox.Focus(); }
        private void PartView_Decay05ComboBox_MouseEnter(object sender, MouseEventArgs e) { PartView_Decay05ComboBox.Focus(); }
        private void PartView_Decay06ComboBox_MouseEnter(object sender, MouseEventArgs e) { PartView_Decay06ComboBox.Focus(); }
        private void PartView_Decay07ComboBox_MouseEnter(object sender, MouseEventArgs e) { PartView_Decay07ComboBox.Focus(); }
        private void PartView_Decay08ComboBox_MouseEnter(object sender, MouseEventArgs e) { PartView_Decay08ComboBox.Focus(); }
        /// <summary>
        /// Decay09 through Decay16 keep the hover rule; focus moves as soon as the pointer enters,
        /// even if another box's drop-down was being used by keyboard.
        /// </summary>
        private void PartView_Decay09ComboBox_MouseEnter(object sender, MouseEventArgs e) { PartView_Decay09ComboBox.Focus(); }
        private void PartView_Decay10ComboBox_MouseEnter(object sender, MouseEventArgs e) { PartView_Decay10ComboBox.Focus(); }
        private void PartView_Decay11ComboBox_MouseEnter(object sender, MouseEventArgs e) { PartView_Decay11ComboBox.Focus(); }
        private void PartView_Decay12ComboBox_MouseEnter(object sender, MouseEventArgs e) { PartView_Decay12ComboBox.Focus(); }
        private void PartView_Decay13ComboBox_MouseEnter(object sender, MouseEventArgs e) { PartView_Decay13ComboBox.Focus(); }
        private void PartView_Decay14ComboBox_MouseEnter(object sender, MouseEventArgs e) { PartView_Decay14ComboBox.Focus(); }
        private void PartView_Decay15ComboBox_MouseEnter(object sender, MouseEventArgs e) { PartView_Decay15ComboBox.Focus(); }
        private void PartView_Decay16ComboBox_MouseEnter(object sender, MouseEventArgs e) { PartView_Decay16ComboBox.Focus(); }
        /// <summary>
        /// Decay offsets are saved to Offset_Decay and sent as "PartPara_Offset_Decay". Example:
        /// choosing the sixth item in Decay01 gives SelectedIndex 5, stored as 5 in
        /// Sav_PartPara[0].Offset_Decay and sent as ("PartPara_Offset_Decay", 5, 0).
        /// </summary>
        private void PartView_Decay01ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) { Sav_PartPara[0].Offset_Decay = (byte)PartView_Decay01ComboBox.SelectedIndex; SendMIDIData("PartPara_Offset_Decay", PartView_Decay01ComboBox.SelectedIndex, 0); }
        private void PartView_Decay02ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) { Sav_PartPara[1].Offset_Decay = (byte)PartView_Decay02ComboBox.SelectedIndex; SendMIDIData("PartPara_Offset_Decay", PartView_Decay02ComboBox.SelectedIndex, 1); }
        private void PartView_Decay03ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) { Sav_PartPara[2].Offset_Decay = (byte)PartView_Decay03ComboBox.SelectedIndex; SendMIDIData("PartPara_Offset_Decay", PartView_Decay03ComboBox.SelectedIndex, 2); }
        private void PartView_Decay04ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) { Sav_PartPara[3].Offset_Decay = (byte)PartView_Decay04ComboBox.SelectedIndex; SendMIDIData("PartPara_Offset_Decay", PartView_Decay04ComboBox.SelectedIndex, 3); }
        private void PartView_Decay05ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) { Sav_PartPara[4].Offset_Decay = (byte)PartView_Decay05ComboBox.SelectedIndex; SendMIDIData("PartPara_Offset_Decay", PartView_Decay05ComboBox.SelectedIndex, 4); }
        private void PartView_Decay06ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) { Sav_PartPara[5].Offset_Decay = (byte)PartView_Decay06ComboBox.SelectedIndex; SendMIDIData("PartPara_Offset_Decay", PartView_Decay06ComboBox.SelectedIndex, 5); }
        /// <summary>
        /// Decay07 targets slot 6; the item count in the box bounds the values that can be saved
        /// and sent for this part.
        /// </summary>
        private void PartView_Decay07ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) { Sav_PartPara[6].Offset_Decay = (byte)PartView_Decay07ComboBox.SelectedIndex; SendMIDIData("PartPara_Offset_Decay", PartView_Decay07ComboBox.SelectedIndex, 6); }
        private void PartView_Decay08ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) { Sav_PartPara[7].Offset_Decay = (byte)PartView_Decay08ComboBox.SelectedIndex; SendMIDIData("PartPara_Offset_Decay", PartView_Decay08ComboBox.SelectedIndex, 7); }
        private void PartView_Decay09ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) { Sav_PartPara[8].Offset_Decay = (byte)PartView_Decay09ComboBox.SelectedIndex; SendMIDIData("PartPara_Offset_Decay", PartView_Decay09ComboBox.SelectedIndex, 8); }
        private void PartView_Decay10ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) { Sav_PartPara[9].Offset_Decay = (byte)PartView_Decay10ComboBox.SelectedIndex; SendMIDIData("PartPara_Offset_Decay", PartView_Decay10ComboBox.SelectedIndex, 9); }
        private void PartView_Decay11ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) { Sav_PartPara[10].Offset_Decay = (byte)PartView_Decay11ComboBox.SelectedIndex; SendMIDIData("PartPara_Offset_Decay", PartView_Decay11ComboBox.SelectedIndex, 10); }
        private void PartView_Decay12ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) { Sav_PartPara[11].Offset_Decay = (byte)PartView_Decay12ComboBox.SelectedIndex; SendMIDIData("PartPara_Offset_Decay", PartView_Decay12ComboBox.SelectedIndex, 11); }
        /// <summary>
        /// Decay13 writes slot 12, the highest decay slot handled in this region; as with the
        /// others, a failure inside SendMIDIData leaves the value already saved in Sav_PartPara.
        /// </summary>
        private void PartView_Decay13ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) { Sav_PartPara[12].Offset_Decay = (byte)PartView_Decay13ComboBox.SelectedIndex; SendMIDIData("PartPara_Offset_Decay", PartView_Decay13ComboBox.SelectedIndex, 12); }
        #endregion Part Parameters
    }
}
