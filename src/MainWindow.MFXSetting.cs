/*
 * Rebuilds the MFX parameter panel whenever an MFX type is chosen. While MFXParaSetFlag is set,
 * each of the 27 parameter lists and the 4 control destination lists is emptied and refilled with
 * 0 to 127. The flag is then cleared, and each list is selected from TempMFX_MFXCtrl at the
 * selected part and the type. Because the values come from that pair, each part has its own set of
 * values for every type.
 */
using System.Windows;
using System.Windows.Controls;

namespace Integra_7Editor
{
    public partial class MainWindow
    {
        /// <summary>
        /// コンボボックスの初期化中はtrue、MFXのSelectionChangedを無効にする
        /// </summary>
        private bool MFXParaSetFlag = false;

        /// <summary>
        /// Lays the MFX panel out for MFX type MFXType: every parameter and control destination
        /// list holds the values 0 to 127 (the list position is the value that is stored and
        /// sent), labelled "Para 1" onward, all shown except for type 0 (Thru). The selected
        /// part's values kept for this type in TempMFX_MFXCtrl are then selected, which stores
        /// and sends them and lets the parameter handlers show one of each switched pair.
        /// </summary>
        private void MFXSetting(int MFXType)
        {
            // Position i holds parameter i + 1, so the loop index and the parameter number differ
            // by one. The four control destination lists are kept in their own array because they
            // are never hidden.
            ComboBox[] ParaComboBox = { MFXPara01ComboBox, MFXPara02ComboBox, MFXPara03ComboBox, MFXPara04ComboBox, MFXPara05ComboBox,
                                        MFXPara06ComboBox, MFXPara07ComboBox, MFXPara08ComboBox, MFXPara09ComboBox, MFXPara10ComboBox,
                                        MFXPara11ComboBox, MFXPara12ComboBox, MFXPara13ComboBox, MFXPara14ComboBox, MFXPara15ComboBox,
                                        MFXPara16ComboBox, MFXPara17ComboBox, MFXPara18ComboBox, MFXPara19ComboBox, MFXPara20ComboBox,
                                        MFXPara21ComboBox, MFXPara22ComboBox, MFXPara23ComboBox, MFXPara24ComboBox, MFXPara25ComboBox,
                                        MFXPara26ComboBox, MFXPara27ComboBox };
            // Parameters 1, 15 and 20 to 27 have no label.
            TextBlock[] ParaTextBlock = { null, MFXPara02TextBlock, MFXPara03TextBlock, MFXPara04TextBlock, MFXPara05TextBlock,
                                          MFXPara06TextBlock, MFXPara07TextBlock, MFXPara08TextBlock, MFXPara09TextBlock, MFXPara10TextBlock,
                                          MFXPara11TextBlock, MFXPara12TextBlock, MFXPara13TextBlock, MFXPara14TextBlock, null,
                                          MFXPara16TextBlock, MFXPara17TextBlock, MFXPara18TextBlock, MFXPara19TextBlock };
            ComboBox[] CtrlDestComboBox = { MFXCtrlDest1ComboBox, MFXCtrlDest2ComboBox, MFXCtrlDest3ComboBox, MFXCtrlDest4ComboBox };

            // コンボボックスの初期化中はtrue、イベントを無効にする
            MFXParaSetFlag = true;

            // Hidden, unlike Collapsed, keeps the panel's layout in place, so the boxes come back
            // at the same spots when a type other than 0 is chosen. The lists are still filled and
            // selected for type 0.
            Visibility Shown = MFXType == 0 ? Visibility.Hidden : Visibility.Visible;
            for (int i = 0; i < 27; i++)
            {
                // Emptying first keeps a repeated call from appending a second run of 0 to 127. It
                // also drops the old selection, which is why the flag is already set at this
                // point.
                ParaComboBox[i].Items.Clear();
                ParaComboBox[i].Visibility = Shown;
                // ParaTextBlock has only 19 entries against 27 lists. The length test therefore
                // stops at index 18, and the null test skips parameters 1 and 15; for example, i =
                // 20 is past the end and its box gets no label.
                if (i < ParaTextBlock.Length && ParaTextBlock[i] != null)
                {
                    ParaTextBlock[i].Text = "Para " + (i + 1).ToString();
                    ParaTextBlock[i].Visibility = Shown;
                }
            }
            for (int i = 0; i < 4; i++)
            {
                CtrlDestComboBox[i].Items.Clear();
            }
            // Values go into every list in ascending order, so a list's position and its value are
            // equal: position 64 holds 64. Each list ends with 128 items.
            for (int v = 0; v <= 127; v++)
            {
                for (int i = 0; i < 27; i++) ParaComboBox[i].Items.Add(v);
                for (int i = 0; i < 4; i++) CtrlDestComboBox[i].Items.Add(v);
            }

            // Cleared only after every list is filled, so the selections below are stored and sent.
            MFXParaSetFlag = false;

            // データ読み込み
            int Part = (int)Sav_StudioSetPara.SelectedPart;
            // The clearing above left every list with no selection, so each of these assignments
            // is a change and raises SelectionChanged, now with the flag clear. A stored value
            // must lie within 0 to 127 to match an item.
            MFXPara01ComboBox.SelectedIndex = TempMFX_MFXCtrl[Part, MFXType].Para01;
            MFXPara02ComboBox.SelectedIndex = TempMFX_MFXCtrl[Part, MFXType].Para02;
            MFXPara03ComboBox.SelectedIndex = TempMFX_MFXCtrl[Part, MFXType].Para03;
            MFXPara04ComboBox.SelectedIndex = TempMFX_MFXCtrl[Part, MFXType].Para04;
            MFXPara05ComboBox.SelectedIndex = TempMFX_MFXCtrl[Part, MFXType].Para05;
            MFXPara06ComboBox.SelectedIndex = TempMFX_MFXCtrl[Part, MFXType].Para06;
            MFXPara07ComboBox.SelectedIndex = TempMFX_MFXCtrl[Part, MFXType].Para07;
            MFXPara08ComboBox.SelectedIndex = TempMFX_MFXCtrl[Part, MFXType].Para08;
            MFXPara09ComboBox.SelectedIndex = TempMFX_MFXCtrl[Part, MFXType].Para09;
            MFXPara10ComboBox.SelectedIndex = TempMFX_MFXCtrl[Part, MFXType].Para10;
            MFXPara11ComboBox.SelectedIndex = TempMFX_MFXCtrl[Part, MFXType].Para11;
            MFXPara12ComboBox.SelectedIndex = TempMFX_MFXCtrl[Part, MFXType].Para12;
            MFXPara13ComboBox.SelectedIndex = TempMFX_MFXCtrl[Part, MFXType].Para13;
            MFXPara14ComboBox.SelectedIndex = TempMFX_MFXCtrl[Part, MFXType].Para14;
            MFXPara15ComboBox.SelectedIndex = TempMFX_MFXCtrl[Part, MFXType].Para15;
            MFXPara16ComboBox.SelectedIndex = TempMFX_MFXCtrl[Part, MFXType].Para16;
            MFXPara17ComboBox.SelectedIndex = TempMFX_MFXCtrl[Part, MFXType].Para17;
            MFXPara18ComboBox.SelectedIndex = TempMFX_MFXCtrl[Part, MFXType].Para18;
            MFXPara19ComboBox.SelectedIndex = TempMFX_MFXCtrl[Part, MFXType].Para19;
            MFXPara20ComboBox.SelectedIndex = TempMFX_MFXCtrl[Part, MFXType].Para20;
            MFXPara21ComboBox.SelectedIndex = TempMFX_MFXCtrl[Part, MFXType].Para21;
            MFXPara22ComboBox.SelectedIndex = TempMFX_MFXCtrl[Part, MFXType].Para22;
            MFXPara23ComboBox.SelectedIndex = TempMFX_MFXCtrl[Part, MFXType].Para23;
            MFXPara24ComboBox.SelectedIndex = TempMFX_MFXCtrl[Part, MFXType].Para24;
            MFXPara25ComboBox.SelectedIndex = TempMFX_MFXCtrl[Part, MFXType].Para25;
            MFXPara26ComboBox.SelectedIndex = TempMFX_MFXCtrl[Part, MFXType].Para26;
            MFXPara27ComboBox.SelectedIndex = TempMFX_MFXCtrl[Part, MFXType].Para27;
            // The control destinations are selected after all 27 parameters, from the same
            // per-part, per-type record.
            MFXCtrlDest1ComboBox.SelectedIndex = TempMFX_MFXCtrl[Part, MFXType].CtrlDest1;
            MFXCtrlDest2ComboBox.SelectedIndex = TempMFX_MFXCtrl[Part, MFXType].CtrlDest2;
            MFXCtrlDest3ComboBox.SelectedIndex = TempMFX_MFXCtrl[Part, MFXType].CtrlDest3;
            MFXCtrlDest4ComboBox.SelectedIndex = TempMFX_MFXCtrl[Part, MFXType].CtrlDest4;
        }
    }
}
