/*
 * Saves and restores the editor's user tone names and some category numbers in a binary file under
 * the local application data folder. The file holds a signature string, a version byte of 120,
 * then the strings of UserToneTable rows 0 to 5 and the integers of CategoryNumTable rows 34 to
 * 38. Loading must read these in exactly the order saving wrote them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;

namespace Integra_7Editor {
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window, IDisposable {
        /// <summary>
        /// Static, so it is shared across instances; only rows 34 to 38 are stored in the file.
        /// </summary>
        public static int[][] CategoryNumTable;

        private void SaveUserToneData() {
            string dataDir = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Integra_7Editor";
            if (!Directory.Exists(dataDir)) {
                Directory.CreateDirectory(dataDir);
            }

            // FileMode.Create replaces any existing file rather than appending.
            var fs = new FileStream(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Integra_7Editor\UserToneList.bin", FileMode.Create,
                FileAccess.ReadWrite);
            var bw = new BinaryWriter(fs);
            // Write(string) adds a length prefix, which ReadString consumes when loading.
            bw.Write("INTEGRA-7UserToneDataFile");
            bw.Write((byte)120);
            // No row counts are written, so a load only lines up if every row has the same length
            // it had when the file was saved.
            for (int i = 0; i < 6; i++) {
                for (int j = 0; j < UserToneTable[i].Count(); j++) {
                    bw.Write(UserToneTable[i][j]);
                }
            }

            for (int i = 34; i < 39; i++) {
                for (int j = 0; j < CategoryNumTable[i].Count(); j++) {
                    bw.Write(CategoryNumTable[i][j]);
                }
            }

            fs.Close();
        }

        private void LoadUserToneData() {
            string filepath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Integra_7Editor\UserToneList.bin";
            MemoryStream ms = new MemoryStream();
            // Open throws if the file does not exist. The file is closed as soon as its bytes are
            // copied into memory.
            var filestream = System.IO.File.Open(filepath, FileMode.Open, FileAccess.Read);
            filestream.CopyTo(ms);
            filestream.Close();

            var br = new BinaryReader(ms);
            // CopyTo leaves the stream at its end, so it must be rewound before reading.
            ms.Seek(0, SeekOrigin.Begin);
            string fileSig = br.ReadString();
            byte fileVer = br.ReadByte();
            // If the signature or version does not match, a warning is shown and both tables stay
            // unchanged.
            if (fileSig != "INTEGRA-7UserToneDataFile") {
                MessageBox.Show("This is not INTEGRA-7 Sound Editor's file !", "INTEGRA-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
            else if (fileVer != 120) {
                MessageBox.Show(
                    "This file is not compatible INTEGRA-7 Sound Editor Ver1.20." + "\n" +
                    "Please Download latest version of INTEGRA-7 Sound Editor" ,
                    "INTEGRA-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
            else {
                for (int i = 0; i < 6; i++) {
                    for (int j = 0; j < UserToneTable[i].Count(); j++) {
                        UserToneTable[i][j] = br.ReadString();
                    }
                }

                for (int i = 34; i < 39; i++) {
                    for (int j = 0; j < CategoryNumTable[i].Count(); j++) {
                        CategoryNumTable[i][j] = br.ReadInt32();
                    }
                }
            }
            ms.Close();
        }
    }
}
