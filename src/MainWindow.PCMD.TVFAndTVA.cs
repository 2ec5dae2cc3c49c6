/*
 * Handles edits in the editor window: hovering an MFX combo box gives it keyboard focus, and each
 * PCMD TVF and TVA control turns a scroll bar or combo box change into a label update, a stored
 * byte and an outgoing call. Each value handler reads the part from Sav_StudioSetPara.SelectedPart
 * and the partial from that part's Sav_PCMD_Common entry. It writes the new value into
 * Sav_PCMD_TVF or Sav_PCMD_TVA at that pair, then passes the same value and a parameter name
 * string to SendPCMDParaMIDIData2. While ParaDataSetFlag is true only the label changes. Envelope
 * time and level handlers then redraw through PCM_TVFEnvImageRendering or
 * PCM_TVAEnvImageRendering.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Net.Sockets;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.Windows.Input;

namespace Integra_7Editor
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    /// 
    public partial class MainWindow : Window
    {

        //------------------------------------ MFX Set ver 1.4.2-------------------------

        //----------------------------------------

        private void MFXTypeComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Giving keyboard focus on MouseEnter makes focus follow the pointer across the MFX
            // combo boxes, so keys pressed while hovering go to the box under the mouse without a
            // click; none of these hover handlers reads or writes stored data or sends anything.
            MFXTypeComboBox.Focus();
        }

        /// <summary>
        /// The 27 parameter boxes, MFXPara01 through MFXPara27, each have a separate handler of the
        /// same one-line form; a new box needs its own handler wired to its own MouseEnter event,
        /// since each handler names its box directly instead of using sender.
        /// </summary>
        private void MFXPara01ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            MFXPara01ComboBox.Focus();
        }

        private void MFXPara02ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            MFXPara02ComboBox.Focus();
        }

        private void MFXPara03ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            MFXPara03ComboBox.Focus();
        }

        private void MFXPara04ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            MFXPara04ComboBox.Focus();
        }

        private void MFXPara05ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            MFXPara05ComboBox.Focus();
        }

        private void MFXPara06ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            MFXPara06ComboBox.Focus();
        }

        private void MFXPara07ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            MFXPara07ComboBox.Focus();
        }

        private void MFXPara08ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            MFXPara08ComboBox.Focus();
        }

        private void MFXPara09ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            MFXPara09ComboBox.Focus();
        }

        private void MFXPara10ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            MFXPara10ComboBox.Focus();
        }

        private void MFXPara11ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            MFXPara11ComboBox.Focus();
        }

        private void MFXPara12ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            MFXPara12ComboBox.Focus();
        }

        private void MFXPara13ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            MFXPara13ComboBox.Focus();
        }

        private void MFXPara14ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            MFXPara14ComboBox.Focus();
        }

        private void MFXPara15ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            MFXPara15ComboBox.Focus();
        }

        private void MFXPara16ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            MFXPara16ComboBox.Focus();
        }

        private void MFXPara17ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            MFXPara17ComboBox.Focus();
        }

        private void MFXPara18ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            MFXPara18ComboBox.Focus();
        }

        private void MFXPara19ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            MFXPara19ComboBox.Focus();
        }

        private void MFXPara20ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            MFXPara20ComboBox.Focus();
        }

        private void MFXPara21ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            MFXPara21ComboBox.Focus();
        }

        private void MFXPara22ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            MFXPara22ComboBox.Focus();
        }

        private void MFXPara23ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            MFXPara23ComboBox.Focus();
        }

        private void MFXPara24ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            MFXPara24ComboBox.Focus();
        }

        private void MFXPara25ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            MFXPara25ComboBox.Focus();
        }

        private void MFXPara26ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            MFXPara26ComboBox.Focus();
        }

        private void MFXPara27ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            MFXPara27ComboBox.Focus();
        }

        /// <summary>
        /// The four control source boxes follow the same pattern: focus moves, and the selection
        /// stays as it was.
        /// </summary>
        private void MFXCtrlSource1ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            MFXCtrlSource1ComboBox.Focus();
        }

        private void MFXCtrlSource2ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            MFXCtrlSource2ComboBox.Focus();
        }

        private void MFXCtrlSource3ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            MFXCtrlSource3ComboBox.Focus();
        }

        private void MFXCtrlSource4ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            MFXCtrlSource4ComboBox.Focus();
        }

        /// <summary>
        /// The control destination boxes use the same pattern as the boxes above.
        /// </summary>
        private void MFXCtrlDest1ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            MFXCtrlDest1ComboBox.Focus();
        }

        private void MFXCtrlDest2ComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            MFXCtrlDest2ComboBox.Focus();
        }

        //----------------------------------------

        //--------------------------------------------------------ok
        // part1 
        //----------------------------------------

        private void PCMD_TVFEnvDepthScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            // Envelope depth is shown as a signed offset around 63, while the raw scroll value is
            // kept for storage. For example, value 63 shows "0", 64 shows "+1" and 0 shows "-63".
            // The "+" is added by hand because Convert.ToString writes only a minus sign, and zero
            // gets neither sign.
            if ((int)PCMD_TVFEnvDepthScrollBar.Value > 63)
            {
                PCMD_TVFEnvDepthTextBlock.Text = "+" + Convert.ToString((int)PCMD_TVFEnvDepthScrollBar.Value - 63);
            }
            else
            {
                PCMD_TVFEnvDepthTextBlock.Text = Convert.ToString((int)PCMD_TVFEnvDepthScrollBar.Value - 63);
            }
            // ParaDataSetFlag gates the write-back. When it is true, the label above is still
            // refreshed, but nothing is stored or sent, so code that fills the controls with the
            // flag set does not echo each value back out.
            if (ParaDataSetFlag == false)
            {
                // The target cell is found in two steps: the part index comes from
                // Sav_StudioSetPara.SelectedPart, then that part's CurrentPartial comes from
                // Sav_PCMD_Common. Both are read on every call, so the write lands on whichever
                // partial is current when the bar moves. The cast to byte truncates the double, so
                // 12.7 becomes 12.
                Sav_PCMD_TVF[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial].TVFEnvDepth = (byte)PCMD_TVFEnvDepthScrollBar.Value;
                // The raw value goes out, not the signed label text. The fourth argument is 0
                // here, as in every handler in this file, and the part and partial match the pair
                // used for the store. Because the store comes first, the saved array already holds
                // the new value even if this call throws.
                SendPCMDParaMIDIData2("PCMD_TVFEnvDepth", (int)PCMD_TVFEnvDepthScrollBar.Value, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);
            }
        }

        private void PCMD_TVFEnvTime1ScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            // Envelope times are displayed as the plain integer, with no offset.
            PCMD_TVFEnvTime1TextBlock.Text = ((int)PCMD_TVFEnvTime1ScrollBar.Value).ToString();
            if (ParaDataSetFlag == false)
            {
                Sav_PCMD_TVF[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial].TVFEnvTime1 = (byte)PCMD_TVFEnvTime1ScrollBar.Value;
                // The redraw below runs only after both the store and the send. Depth changes
                // above never trigger it, so the envelope picture changes only through the time
                // and level handlers.
                SendPCMDParaMIDIData2("PCMD_TVFEnvTime1", (int)PCMD_TVFEnvTime1ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);

                // TVFEnv グラフ表示
                PCM_TVFEnvImageRendering(9);
            }
        }

        /// <summary>
        /// Times 2 to 4 differ from time 1 only in the field, the parameter string and the
        /// controls. The field, string and controls must all name the same parameter in each
        /// handler.
        /// </summary>
        private void PCMD_TVFEnvTime2ScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            PCMD_TVFEnvTime2TextBlock.Text = ((int)PCMD_TVFEnvTime2ScrollBar.Value).ToString();
            if (ParaDataSetFlag == false)
            {
                Sav_PCMD_TVF[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial].TVFEnvTime2 = (byte)PCMD_TVFEnvTime2ScrollBar.Value;
                SendPCMDParaMIDIData2("PCMD_TVFEnvTime2", (int)PCMD_TVFEnvTime2ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);

                // TVFEnv グラフ表示
                PCM_TVFEnvImageRendering(9);
            }
        }


        private void PCMD_TVFEnvTime3ScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            PCMD_TVFEnvTime3TextBlock.Text = ((int)PCMD_TVFEnvTime3ScrollBar.Value).ToString();
            if (ParaDataSetFlag == false)
            {
                Sav_PCMD_TVF[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial].TVFEnvTime3 = (byte)PCMD_TVFEnvTime3ScrollBar.Value;
                // Like the other TVF time handlers, this passes 9 to PCM_TVFEnvImageRendering
                // after storing and sending.
                SendPCMDParaMIDIData2("PCMD_TVFEnvTime3", (int)PCMD_TVFEnvTime3ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);

                // TVFEnv グラフ表示
                PCM_TVFEnvImageRendering(9);
            }
        }

        private void PCMD_TVFEnvTime4ScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            PCMD_TVFEnvTime4TextBlock.Text = ((int)PCMD_TVFEnvTime4ScrollBar.Value).ToString();
            if (ParaDataSetFlag == false)
            {
                Sav_PCMD_TVF[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial].TVFEnvTime4 = (byte)PCMD_TVFEnvTime4ScrollBar.Value;
                SendPCMDParaMIDIData2("PCMD_TVFEnvTime4", (int)PCMD_TVFEnvTime4ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);

                // TVFEnv グラフ表示
                PCM_TVFEnvImageRendering(9);
            }
        }

        private void PCMD_TVFEnvLvl0ScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            // The TVF envelope has a level 0 handler, unlike the TVA envelope handlers in this
            // file, which begin at level 1. Its value is shown raw.
            PCMD_TVFEnvLvl0TextBlock.Text = ((int)PCMD_TVFEnvLvl0ScrollBar.Value).ToString();
            if (ParaDataSetFlag == false)
            {
                Sav_PCMD_TVF[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial].TVFEnvLvl0 = (byte)PCMD_TVFEnvLvl0ScrollBar.Value;
                // The name string is the only thing that tells SendPCMDParaMIDIData2 which
                // parameter this is. If a copied handler keeps a stale string, it stores one field
                // but sends another.
                SendPCMDParaMIDIData2("PCMD_TVFEnvLvl0", (int)PCMD_TVFEnvLvl0ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);

                // TVFEnv グラフ表示
                PCM_TVFEnvImageRendering(9);

            }
        }

        private void PCMD_TVFEnvLvl1ScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            PCMD_TVFEnvLvl1TextBlock.Text = ((int)PCMD_TVFEnvLvl1ScrollBar.Value).ToString();
            if (ParaDataSetFlag == false)
            {
                Sav_PCMD_TVF[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial].TVFEnvLvl1 = (byte)PCMD_TVFEnvLvl1ScrollBar.Value;
                // Level changes redraw the TVF picture just as time changes do, so times and
                // levels stay consistent on screen.
                SendPCMDParaMIDIData2("PCMD_TVFEnvLvl1", (int)PCMD_TVFEnvLvl1ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);

                // TVFEnv グラフ表示
                PCM_TVFEnvImageRendering(9);
            }
        }

        private void PCMD_TVFEnvLvl2ScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            PCMD_TVFEnvLvl2TextBlock.Text = ((int)PCMD_TVFEnvLvl2ScrollBar.Value).ToString();
            if (ParaDataSetFlag == false)
            {
                Sav_PCMD_TVF[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial].TVFEnvLvl2 = (byte)PCMD_TVFEnvLvl2ScrollBar.Value;
                SendPCMDParaMIDIData2("PCMD_TVFEnvLvl2", (int)PCMD_TVFEnvLvl2ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);

                // TVFEnv グラフ表示
                PCM_TVFEnvImageRendering(9);
            }
        }

        private void PCMD_TVFEnvLvl3ScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            PCMD_TVFEnvLvl3TextBlock.Text = ((int)PCMD_TVFEnvLvl3ScrollBar.Value).ToString();
            if (ParaDataSetFlag == false)
            {
                Sav_PCMD_TVF[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial].TVFEnvLvl3 = (byte)PCMD_TVFEnvLvl3ScrollBar.Value;
                SendPCMDParaMIDIData2("PCMD_TVFEnvLvl3", (int)PCMD_TVFEnvLvl3ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);

                // TVFEnv グラフ表示
                PCM_TVFEnvImageRendering(9);
            }
        }

        private void PCMD_TVFEnvLvl4ScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            // Level 4 is the last TVF envelope level handled here. It follows the same label,
            // store, send and redraw sequence.
            PCMD_TVFEnvLvl4TextBlock.Text = ((int)PCMD_TVFEnvLvl4ScrollBar.Value).ToString();
            if (ParaDataSetFlag == false)
            {
                Sav_PCMD_TVF[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial].TVFEnvLvl4 = (byte)PCMD_TVFEnvLvl4ScrollBar.Value;
                SendPCMDParaMIDIData2("PCMD_TVFEnvLvl4", (int)PCMD_TVFEnvLvl4ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);

                // TVFEnv グラフ表示
                PCM_TVFEnvImageRendering(9);
            }
        }

        //----------------------------------------
        // part1 TVA
        //----------------------------------------


        /*
         Partial Level 	PCMD_PartialLvlScrollBar
         Partial Level Velocity Curve	PCMD_LvlVCurveComboBox
         Partial Level Velocity Sens	PCMD_LvlVSensScrollBar
         Partial Pan	PCMD_PartialPanScrollBar
         Random Pan	PCMD_RandomPanDepthScrollBar
         ストラクチャーAlternate Pan	PCMD_AlternatePanDepthScrollBar
         ストラクチャーRelative Level	PCMD_RelativeLvlScrollBar
         */



        // part1

        //----------------------------------------
        private void PCMD_PartialLvlScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            // Partial level is shown raw and triggers no redraw; only the store and send follow,
            // inside the flag check.
            PCMD_PartialLvlTextBlock.Text = ((int)PCMD_PartialLvlScrollBar.Value).ToString();

            if (ParaDataSetFlag == false)
            {
                // TVA values go into Sav_PCMD_TVA, indexed by the same part and current-partial
                // pair used for Sav_PCMD_TVF.
                Sav_PCMD_TVA[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial].PartialLvl = (byte)PCMD_PartialLvlScrollBar.Value;
                SendPCMDParaMIDIData2("PCMD_PartialLvl", (int)PCMD_PartialLvlScrollBar.Value, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);
            }
        }

        //----------------------------------------
        private void PCMD_LvlVCurveComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Unlike the scroll bar handlers, this one sets no label, because the combo box shows
            // its own choice. The stored value is the item's position, so reordering the items
            // changes what is stored and sent.
            if (ParaDataSetFlag == false)
            {
                // With no item selected, SelectedIndex is -1. The default unchecked cast turns
                // that into 255 for the stored byte, while the send receives -1.
                Sav_PCMD_TVA[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial].LvlVCurve = (byte)PCMD_LvlVCurveComboBox.SelectedIndex;
                SendPCMDParaMIDIData2("PCMD_LvlVCurve", PCMD_LvlVCurveComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);
            }
        }

        //---------------------------------------- 
        private void PCMD_LvlVSensScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            // Level velocity sensitivity uses the same centre of 63 as TVF depth. For example, 0
            // shows "-63", 63 shows "0" and 100 shows "+37".
            if ((int)PCMD_LvlVSensScrollBar.Value > 63)
            {
                PCMD_LvlVSensTextBlock.Text = "+" + Convert.ToString((int)PCMD_LvlVSensScrollBar.Value - 63);
            }
            else
            {
                PCMD_LvlVSensTextBlock.Text = Convert.ToString((int)PCMD_LvlVSensScrollBar.Value - 63);
            }
            if (ParaDataSetFlag == false)
            {
                // The stored and sent value is the unshifted scroll value, so the 63 offset exists
                // only in the label text.
                Sav_PCMD_TVA[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial].LvlVSens = (byte)PCMD_LvlVSensScrollBar.Value;
                SendPCMDParaMIDIData2("PCMD_LvlVSens", (int)PCMD_LvlVSensScrollBar.Value, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);
            }
        }

        //---------------------------------------- 
        private void PCMD_PartialPanScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            // The pan label comes from ConvertPanType, given the integer scroll value. The stored
            // and sent value stays the raw scroll value, whatever text the label shows.
            PCMD_PartialPanTextBlock.Text = ConvertPanType((int)PCMD_PartialPanScrollBar.Value);
            if (ParaDataSetFlag == false)
            {
                Sav_PCMD_TVA[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial].PartialPan = (byte)PCMD_PartialPanScrollBar.Value;
                SendPCMDParaMIDIData2("PCMD_PartialPan", (int)PCMD_PartialPanScrollBar.Value, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);
            }
        }

        //----------------------------------------
        private void PCMD_RandomPanDepthScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            // Random pan depth is shown raw, with no centre offset.
            PCMD_RandomPanDepthTextBlock.Text = ((int)PCMD_RandomPanDepthScrollBar.Value).ToString();

            if (ParaDataSetFlag == false)
            {
                Sav_PCMD_TVA[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial].RandomPanDepth = (byte)PCMD_RandomPanDepthScrollBar.Value;
                SendPCMDParaMIDIData2("PCMD_RandomPanDepth", (int)PCMD_RandomPanDepthScrollBar.Value, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);
            }
        }

        //----------------------------------------
        private void PCMD_AlternatePanDepthScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            // Alternate pan uses ConvertPanType2, a different formatter from the one used for
            // partial pan. The stored byte is still the raw scroll value.
            PCMD_AlternatePanDepthTextBlock.Text = ConvertPanType2((int)PCMD_AlternatePanDepthScrollBar.Value);

            if (ParaDataSetFlag == false)
            {
                Sav_PCMD_TVA[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial].AlternatePanDepth = (byte)PCMD_AlternatePanDepthScrollBar.Value;
                SendPCMDParaMIDIData2("PCMD_AlternatePanDepth", (int)PCMD_AlternatePanDepthScrollBar.Value, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);
            }
        }


        //----------------------------------------
        private void PCMD_RelativeLvlScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            // Relative level is centred on 64, not 63 as in the other signed handlers here. For
            // example, 64 shows "0", 65 shows "+1" and 0 shows "-64". Changing this centre alters
            // only the label, not the stored byte.
            if ((int)PCMD_RelativeLvlScrollBar.Value > 64)
            {
                PCMD_RelativeLvlTextBlock.Text = "+" + Convert.ToString((int)PCMD_RelativeLvlScrollBar.Value - 64);
            }
            else
            {
                PCMD_RelativeLvlTextBlock.Text = Convert.ToString((int)PCMD_RelativeLvlScrollBar.Value - 64);
            }
            if (ParaDataSetFlag == false)
            {
                Sav_PCMD_TVA[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial].RelativeLvl = (byte)PCMD_RelativeLvlScrollBar.Value;
                SendPCMDParaMIDIData2("PCMD_RelativeLvl", (int)PCMD_RelativeLvlScrollBar.Value, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);
            }
        }


        //----------------------------------------
        private void PCMD_TVAEnvT1VSensScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            // Time 1 velocity sensitivity also uses the 63 centre. Neither this handler nor the
            // time 4 one redraws the envelope picture, even though both relate to envelope times.
            if ((int)PCMD_TVAEnvT1VSensScrollBar.Value > 63)
            {
                PCMD_TVAEnvT1VSensTextBlock.Text = "+" + Convert.ToString((int)PCMD_TVAEnvT1VSensScrollBar.Value - 63);
            }
            else
            {
                PCMD_TVAEnvT1VSensTextBlock.Text = Convert.ToString((int)PCMD_TVAEnvT1VSensScrollBar.Value - 63);
            }
            if (ParaDataSetFlag == false)
            {
                Sav_PCMD_TVA[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial].TVAEnvT1VSens = (byte)PCMD_TVAEnvT1VSensScrollBar.Value;
                SendPCMDParaMIDIData2("PCMD_TVAEnvT1VSens", (int)PCMD_TVAEnvT1VSensScrollBar.Value, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);
            }
        }

        //----------------------------------------
        private void PCMD_TVAEnvT4VSensScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            // Time 4 velocity sensitivity is formatted exactly like time 1, for example 70 shows
            // "+7".
            if ((int)PCMD_TVAEnvT4VSensScrollBar.Value > 63)
            {
                PCMD_TVAEnvT4VSensTextBlock.Text = "+" + Convert.ToString((int)PCMD_TVAEnvT4VSensScrollBar.Value - 63);
            }
            else
            {
                PCMD_TVAEnvT4VSensTextBlock.Text = Convert.ToString((int)PCMD_TVAEnvT4VSensScrollBar.Value - 63);
            }
            if (ParaDataSetFlag == false)
            {
                Sav_PCMD_TVA[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial].TVAEnvT4VSens = (byte)PCMD_TVAEnvT4VSensScrollBar.Value;
                SendPCMDParaMIDIData2("PCMD_TVAEnvT4VSens", (int)PCMD_TVAEnvT4VSensScrollBar.Value, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);
            }
        }

        //--------- part1 TVA env

        private void PCMD_TVAEnvTime1ScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            // TVA envelope times show raw values. After storing and sending, each one calls
            // PCM_TVAEnvImageRendering with 9, the same argument the TVF handlers pass to their
            // renderer.
            PCMD_TVAEnvTime1TextBlock.Text = ((int)PCMD_TVAEnvTime1ScrollBar.Value).ToString();

            if (ParaDataSetFlag == false)
            {
                Sav_PCMD_TVA[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial].TVAEnvTime1 = (byte)PCMD_TVAEnvTime1ScrollBar.Value;
                // The redraw is inside the flag check. So when bars are set with the flag true,
                // the picture keeps its old shape until some later call draws it.
                SendPCMDParaMIDIData2("PCMD_TVAEnvTime1", (int)PCMD_TVAEnvTime1ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);

                // PCMD TVAEnv グラフ表示
                PCM_TVAEnvImageRendering(9);
            }
        }

        private void PCMD_TVAEnvTime2ScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            PCMD_TVAEnvTime2TextBlock.Text = ((int)PCMD_TVAEnvTime2ScrollBar.Value).ToString();

            if (ParaDataSetFlag == false)
            {
                Sav_PCMD_TVA[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial].TVAEnvTime2 = (byte)PCMD_TVAEnvTime2ScrollBar.Value;
                // Time 2 shares the same partial lookup, so a partial switch between two moves
                // sends each move to a different partial.
                SendPCMDParaMIDIData2("PCMD_TVAEnvTime2", (int)PCMD_TVAEnvTime2ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);

                // PCMD TVAEnv グラフ表示
                PCM_TVAEnvImageRendering(9);
            }
        }

        private void PCMD_TVAEnvTime3ScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            PCMD_TVAEnvTime3TextBlock.Text = ((int)PCMD_TVAEnvTime3ScrollBar.Value).ToString();

            if (ParaDataSetFlag == false)
            {
                Sav_PCMD_TVA[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial].TVAEnvTime3 = (byte)PCMD_TVAEnvTime3ScrollBar.Value;
                SendPCMDParaMIDIData2("PCMD_TVAEnvTime3", (int)PCMD_TVAEnvTime3ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);

                // PCMD TVAEnv グラフ表示
                PCM_TVAEnvImageRendering(9);
            }
        }

        private void PCMD_TVAEnvTime4ScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            PCMD_TVAEnvTime4TextBlock.Text = ((int)PCMD_TVAEnvTime4ScrollBar.Value).ToString();

            if (ParaDataSetFlag == false)
            {
                Sav_PCMD_TVA[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial].TVAEnvTime4 = (byte)PCMD_TVAEnvTime4ScrollBar.Value;
                SendPCMDParaMIDIData2("PCMD_TVAEnvTime4", (int)PCMD_TVAEnvTime4ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);

                // PCMD TVAEnv グラフ表示
                PCM_TVAEnvImageRendering(9);
            }
        }

        /// <summary>
        /// Levels 1 to 3 are the TVA envelope levels with handlers here. Each shows its raw value
        /// and redraws after sending.
        /// </summary>
        private void PCMD_TVAEnvLvl1ScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            PCMD_TVAEnvLvl1TextBlock.Text = ((int)PCMD_TVAEnvLvl1ScrollBar.Value).ToString();

            if (ParaDataSetFlag == false)
            {
                Sav_PCMD_TVA[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial].TVAEnvLvl1 = (byte)PCMD_TVAEnvLvl1ScrollBar.Value;
                SendPCMDParaMIDIData2("PCMD_TVAEnvLvl1", (int)PCMD_TVAEnvLvl1ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);

                // PCMD TVAEnv グラフ表示
                PCM_TVAEnvImageRendering(9);
            }
        }

        private void PCMD_TVAEnvLvl2ScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            PCMD_TVAEnvLvl2TextBlock.Text = ((int)PCMD_TVAEnvLvl2ScrollBar.Value).ToString();

            if (ParaDataSetFlag == false)
            {
                Sav_PCMD_TVA[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial].TVAEnvLvl2 = (byte)PCMD_TVAEnvLvl2ScrollBar.Value;
                // The string, field and control must all name level 2; a mismatch would send a
                // different parameter than the one stored.
                SendPCMDParaMIDIData2("PCMD_TVAEnvLvl2", (int)PCMD_TVAEnvLvl2ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);

                // PCMD TVAEnv グラフ表示
                PCM_TVAEnvImageRendering(9);
            }
        }

        private void PCMD_TVAEnvLvl3ScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            PCMD_TVAEnvLvl3TextBlock.Text = ((int)PCMD_TVAEnvLvl3ScrollBar.Value).ToString();

            if (ParaDataSetFlag == false)
            {
                // Level 3 ends the TVA envelope handlers. A new envelope field needs the same four
                // steps: label, store, send and redraw, with all but the label inside the flag
                // check.
                Sav_PCMD_TVA[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial].TVAEnvLvl3 = (byte)PCMD_TVAEnvLvl3ScrollBar.Value;
                SendPCMDParaMIDIData2("PCMD_TVAEnvLvl3", (int)PCMD_TVAEnvLvl3ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);

                // PCMD TVAEnv グラフ表示
                PCM_TVAEnvImageRendering(9);
            }
        }

    }
}
