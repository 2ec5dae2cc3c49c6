/*
 * Resets single editor sections to their initial values when a button is clicked, and exports the
 * user tone list to a CSV file. Every reset handler first calls UndoDataCreate and sets UndoPart,
 * then calls a matching pair: a DataInit method for a part and section, followed by its DataSet
 * method. Part-level handlers take the part from Sav_StudioSetPara.SelectedPart. They take the
 * partial, wave, EQ or controller number from the current selection or from a fixed index.
 * Studio-set and system handlers store 99 in UndoPart instead of a part index. Some resets clear
 * PartialSelectFlag and raise an init flag around the Init/Set pair, then restore both afterward.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Media;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;


namespace Integra_7Editor
{

    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : Window
    {

        public const ushort Synthesizer = 2;

        /// <summary>
        /// Category names, indexed by the category numbers held in CategoryNumTable. The export
        /// appends one name to each tone row, so every category number stored for a user tone must
        /// be a valid index into this array.
        /// </summary>
        public static string[] CategoryStrTable;

        //--------------
        //PCMS
        //--------------
        private void PCMS_PartialInit4Btn_Click(object sender, RoutedEventArgs e)
        {
            // The undo snapshot is taken before any value changes, so Undo brings back the values
            // the section had before this reset. UndoPart records which part the snapshot belongs
            // to.
            UndoDataCreate();
            UndoPart = Sav_StudioSetPara.SelectedPart;
            int part = Sav_StudioSetPara.SelectedPart;
            // Fixed partial index 3. This handler never reads the currently selected partial, so
            // it resets only that one partial, whatever is selected.
            int partialNo = 3;      // No.
            // Both flags are flipped before the Init/Set calls and restored after the switch, so
            // code that reads them during those calls can tell the change comes from this reset.
            // They are restored even when the tab index matches no case.
            PartialSelectFlag = false;
            PCMS_InitBtnClickFlag = true;
            // The selected tab picks the section: 1 wave, 2 PMT, 3 pitch, 4 TVF, 5 TVA, 6 LFO, 7
            // step LFO, 8 output control. Tab 0 or any other index leaves the data unchanged. Each
            // DataSet call receives partialNo twice.
            switch (PCMS_TabCtrl.SelectedIndex)
            {
                case 1:
                    PCMS_WaveDataInit(part, partialNo);
                    PCMS_WaveDataSet(part, partialNo, partialNo);
                    break;
                case 2:
                    PCMS_PMTDataInit(part, partialNo);
                    PCMS_PMTDataSet(part, partialNo, partialNo);
                    break;
                case 3:
                    PCMS_PitchDataInit(part, partialNo);
                    PCMS_PitchDataSet(part, partialNo, partialNo);
                    break;
                case 4:
                    PCMS_TVFDataInit(part, partialNo);
                    PCMS_TVFDataSet(part, partialNo, partialNo);
                    break;
                case 5:
                    PCMS_TVADataInit(part, partialNo);
                    PCMS_TVADataSet(part, partialNo, partialNo);
                    break;
                case 6:
                    // LFO data is chosen by a third index, so only the LFO currently selected in
                    // the part's common data (LFO_Current) is reset and applied.
                    PCMS_LFODataInit(part, partialNo, Sav_PCMS_Common[part].LFO_Current);
                    PCMS_LFODataSet(part, partialNo, Sav_PCMS_Common[part].LFO_Current, partialNo);
                    break;
                case 7:
                    PCMS_StepLFODataInit(part, partialNo);
                    PCMS_StepLFODataSet(part, partialNo, partialNo);
                    break;
                case 8:
                    PCMS_OutputCtrlDataInit(part, partialNo);
                    PCMS_OutputCtrlDataSet(part, partialNo, partialNo);
                    break;
                default:
                    break;
            }
            PCMS_InitBtnClickFlag = false;
            PartialSelectFlag = true;
        }

        private void PCMS_MatrixCtrl1Init_Click(object sender, RoutedEventArgs e)
        {
            // All four matrix control buttons follow this pattern. Buttons 1 to 4 map to ctrlNo 0
            // to 3, which is passed to DataInit and twice to DataSet.
            UndoDataCreate();
            UndoPart = Sav_StudioSetPara.SelectedPart;
            int part = Sav_StudioSetPara.SelectedPart;
            int ctrlNo = 0;      // No.
            PCMS_MatrixCtrlDataInit(part, ctrlNo);
            PCMS_MatrixCtrlDataSet(part, ctrlNo, ctrlNo);

        }
        private void PCMS_MatrixCtrl2Init_Click(object sender, RoutedEventArgs e)
        {
            UndoDataCreate();
            UndoPart = Sav_StudioSetPara.SelectedPart;
            int part = Sav_StudioSetPara.SelectedPart;
            int ctrlNo = 1;      // No.
            PCMS_MatrixCtrlDataInit(part, ctrlNo);
            PCMS_MatrixCtrlDataSet(part, ctrlNo, ctrlNo);

        }
        private void PCMS_MatrixCtrl3Init_Click(object sender, RoutedEventArgs e)
        {
            UndoDataCreate();
            UndoPart = Sav_StudioSetPara.SelectedPart;
            int part = Sav_StudioSetPara.SelectedPart;
            int ctrlNo = 2;      // No.
            PCMS_MatrixCtrlDataInit(part, ctrlNo);
            PCMS_MatrixCtrlDataSet(part, ctrlNo, ctrlNo);

        }
        private void PCMS_MatrixCtrl4Init_Click(object sender, RoutedEventArgs e)
        {
            UndoDataCreate();
            UndoPart = Sav_StudioSetPara.SelectedPart;
            int part = Sav_StudioSetPara.SelectedPart;
            int ctrlNo = 3;      // No.
            PCMS_MatrixCtrlDataInit(part, ctrlNo);
            PCMS_MatrixCtrlDataSet(part, ctrlNo, ctrlNo);

        }
        //--------------
        //PCMD
        //--------------
        private void PCMD_PartialCommonInitBtn_Click(object sender, RoutedEventArgs e)
        {
            UndoDataCreate();
            UndoPart = Sav_StudioSetPara.SelectedPart;
            int part = Sav_StudioSetPara.SelectedPart;
            // PCM drum resets act on the partial currently selected for this part
            // (CurrentPartial), not on a fixed index as the PCMS partial reset does.
            int partialNo = Sav_PCMD_Common[part].CurrentPartial;

            //Set Func
            PCMD_PartialCommonDataInit(part, partialNo);
            PCMD_PartialCommonDataSet(part, partialNo);
        }

        private void PCMD_OutputInitBtn_Click(object sender, RoutedEventArgs e)
        {
            UndoDataCreate();
            UndoPart = Sav_StudioSetPara.SelectedPart;
            int part = Sav_StudioSetPara.SelectedPart;
            int partialNo = Sav_PCMD_Common[part].CurrentPartial;

            //Set Func
            PCMD_PartialOutputDataInit(part, partialNo);
            PCMD_PartialOutputDataSet(part, partialNo);
        }

        private void PCMD_PitchInitBtn_Click(object sender, RoutedEventArgs e)
        {
            UndoDataCreate();
            UndoPart = Sav_StudioSetPara.SelectedPart;
            int part = Sav_StudioSetPara.SelectedPart;
            int partialNo = Sav_PCMD_Common[part].CurrentPartial;

            //Set Func
            PCMD_PitchDataInit(part, partialNo);
            PCMD_PitchDataSet(part, partialNo);
        }

        private void PCMD_TVFInitBtn_Click(object sender, RoutedEventArgs e)
        {
            UndoDataCreate();
            UndoPart = Sav_StudioSetPara.SelectedPart;
            int part = Sav_StudioSetPara.SelectedPart;
            int partialNo = Sav_PCMD_Common[part].CurrentPartial;

            //Set Func
            PCMD_TVFDataInit(part, partialNo);
            PCMD_TVFDataSet(part, partialNo);
        }

        private void PCMD_TVAInitBtn_Click(object sender, RoutedEventArgs e)
        {
            UndoDataCreate();
            UndoPart = Sav_StudioSetPara.SelectedPart;
            int part = Sav_StudioSetPara.SelectedPart;
            int partialNo = Sav_PCMD_Common[part].CurrentPartial;
            //Set Func
            PCMD_TVADataInit(part, partialNo);
            PCMD_TVADataSet(part, partialNo);
        }

        /// <summary>
        /// True only while a single-wave reset handler runs its Init/Set pair, in the same way
        /// PCMS_InitBtnClickFlag brackets the PCMS resets.
        /// </summary>
        private bool PCMD_InitBtnClickFlag = false;

        private void PCMD_Wave1InitBtn_Click(object sender, RoutedEventArgs e)
        {
            // The reset runs only while tab 1 is selected. On any other tab the click does nothing
            // at all, and no undo snapshot is taken.
            if (PCMD_TabCtrl.SelectedIndex == 1)
            {
                UndoDataCreate();
                UndoPart = Sav_StudioSetPara.SelectedPart;
                int part = Sav_StudioSetPara.SelectedPart;
                int partialNo = Sav_PCMD_Common[part].CurrentPartial;
                // Wave buttons 1 to 4 map to waveNo 0 to 3, passed to DataInit and twice to
                // DataSet.
                int waveNo = 0;
                PartialSelectFlag = false;
                PCMD_InitBtnClickFlag = true;

                PCMD_Wave_WMTDataInit(part, partialNo, waveNo);
                PCMD_Wave_WMTDataSet(part, partialNo, waveNo, waveNo);

                PCMD_InitBtnClickFlag = false;
                PartialSelectFlag = true;

            }
        }
        private void PCMD_Wave2InitBtn_Click(object sender, RoutedEventArgs e)
        {
            if (PCMD_TabCtrl.SelectedIndex == 1)
            {
                UndoDataCreate();
                UndoPart = Sav_StudioSetPara.SelectedPart;
                int part = Sav_StudioSetPara.SelectedPart;
                int partialNo = Sav_PCMD_Common[part].CurrentPartial;
                int waveNo = 1;
                PartialSelectFlag = false;
                PCMD_InitBtnClickFlag = true;

                PCMD_Wave_WMTDataInit(part, partialNo, waveNo);
                PCMD_Wave_WMTDataSet(part, partialNo, waveNo, waveNo);


                PCMD_InitBtnClickFlag = false;
                PartialSelectFlag = true;
            }
        }
        private void PCMD_Wave3InitBtn_Click(object sender, RoutedEventArgs e)
        {
            if (PCMD_TabCtrl.SelectedIndex == 1)
            {
                UndoDataCreate();
                UndoPart = Sav_StudioSetPara.SelectedPart;
                int part = Sav_StudioSetPara.SelectedPart;
                int partialNo = Sav_PCMD_Common[part].CurrentPartial;
                int waveNo = 2;
                PartialSelectFlag = false;
                PCMD_InitBtnClickFlag = true;

                PCMD_Wave_WMTDataInit(part, partialNo, waveNo);
                PCMD_Wave_WMTDataSet(part, partialNo, waveNo, waveNo);


                PCMD_InitBtnClickFlag = false;
                PartialSelectFlag = true;

            }
        }
        private void PCMD_Wave4InitBtn_Click(object sender, RoutedEventArgs e)
        {
            if (PCMD_TabCtrl.SelectedIndex == 1)
            {
                UndoDataCreate();
                UndoPart = Sav_StudioSetPara.SelectedPart;
                int part = Sav_StudioSetPara.SelectedPart;
                int partialNo = Sav_PCMD_Common[part].CurrentPartial;
                int waveNo = 3;
                PartialSelectFlag = false;
                PCMD_InitBtnClickFlag = true;

                PCMD_Wave_WMTDataInit(part, partialNo, waveNo);
                PCMD_Wave_WMTDataSet(part, partialNo, waveNo, waveNo);
                PCMD_InitBtnClickFlag = false;
                PartialSelectFlag = true;

            }

        }

        private void PCMD_PartialALLInitBtn_Click(object sender, RoutedEventArgs e)
        {
            //See if the initialization is OK
            MessageBoxResult result = MessageBox.Show("Selected Partial is Initialized!\nAre you sure ?", "INTEGRA-7 Sound Editor", MessageBoxButton.OKCancel, MessageBoxImage.Exclamation);
            // Any answer other than OK returns before the undo snapshot, so no data changes and no
            // undo entry is made.
            if (result != MessageBoxResult.OK)
                return;

            UndoDataCreate();
            UndoPart = Sav_StudioSetPara.SelectedPart;
            int part = Sav_StudioSetPara.SelectedPart;
            int partialNo = Sav_PCMD_Common[part].CurrentPartial;

            // The sections are reset in this order: common, output, the four waves, pitch, TVF,
            // TVA. Each Init is followed at once by its Set.
            PCMD_PartialCommonDataInit(part, partialNo);
            PCMD_PartialCommonDataSet(part, partialNo);
            PCMD_PartialOutputDataInit(part, partialNo);
            PCMD_PartialOutputDataSet(part, partialNo);
            // Only PartialSelectFlag is cleared around the wave loop. PCMD_InitBtnClickFlag stays
            // false here, unlike in the single-wave buttons, so code that checks it during these
            // calls finds it false.
            PartialSelectFlag = false;
            // i runs from 0 to 3, covering the same four waves as the Wave1 to Wave4 buttons, and
            // is passed as both wave index arguments. Unlike those buttons, this loop runs
            // whatever tab is selected.
            for (int i = 0; i < 4; i++)
            {
                PCMD_Wave_WMTDataInit(part, partialNo, i);
                PCMD_Wave_WMTDataSet(part, partialNo, i, i);
            }
            PartialSelectFlag = true;
            PCMD_PitchDataInit(part, partialNo);
            PCMD_PitchDataSet(part, partialNo);
            PCMD_TVFDataInit(part, partialNo);
            PCMD_TVFDataSet(part, partialNo);
            PCMD_TVADataInit(part, partialNo);
            PCMD_TVADataSet(part, partialNo);

        }


        //--------------
        //COM-EQ
        //--------------
        private void CompEQInitBtn_Click(object sender, RoutedEventArgs e)
        {
            UndoDataCreate();
            UndoPart = Sav_StudioSetPara.SelectedPart;
            int part = Sav_StudioSetPara.SelectedPart;
            // The EQ reset is the one currently selected in the studio set (CompEQCurrent),
            // applied to the selected part.
            int eqNo = Sav_StudioSetPara.CompEQCurrent;

            //Set Func
            CompEQDataInit(part, eqNo);
            CompEQDataSet(part, eqNo);
        }

        //--------------
        //MS
        //--------------
        private bool MS_InitBtnClickFlag = false;

        private void MS_CommonInitBtn_Click(object sender, RoutedEventArgs e)
        {
            UndoDataCreate();
            // These sections are not tied to the selected part, so 99 is stored in UndoPart
            // instead of a value from SelectedPart.
            UndoPart = 99;
            // Bracketed like the other init flags: it is true only while MS_CommonDataInit and
            // MS_CommonDataSet run.
            MS_InitBtnClickFlag = true;

            //Set Func
            MS_CommonDataInit();
            MS_CommonDataSet();
            MS_InitBtnClickFlag = false;
        }

        private void CompEQOutputInitBtn_Click(object sender, RoutedEventArgs e)
        {
            UndoDataCreate();
            UndoPart = 99;

            //Set Func
            CompEQOutputDataInit();
            CompEQOutputDataSet();
        }

        private void MasterEQInitBtn_Click(object sender, RoutedEventArgs e)
        {
            UndoDataCreate();
            UndoPart = 99;

            //Set Func 
            MasterEQParaDataInit();
            MasterEQParaDataSet();
        }

        //--------------
        //SYS
        //--------------

        private void SYS_StudioSetCtrlInitBtn_Click(object sender, RoutedEventArgs e)
        {
            UndoDataCreate();
            UndoPart = 99;

            // Fixed source numbers are written straight into the model instead of through an Init
            // method. The four combo boxes are then synced from the stored values.
            Sav_StudioSetPara.ToneCtrlSrc1 = 1;
            Sav_StudioSetPara.ToneCtrlSrc2 = 96;
            Sav_StudioSetPara.ToneCtrlSrc3 = 2;
            Sav_StudioSetPara.ToneCtrlSrc4 = 4;
            // The stored number is used directly as the combo box index, so each box's item order
            // must match the source numbering. For example, ToneCtrlSrc2 = 96 selects the item at
            // index 96, which needs at least 97 items in that box.
            SYS_ToneCtrlSrc1ComboBox.SelectedIndex = (int)Sav_StudioSetPara.ToneCtrlSrc1;
            SYS_ToneCtrlSrc2ComboBox.SelectedIndex = (int)Sav_StudioSetPara.ToneCtrlSrc2;
            SYS_ToneCtrlSrc3ComboBox.SelectedIndex = (int)Sav_StudioSetPara.ToneCtrlSrc3;
            SYS_ToneCtrlSrc4ComboBox.SelectedIndex = (int)Sav_StudioSetPara.ToneCtrlSrc4;

        }
        private void SYS_CtrlInitBtn_Click(object sender, RoutedEventArgs e)
        {
            UndoDataCreate();
            UndoPart = 99;

            // The same four numbers as the studio-set reset, written into the system parameters.
            Sav_SystemPara.SystemCtrlSrc1 = 1;
            Sav_SystemPara.SystemCtrlSrc2 = 96;
            Sav_SystemPara.SystemCtrlSrc3 = 2;
            Sav_SystemPara.SystemCtrlSrc4 = 4;
            Sav_SystemPara.CtrlSrcSel = true;
            SYS_SystemCtrlSrc1ComboBox.SelectedIndex = (int)Sav_SystemPara.SystemCtrlSrc1;
            SYS_SystemCtrlSrc2ComboBox.SelectedIndex = (int)Sav_SystemPara.SystemCtrlSrc2;
            SYS_SystemCtrlSrc3ComboBox.SelectedIndex = (int)Sav_SystemPara.SystemCtrlSrc3;
            // CtrlSrcSel was set to true just above, so the check below always takes the else
            // branch and checks the studio-set radio button.
            SYS_SystemCtrlSrc4ComboBox.SelectedIndex = (int)Sav_SystemPara.SystemCtrlSrc4;
            //Tone control source mode
            if (!Sav_SystemPara.CtrlSrcSel) SYS_CtrlSrcSelSystemRadioBtn.IsChecked = true;
            else SYS_CtrlSrcSelStudioSetRadioBtn.IsChecked = true;

        }

        //User Tone List
        private void ExportUserToneListMenuItem_Click(object sender, RoutedEventArgs e)
        {
            // If the dialog is cancelled, nothing is written and no message is shown. The typed
            // name gets the .csv extension from DefaultExt.
            SaveFileDialog sfd = new SaveFileDialog()
            {
                FileName = "INTEGRA-7UserToneList",
                DefaultExt = ".csv",
                Filter = "INTEGRA-7 User Tone List File|*.csv",
            };

            if (sfd.ShowDialog() == true)
            {
                // Kept apart from SaveFileName, the setup file's name, so a later Save does not
                // write the setup over this list.
                string _fileName = sfd.FileName;
                // The writer opens with append set to false, so an existing file of the chosen
                // name is replaced rather than extended.
                Encoding _enc = Encoding.GetEncoding("utf-8");
                StreamWriter sw = new StreamWriter(_fileName, false, _enc);

                //Header
                sw.WriteLine("-----------------------");
                sw.WriteLine("INTEGRA-7 UserTone List");
                sw.WriteLine("-----------------------");
                sw.WriteLine("");
                sw.WriteLine("-----------------------");
                sw.WriteLine("Studio Set List");
                sw.WriteLine("-----------------------");
                string _sb = "";
                // Table 0 holds the studio set entries. Every ": " in an entry becomes a comma, so
                // "A: B" is written as "A,B". Studio set rows get no category column.
                for (int i = 0; i < UserToneTable[0].Count(); i++)
                {
                    _sb = UserToneTable[0][i].Replace(": ", ",");
                    sw.WriteLine(_sb);
                }
                // sn values 1 to 5 select the five tone tables in turn. Each table is written
                // after a blank line and its own heading, and the default branch is never reached
                // in this loop.
                for (int sn = 1; sn < 6; sn++)
                {
                    sw.WriteLine("");
                    switch (sn)
                    {
                        case 1:
                            sw.WriteLine("-----------------------");
                            sw.WriteLine("SN-Acoustic List");
                            sw.WriteLine("-----------------------");
                            break;
                        case 2:
                            sw.WriteLine("-----------------------");
                            sw.WriteLine("SN-Synthesizer List");
                            sw.WriteLine("-----------------------");
                            break;
                        case 3:
                            sw.WriteLine("-----------------------");
                            sw.WriteLine("SN-Drum Kit List");
                            sw.WriteLine("-----------------------");
                            break;
                        case 4:
                            sw.WriteLine("-----------------------");
                            sw.WriteLine("PCM-Synthesizer List");
                            sw.WriteLine("-----------------------");
                            break;
                        case 5:
                            sw.WriteLine("-----------------------");
                            sw.WriteLine("PCM-Drum Kit List");
                            sw.WriteLine("-----------------------");
                            break;
                        default:
                            break;
                    }
                    for (int i = 0; i < UserToneTable[sn].Count(); i++)
                    {
                        // Tone rows get a third column, the category name. CategoryNumTable row sn
                        // + 33 (rows 34 to 38 for sn 1 to 5) gives the category number of entry i,
                        // and that number indexes CategoryStrTable. For sn = 2 and i = 0, the name
                        // is CategoryStrTable[CategoryNumTable[35][0]]. Each of those rows needs
                        // at least as many entries as UserToneTable[sn].
                        _sb = UserToneTable[sn][i].Replace(": ", ",") + "," + CategoryStrTable[CategoryNumTable[sn + 33][i]];
                        sw.WriteLine(_sb);
                    }
                }
                // Closing flushes the buffered text to the file. The success message follows, so
                // it appears only after every section has been written.
                sw.Close();
                MessageBox.Show("Export to User Tone List File (CSV Format) completed successfully!", "INTEGRA-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
        }

        //-----------------
        //マウスの右ボタン制御
        //-----------------
        protected override void OnMouseRightButtonUp(MouseButtonEventArgs e)
        {
            // Each right-button release routed through the window is marked handled, and the base
            // method is not called.
            e.Handled = true;
        }
    }
}
