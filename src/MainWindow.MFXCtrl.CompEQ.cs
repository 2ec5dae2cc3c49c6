/*
 * Handles the main window's edits to MFX parameters 12 to 27, to the four MFX control slots
 * (source, destination, sensitivity) and to the Comp/EQ panel. Each handler reads the control's
 * index or value and writes it into in-memory records for the part in
 * Sav_StudioSetPara.SelectedPart. It then calls SendMFXParaMIDIData or SendMIDIData with a
 * parameter name string and the value. The MFX parameter and destination handlers also update
 * TempMFX_MFXCtrl, which is keyed by part and by the MFX type combo's index, and they do nothing
 * while MFXParaSetFlag is true. A few handlers, depending on the MFX type index, add one to the
 * value they send or switch which of two parameter rows is shown. The Comp/EQ radio buttons set
 * CompEQCurrent, which picks which of six slots the later Comp and EQ handlers write into.
 */
using System;
using System.Runtime.CompilerServices;

namespace Integra_7Editor
{
    /// <summary>
    /// MainWindow.xaml のロジック
    /// </summary>
    public partial class MainWindow : System.Windows.Window, IDisposable, System.Windows.Markup.IComponentConnector
    {
        // Event handlers

        // MFX
        private void MFXPara12ComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // While MFXParaSetFlag is true the handler skips storing and sending entirely. Code
            // that fills the combo box programmatically therefore does not echo values back into
            // the saved records or out as MIDI data.
            if (MFXParaSetFlag == false)
            {
                // Stores the zero-based index in the part's live MFX record. It is cast to short,
                // so an empty selection (SelectedIndex -1) would be kept as -1.
                Sav_MFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart].Para12 = (short)MFXPara12ComboBox.SelectedIndex;
                // Keeps a second copy keyed by part and by the current MFX type index, so the
                // value is also held per type. MFXTypeComboBox needs a selection here; an index of
                // -1 would be out of the array's range.
                TempMFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart, MFXTypeComboBox.SelectedIndex].Para12 = (short)MFXPara12ComboBox.SelectedIndex;
                // For MFX type indexes 21, 52 and 60 the value sent is one above the stored index.
                // For example, choosing item 3 on type 52 stores 3 but sends 4. Other types send
                // the index unchanged.
                if (MFXTypeComboBox.SelectedIndex == 21 || MFXTypeComboBox.SelectedIndex == 52 || MFXTypeComboBox.SelectedIndex == 60)
                    SendMFXParaMIDIData("MFX_Para12", MFXPara12ComboBox.SelectedIndex + 1, Sav_StudioSetPara.SelectedPart);
                else
                    SendMFXParaMIDIData("MFX_Para12", MFXPara12ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);

                // For type index 39, Para12 acts as a selector between two alternative follow-on
                // parameters, Para13 and Para14, and only one of them is shown at a time.
                if (MFXTypeComboBox.SelectedIndex == 39)
                {
                    // Index 0 shows the Para13 row; any other index shows Para14 instead. Hidden,
                    // unlike Collapsed, keeps its layout space, so the rows around it do not move.
                    if (MFXPara12ComboBox.SelectedIndex == 0)
                    {
                        MFXPara13TextBlock.Visibility = System.Windows.Visibility.Visible;
                        MFXPara13ComboBox.Visibility = System.Windows.Visibility.Visible;
                        MFXPara14TextBlock.Visibility = System.Windows.Visibility.Hidden;
                        MFXPara14ComboBox.Visibility = System.Windows.Visibility.Hidden;
                    }
                    else
                    {
                        // Only visibility changes here. The stored Para13 value and the value last
                        // sent for it are left as they were.
                        MFXPara13TextBlock.Visibility = System.Windows.Visibility.Hidden;
                        MFXPara13ComboBox.Visibility = System.Windows.Visibility.Hidden;
                        MFXPara14TextBlock.Visibility = System.Windows.Visibility.Visible;
                        MFXPara14ComboBox.Visibility = System.Windows.Visibility.Visible;
                    }
                }
            }
        }

        /// <summary>
        /// Follows the Para12 handler's store-twice-then-send order, but switches no rows.
        /// </summary>
        private void MFXPara13ComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (MFXParaSetFlag == false)
            {
                // The stored index is never offset; only the value passed to SendMFXParaMIDIData
                // is.
                Sav_MFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart].Para13 = (short)MFXPara13ComboBox.SelectedIndex;
                TempMFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart, MFXTypeComboBox.SelectedIndex].Para13 = (short)MFXPara13ComboBox.SelectedIndex;
                // Para13 is sent one above its index for type indexes 21 and 55, so type 21 shifts
                // both Para12 and Para13. For example, index 0 on type 55 goes out as 1.
                if (MFXTypeComboBox.SelectedIndex == 21 || MFXTypeComboBox.SelectedIndex == 55)
                {
                    SendMFXParaMIDIData("MFX_Para13", MFXPara13ComboBox.SelectedIndex + 1, Sav_StudioSetPara.SelectedPart);
                }
                else
                {
                    SendMFXParaMIDIData("MFX_Para13", MFXPara13ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
                }
            }
        }

        /// <summary>
        /// A plain store-and-send handler with no offset or visibility effect. Para16 and Para19
        /// through Para27 follow the same pattern.
        /// </summary>
        private void MFXPara14ComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (MFXParaSetFlag == false)
            {
                Sav_MFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart].Para14 = (short)MFXPara14ComboBox.SelectedIndex;
                TempMFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart, MFXTypeComboBox.SelectedIndex].Para14 = (short)MFXPara14ComboBox.SelectedIndex;
                SendMFXParaMIDIData("MFX_Para14", MFXPara14ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
            }
        }

        private void MFXPara15ComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (MFXParaSetFlag == false)
            {
                Sav_MFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart].Para15 = (short)MFXPara15ComboBox.SelectedIndex;
                TempMFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart, MFXTypeComboBox.SelectedIndex].Para15 = (short)MFXPara15ComboBox.SelectedIndex;
                SendMFXParaMIDIData("MFX_Para15", MFXPara15ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);

                // Type index 39 also pairs Para16 and Para17 behind Para15, in the same way that
                // Para12 selects between Para13 and Para14.
                if (MFXTypeComboBox.SelectedIndex == 39)
                {
                    // Index 0 of Para15 shows Para16; any other index shows Para17. The send above
                    // has already happened, so the row switch follows the outgoing value.
                    if (MFXPara15ComboBox.SelectedIndex == 0)
                    {
                        MFXPara16TextBlock.Visibility = System.Windows.Visibility.Visible;
                        MFXPara16ComboBox.Visibility = System.Windows.Visibility.Visible;
                        MFXPara17TextBlock.Visibility = System.Windows.Visibility.Hidden;
                        MFXPara17ComboBox.Visibility = System.Windows.Visibility.Hidden;
                    }
                    else
                    {
                        MFXPara16TextBlock.Visibility = System.Windows.Visibility.Hidden;
                        MFXPara16ComboBox.Visibility = System.Windows.Visibility.Hidden;
                        MFXPara17TextBlock.Visibility = System.Windows.Visibility.Visible;
                        MFXPara17ComboBox.Visibility = System.Windows.Visibility.Visible;
                    }
                }
            }
        }

        /// <summary>
        /// Para16 is only visible for type 39 when Para15 is 0, but this handler does not check
        /// visibility. It stores and sends whenever the selection changes and the flag is clear.
        /// </summary>
        private void MFXPara16ComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (MFXParaSetFlag == false)
            {
                Sav_MFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart].Para16 = (short)MFXPara16ComboBox.SelectedIndex;
                TempMFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart, MFXTypeComboBox.SelectedIndex].Para16 = (short)MFXPara16ComboBox.SelectedIndex;
                SendMFXParaMIDIData("MFX_Para16", MFXPara16ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
            }
        }

        /// <summary>
        /// For type 39, Para17 is the alternative to Para16. For types 4 and 18 it is itself a
        /// selector between Para18 and Para19.
        /// </summary>
        private void MFXPara17ComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (MFXParaSetFlag == false)
            {
                Sav_MFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart].Para17 = (short)MFXPara17ComboBox.SelectedIndex;
                TempMFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart, MFXTypeComboBox.SelectedIndex].Para17 = (short)MFXPara17ComboBox.SelectedIndex;
                SendMFXParaMIDIData("MFX_Para17", MFXPara17ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
                // For type indexes 4 and 18, the new Para17 index decides whether the Para18 row
                // or the Para19 row is visible.
                if (MFXTypeComboBox.SelectedIndex == 4 || MFXTypeComboBox.SelectedIndex == 18)
                {
                    // Index 0 shows Para18. Index 2, for example, hides Para18 and shows Para19.
                    if (MFXPara17ComboBox.SelectedIndex == 0)
                    {
                        MFXPara18TextBlock.Visibility = System.Windows.Visibility.Visible;
                        MFXPara18ComboBox.Visibility = System.Windows.Visibility.Visible;
                        MFXPara19TextBlock.Visibility = System.Windows.Visibility.Hidden;
                        MFXPara19ComboBox.Visibility = System.Windows.Visibility.Hidden;
                    }
                    else
                    {
                        MFXPara18TextBlock.Visibility = System.Windows.Visibility.Hidden;
                        MFXPara18ComboBox.Visibility = System.Windows.Visibility.Hidden;
                        MFXPara19TextBlock.Visibility = System.Windows.Visibility.Visible;
                        MFXPara19ComboBox.Visibility = System.Windows.Visibility.Visible;
                    }
                }
            }
        }

        /// <summary>
        /// For types 4 and 18, Para18 is the row shown when Para17 is 0.
        /// </summary>
        private void MFXPara18ComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (MFXParaSetFlag == false)
            {
                Sav_MFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart].Para18 = (short)MFXPara18ComboBox.SelectedIndex;
                TempMFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart, MFXTypeComboBox.SelectedIndex].Para18 = (short)MFXPara18ComboBox.SelectedIndex;
                // The two types that use Para17 as a selector also send Para18 one above its
                // stored index, so index 0 goes out as 1 while 0 is saved in both records.
                if (MFXTypeComboBox.SelectedIndex == 4 || MFXTypeComboBox.SelectedIndex == 18)
                {
                    SendMFXParaMIDIData("MFX_Para18", MFXPara18ComboBox.SelectedIndex + 1, Sav_StudioSetPara.SelectedPart);
                }
                else
                {
                    SendMFXParaMIDIData("MFX_Para18", MFXPara18ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
                }
            }
        }

        /// <summary>
        /// For types 4 and 18, Para19 is the alternative to Para18, and it is sent without any
        /// offset.
        /// </summary>
        private void MFXPara19ComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (MFXParaSetFlag == false)
            {
                Sav_MFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart].Para19 = (short)MFXPara19ComboBox.SelectedIndex;
                TempMFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart, MFXTypeComboBox.SelectedIndex].Para19 = (short)MFXPara19ComboBox.SelectedIndex;
                SendMFXParaMIDIData("MFX_Para19", MFXPara19ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
            }
        }

        /// <summary>
        /// Para20 to Para27 have no type-specific rules: the same index is stored in both records
        /// and sent unchanged.
        /// </summary>
        private void MFXPara20ComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (MFXParaSetFlag == false)
            {
                Sav_MFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart].Para20 = (short)MFXPara20ComboBox.SelectedIndex;
                TempMFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart, MFXTypeComboBox.SelectedIndex].Para20 = (short)MFXPara20ComboBox.SelectedIndex;
                SendMFXParaMIDIData("MFX_Para20", MFXPara20ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
            }
        }

        private void MFXPara21ComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (MFXParaSetFlag == false)
            {
                Sav_MFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart].Para21 = (short)MFXPara21ComboBox.SelectedIndex;
                TempMFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart, MFXTypeComboBox.SelectedIndex].Para21 = (short)MFXPara21ComboBox.SelectedIndex;
                SendMFXParaMIDIData("MFX_Para21", MFXPara21ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
            }
        }

        private void MFXPara22ComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (MFXParaSetFlag == false)
            {
                Sav_MFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart].Para22 = (short)MFXPara22ComboBox.SelectedIndex;
                TempMFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart, MFXTypeComboBox.SelectedIndex].Para22 = (short)MFXPara22ComboBox.SelectedIndex;
                SendMFXParaMIDIData("MFX_Para22", MFXPara22ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
            }
        }

        private void MFXPara23ComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (MFXParaSetFlag == false)
            {
                Sav_MFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart].Para23 = (short)MFXPara23ComboBox.SelectedIndex;
                TempMFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart, MFXTypeComboBox.SelectedIndex].Para23 = (short)MFXPara23ComboBox.SelectedIndex;
                SendMFXParaMIDIData("MFX_Para23", MFXPara23ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
            }
        }

        private void MFXPara24ComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (MFXParaSetFlag == false)
            {
                Sav_MFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart].Para24 = (short)MFXPara24ComboBox.SelectedIndex;
                TempMFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart, MFXTypeComboBox.SelectedIndex].Para24 = (short)MFXPara24ComboBox.SelectedIndex;
                SendMFXParaMIDIData("MFX_Para24", MFXPara24ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
            }
        }

        private void MFXPara25ComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (MFXParaSetFlag == false)
            {
                Sav_MFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart].Para25 = (short)MFXPara25ComboBox.SelectedIndex;
                TempMFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart, MFXTypeComboBox.SelectedIndex].Para25 = (short)MFXPara25ComboBox.SelectedIndex;
                SendMFXParaMIDIData("MFX_Para25", MFXPara25ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
            }
        }

        private void MFXPara26ComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (MFXParaSetFlag == false)
            {
                Sav_MFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart].Para26 = (short)MFXPara26ComboBox.SelectedIndex;
                TempMFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart, MFXTypeComboBox.SelectedIndex].Para26 = (short)MFXPara26ComboBox.SelectedIndex;
                SendMFXParaMIDIData("MFX_Para26", MFXPara26ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
            }
        }

        private void MFXPara27ComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (MFXParaSetFlag == false)
            {
                Sav_MFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart].Para27 = (short)MFXPara27ComboBox.SelectedIndex;
                TempMFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart, MFXTypeComboBox.SelectedIndex].Para27 = (short)MFXPara27ComboBox.SelectedIndex;
                SendMFXParaMIDIData("MFX_Para27", MFXPara27ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
            }
        }

        /// <summary>
        /// The control source handlers run whether or not MFXParaSetFlag is set. They write only
        /// the part's Sav_MFX_MFXCtrl record, not the per-type TempMFX_MFXCtrl copy, so setting
        /// these combo boxes from code also sends their value.
        /// </summary>
        private void MFXCtrlSource1ComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // The byte cast keeps indexes 0 to 255 as they are. An index of -1 from an empty
            // selection would become 255 in an unchecked context.
            Sav_MFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart].CtrlSource1 = (byte)MFXCtrlSource1ComboBox.SelectedIndex;
            SendMFXParaMIDIData("MFX_CtrlSource1", MFXCtrlSource1ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }

        private void MFXCtrlSource2ComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            Sav_MFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart].CtrlSource2 = (byte)MFXCtrlSource2ComboBox.SelectedIndex;
            SendMFXParaMIDIData("MFX_CtrlSource2", MFXCtrlSource2ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }

        private void MFXCtrlSource3ComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            Sav_MFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart].CtrlSource3 = (byte)MFXCtrlSource3ComboBox.SelectedIndex;
            SendMFXParaMIDIData("MFX_CtrlSource3", MFXCtrlSource3ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }

        private void MFXCtrlSource4ComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            Sav_MFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart].CtrlSource4 = (byte)MFXCtrlSource4ComboBox.SelectedIndex;
            SendMFXParaMIDIData("MFX_CtrlSource4", MFXCtrlSource4ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// Unlike the source handlers, the destination handlers are guarded by MFXParaSetFlag and
        /// also update TempMFX_MFXCtrl for the current MFX type, as the Para handlers do.
        /// </summary>
        private void MFXCtrlDest1ComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (MFXParaSetFlag == false)
            {
                // Destinations are stored as byte in both records, whereas the Para fields above
                // are stored as short.
                Sav_MFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart].CtrlDest1 = (byte)MFXCtrlDest1ComboBox.SelectedIndex;
                TempMFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart, MFXTypeComboBox.SelectedIndex].CtrlDest1 = (byte)MFXCtrlDest1ComboBox.SelectedIndex;
                SendMFXParaMIDIData("MFX_CtrlDest1", MFXCtrlDest1ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
            }
        }

        private void MFXCtrlDest2ComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (MFXParaSetFlag == false)
            {
                Sav_MFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart].CtrlDest2 = (byte)MFXCtrlDest2ComboBox.SelectedIndex;
                TempMFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart, MFXTypeComboBox.SelectedIndex].CtrlDest2 = (byte)MFXCtrlDest2ComboBox.SelectedIndex;
                SendMFXParaMIDIData("MFX_CtrlDest2", MFXCtrlDest2ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
            }
        }

        private void MFXCtrlDest3ComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (MFXParaSetFlag == false)
            {
                Sav_MFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart].CtrlDest3 = (byte)MFXCtrlDest3ComboBox.SelectedIndex;
                TempMFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart, MFXTypeComboBox.SelectedIndex].CtrlDest3 = (byte)MFXCtrlDest3ComboBox.SelectedIndex;
                SendMFXParaMIDIData("MFX_CtrlDest3", MFXCtrlDest3ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
            }
        }

        private void MFXCtrlDest4ComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (MFXParaSetFlag == false)
            {
                Sav_MFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart].CtrlDest4 = (byte)MFXCtrlDest4ComboBox.SelectedIndex;
                TempMFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart, MFXTypeComboBox.SelectedIndex].CtrlDest4 = (byte)MFXCtrlDest4ComboBox.SelectedIndex;
                SendMFXParaMIDIData("MFX_CtrlDest4", MFXCtrlDest4ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
            }
        }

        /// <summary>
        /// Sensitivity shows the raw scroll value centred on 63: 70 shows "+7", 63 shows "0" and 50
        /// shows "-13". ToString already puts a minus sign on negative numbers, so only the
        /// positive branch adds a sign.
        /// </summary>
        private void MFXCtrlSens1ScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            // The (int) cast truncates the double, so a fractional value such as 63.9 counts as 63
            // and shows "0".
            if ((int)MFXCtrlSens1ScrollBar.Value > 63)
            {
                MFXCtrlSens1TextBlock.Text = "+" + ((int)MFXCtrlSens1ScrollBar.Value - 63).ToString();
            }
            else
            {
                MFXCtrlSens1TextBlock.Text = ((int)MFXCtrlSens1ScrollBar.Value - 63).ToString();
            }
            // The raw, uncentred value is both stored and sent; only the TextBlock shows the
            // offset form. For example, 70 is stored and sent as 70, not 7.
            Sav_MFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart].CtrlSens1 = (byte)MFXCtrlSens1ScrollBar.Value;
            // Like the control source handlers, this runs without checking MFXParaSetFlag and does
            // not touch TempMFX_MFXCtrl.
            SendMFXParaMIDIData("MFX_CtrlSens1", (int)MFXCtrlSens1ScrollBar.Value, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// Works the same as sensitivity 1, for slot 2; slots 3 and 4 follow the same layout.
        /// </summary>
        private void MFXCtrlSens2ScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)MFXCtrlSens2ScrollBar.Value > 63)
            {
                MFXCtrlSens2TextBlock.Text = "+" + ((int)MFXCtrlSens2ScrollBar.Value - 63).ToString();
            }
            else
            {
                MFXCtrlSens2TextBlock.Text = ((int)MFXCtrlSens2ScrollBar.Value - 63).ToString();
            }
            Sav_MFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart].CtrlSens2 = (byte)MFXCtrlSens2ScrollBar.Value;
            SendMFXParaMIDIData("MFX_CtrlSens2", (int)MFXCtrlSens2ScrollBar.Value, Sav_StudioSetPara.SelectedPart);
        }

        private void MFXCtrlSens3ScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)MFXCtrlSens3ScrollBar.Value > 63)
            {
                MFXCtrlSens3TextBlock.Text = "+" + ((int)MFXCtrlSens3ScrollBar.Value - 63).ToString();
            }
            else
            {
                MFXCtrlSens3TextBlock.Text = ((int)MFXCtrlSens3ScrollBar.Value - 63).ToString();
            }
            // Casting the double straight to byte truncates toward zero, so the stored value
            // matches the (int) value sent below for any in-range value.
            Sav_MFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart].CtrlSens3 = (byte)MFXCtrlSens3ScrollBar.Value;
            SendMFXParaMIDIData("MFX_CtrlSens3", (int)MFXCtrlSens3ScrollBar.Value, Sav_StudioSetPara.SelectedPart);
        }

        private void MFXCtrlSens4ScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)MFXCtrlSens4ScrollBar.Value > 63)
            {
                MFXCtrlSens4TextBlock.Text = "+" + ((int)MFXCtrlSens4ScrollBar.Value - 63).ToString();
            }
            else
            {
                MFXCtrlSens4TextBlock.Text = ((int)MFXCtrlSens4ScrollBar.Value - 63).ToString();
            }
            Sav_MFX_MFXCtrl[(int)Sav_StudioSetPara.SelectedPart].CtrlSens4 = (byte)MFXCtrlSens4ScrollBar.Value;
            SendMFXParaMIDIData("MFX_CtrlSens4", (int)MFXCtrlSens4ScrollBar.Value, Sav_StudioSetPara.SelectedPart);
        }

        // Comp/EQ
        private void Comp_EQ_SwCheckBox_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            // The Comp/EQ master switch is kept in Sav_CompEQOutput rather than in a per-part
            // record. It is sent with 0 as the third argument, where the per-part handlers pass
            // SelectedPart.
            Sav_CompEQOutput.CompEQSw = true;
            // Sends 1 for on; the Unchecked handler below sends 0.
            SendMIDIData("CompEQSw", 1, 0);
        }

        private void Comp_EQ_SwCheckBox_Unchecked(object sender, System.Windows.RoutedEventArgs e)
        {
            Sav_CompEQOutput.CompEQSw = false;
            SendMIDIData("CompEQSw", 0, 0);
        }

        /// <summary>
        /// Each radio button first records its zero-based slot in CompEQCurrent, because the Comp
        /// and EQ handlers below use it to index Sav_CompEQ. For example, button 3 stores 2, so
        /// later edits go to Sav_CompEQ[part, 2].
        /// </summary>
        private void CompEQ1RadioBtn_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            Sav_StudioSetPara.CompEQCurrent = 0;
            // The headers are one-based while the stored slot is zero-based, so slot 0 is shown as
            // "Comp 1" and "EQ 1".
            Comp_GroupBox.Header = "Comp 1";
            EQ_GroupBox.Header = "EQ 1";
            // CompEQDataSet is called last, after CompEQCurrent is already set, with the part and
            // the same slot number. Any change events it raises in the Comp and EQ controls
            // therefore write to the new slot.
            CompEQDataSet(Sav_StudioSetPara.SelectedPart, 0);
        }

        private void CompEQ2RadioBtn_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            Sav_StudioSetPara.CompEQCurrent = 1;
            Comp_GroupBox.Header = "Comp 2";
            EQ_GroupBox.Header = "EQ 2";
            CompEQDataSet(Sav_StudioSetPara.SelectedPart, 1);
        }

        private void CompEQ3RadioBtn_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            Sav_StudioSetPara.CompEQCurrent = 2;
            Comp_GroupBox.Header = "Comp 3";
            EQ_GroupBox.Header = "EQ 3";
            CompEQDataSet(Sav_StudioSetPara.SelectedPart, 2);
        }

        private void CompEQ4RadioBtn_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            Sav_StudioSetPara.CompEQCurrent = 3;
            Comp_GroupBox.Header = "Comp 4";
            EQ_GroupBox.Header = "EQ 4";
            CompEQDataSet(Sav_StudioSetPara.SelectedPart, 3);
        }

        private void CompEQ5RadioBtn_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            Sav_StudioSetPara.CompEQCurrent = 4;
            Comp_GroupBox.Header = "Comp 5";
            EQ_GroupBox.Header = "EQ 5";
            CompEQDataSet(Sav_StudioSetPara.SelectedPart, 4);
        }

        private void CompEQ6RadioBtn_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            Sav_StudioSetPara.CompEQCurrent = 5;
            Comp_GroupBox.Header = "Comp 6";
            EQ_GroupBox.Header = "EQ 6";
            CompEQDataSet(Sav_StudioSetPara.SelectedPart, 5);
        }

        /// <summary>
        /// The record written is Sav_CompEQ[part, CompEQCurrent]. The send call receives the part
        /// number and the value.
        /// </summary>
        private void Comp_SwCheckBox_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            Sav_CompEQ[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_StudioSetPara.CompEQCurrent].Comp_Sw = true;
            SendMIDIData("COMP_Sw", 1, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// Mirrors the Checked handler with false and 0, so the stored flag and the sent value stay
        /// in step.
        /// </summary>
        private void Comp_SwCheckBox_Unchecked(object sender, System.Windows.RoutedEventArgs e)
        {
            Sav_CompEQ[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_StudioSetPara.CompEQCurrent].Comp_Sw = false;
            SendMIDIData("COMP_Sw", 0, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// The compressor and EQ combo handlers have no MFXParaSetFlag guard. They store and send
        /// on every selection change, including changes made from code.
        /// </summary>
        private void Comp_AttackTimeComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            Sav_CompEQ[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_StudioSetPara.CompEQCurrent].AttackTime = (byte)Comp_AttackTimeComboBox.SelectedIndex;
            SendMIDIData("COMP_AttackTime", Comp_AttackTimeComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }

        private void Comp_ReleaseTimeComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // The release index is stored in a field named Release, while the name sent is
            // "COMP_ReleaseTime".
            Sav_CompEQ[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_StudioSetPara.CompEQCurrent].Release = (byte)Comp_ReleaseTimeComboBox.SelectedIndex;
            SendMIDIData("COMP_ReleaseTime", Comp_ReleaseTimeComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }

        private void Comp_ThresholdComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            Sav_CompEQ[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_StudioSetPara.CompEQCurrent].Threshold = (byte)Comp_ThresholdComboBox.SelectedIndex;
            SendMIDIData("COMP_Threshold", Comp_ThresholdComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }

        private void Comp_RatioComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            Sav_CompEQ[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_StudioSetPara.CompEQCurrent].Ratio = (byte)Comp_RatioComboBox.SelectedIndex;
            SendMIDIData("COMP_Ratio", Comp_RatioComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }

        private void Comp_OutputGainComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            Sav_CompEQ[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_StudioSetPara.CompEQCurrent].OutputGain = (byte)Comp_OutputGainComboBox.SelectedIndex;
            SendMIDIData("COMP_OutputGain", Comp_OutputGainComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// The EQ switch writes to the same slot record as the compressor switch and is sent under
        /// the name "COMP_EQ_Sw".
        /// </summary>
        private void EQ_SwCheckBox_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            Sav_CompEQ[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_StudioSetPara.CompEQCurrent].EQ_Sw = true;
            SendMIDIData("COMP_EQ_Sw", 1, Sav_StudioSetPara.SelectedPart);
        }

        private void EQ_SwCheckBox_Unchecked(object sender, System.Windows.RoutedEventArgs e)
        {
            Sav_CompEQ[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_StudioSetPara.CompEQCurrent].EQ_Sw = false;
            SendMIDIData("COMP_EQ_Sw", 0, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// Low frequency, low gain and mid frequency are stored as zero-based byte indexes and sent
        /// as that same index with no offset.
        /// </summary>
        private void EQ_LowFreqComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            Sav_CompEQ[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_StudioSetPara.CompEQCurrent].LowFreq = (byte)EQ_LowFreqComboBox.SelectedIndex;
            SendMIDIData("COMP_EQ_LowFreq", EQ_LowFreqComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }

        private void EQ_LowGainComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
                Sav_CompEQ[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_StudioSetPara.CompEQCurrent].LowGain = (byte)EQ_LowGainComboBox.SelectedIndex;
            SendMIDIData("COMP_EQ_LowGain", EQ_LowGainComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// Like the other EQ controls, mid frequency goes to Sav_CompEQ[part, CompEQCurrent], so it
        /// follows whichever slot radio button was checked last.
        /// </summary>
        private void EQ_MidFreqComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            Sav_CompEQ[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_StudioSetPara.CompEQCurrent].MidFreq = (byte)EQ_MidFreqComboBox.SelectedIndex;
            SendMIDIData("COMP_EQ_MidFreq", EQ_MidFreqComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }
    }
}
