/*
 * Lets the user choose a destination slot and a name before writing either a studio set or one
 * part's tone, exchanging all values through static fields of MainWindow. On load, WritePartNum
 * (99 means studio-set mode) and WriteToneType pick the labels, the name length and the
 * UserToneTable list that fills the combo box, and the slot remembered from the last OK is
 * preselected. OK stores the chosen index and name and updates the remembered values, while Cancel
 * stores 9999 in WriteToneNum. Both buttons only hide the window.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Integra_7Editor
{
    public partial class WriteWindow : Window
    {
        //Parentウィンドウオブジェクト
        MainWindow EditorWindow1;
        public WriteWindow(MainWindow EditorWindow)
        {
            InitializeComponent();

            //Parentウィンドウオブジェクト
            EditorWindow1 = EditorWindow;
        }
        //「ファイル書き込みパート選択ウィンドウ」バークリックでウィンドウドラッグ開始
        private void WriteWindowBarGrid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove needs the left button held down, which this MouseLeftButtonDown handler
            // ensures.
            DragMove();
        }

        // Write_Window LOADED
        private void Write_Window_Loaded(object sender, RoutedEventArgs e)
        {
            //タイトル情報を取得する
            if (MainWindow.WritePartNum == 99)
            {
                // Studio-set mode: names allow 16 characters and the slots come from
                // UserToneTable[0].
                NameTextBlock.Text = "Studio Set Name";
                DestinationTextBlock.Text = "Destination (Studio Set)";
                NameTextBox.MaxLength = 16;
                //いまのリストボックスの要素をコンボボックスに入れる
                for (int n = 0; n < MainWindow.UserToneTable[0].Count(); n++)
                   DestinationComboBox.Items.Add(MainWindow.UserToneTable[0][n]);
            }
            else
            {
                // The zero-based part index is shown one-based with two digits, so part 0 reads
                // "Part 01".
                NameTextBlock.Text = ("Tone Name (Part " + (MainWindow.WritePartNum+1).ToString("D2") + ")");
                // Only types 0 to 4 have a label, and any other value leaves the label unchanged.
                switch (MainWindow.WriteToneType)
                {
                    case 0:
                        DestinationTextBlock.Text = "Destination (SN-Acoustic)";
                        break;
                    case 1:
                        DestinationTextBlock.Text = "Destination (SN-Synth)";
                        break;
                    case 2:
                        DestinationTextBlock.Text = "Destination (SN-Drum Kit)";
                        break;
                    case 3:
                        DestinationTextBlock.Text = "Destination (PCM-Synth)";
                        break;
                    case 4:
                        DestinationTextBlock.Text = "Destination (PCM-Drum Kit)";
                        break;
                }
                // Tone names allow 12 characters, and the table index is the type plus one because
                // index 0 holds studio sets, so type 2 (SN-Drum Kit) lists UserToneTable[3].
                NameTextBox.MaxLength = 12;
                //いまのリストボックスの要素をコンボボックスに入れる
                for (int n = 0; n < MainWindow.UserToneTable[MainWindow.WriteToneType + 1].Count(); n++)
                    DestinationComboBox.Items.Add(MainWindow.UserToneTable[MainWindow.WriteToneType + 1][n]);
            }

            NameTextBox.Text = MainWindow.WriteToneName;
            if (MainWindow.WritePartNum == 99)
                DestinationComboBox.SelectedIndex = MainWindow.WriteStudioNumBefore;
            else
            {
                // A remembered slot index only fits the list of the same tone type, so after a
                // type change the first slot is selected.
                if (MainWindow.WriteToneTypeBefore == MainWindow.WriteToneType)
                    DestinationComboBox.SelectedIndex = MainWindow.WriteToneNumBefore;
                else
                    DestinationComboBox.SelectedIndex = 0;
            }
        }

        // CANCEL BUTTON CLICK
        private void CancelBtn_Click(object sender, RoutedEventArgs e)
        {
            // Set Parameters
            MainWindow.WriteToneNum = 9999;
            // On cancel WriteToneNum holds 9999 in place of a combo box index.
            Hide();
        }

        // OK BUTTON CLICK
        private void OKBtn_Click(object sender, RoutedEventArgs e)
        {
            MainWindow.WriteToneNum = DestinationComboBox.SelectedIndex;
            MainWindow.WriteToneName = NameTextBox.Text;
            // Studio-set writes update only the studio memory, so the remembered tone slot, type
            // and part stay as they were.
            if (MainWindow.WritePartNum == 99)
                MainWindow.WriteStudioNumBefore = DestinationComboBox.SelectedIndex;
            else
            {
                MainWindow.WritePartNumBefore = MainWindow.WritePartNum;
                MainWindow.WriteToneNumBefore = DestinationComboBox.SelectedIndex;
                MainWindow.WriteToneTypeBefore = MainWindow.WriteToneType;
            }
            Hide();
        }

        // Name TextBox IME切り替え
        private void NameTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            // The IME is switched off on focus and again on every text change, so the name is
            // typed in direct input.
            if (InputMethod.Current.ImeState == InputMethodState.On)
                InputMethod.Current.ImeState = InputMethodState.Off;
        }
        private void NameTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (InputMethod.Current.ImeState == InputMethodState.On)
                InputMethod.Current.ImeState = InputMethodState.Off;
        }

        // MouseEnterでコンボボックスにfocusし、ホイールで変更できるようにする
        private void DestinationComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            // Focusing on hover lets the mouse wheel change the slot without a click first.
            DestinationComboBox.Focus();
        }
    }
}
