/*
 * Guesses a file's type by comparing its first 32 bytes with fixed byte patterns, then shows the
 * matching extension and a description and can append that extension to the file's name. Both drop
 * targets, the picture on the single page and the list on the batch page, pass their paths to
 * DetectFileType, which fills the extension and looks up the description in dKeyValue. dKeyValue
 * is built in Form1_Load, so detection depends on Load having run first. The single page remembers
 * the last detected path in g1File. The batch page stores each path in the list rows, and the
 * batch rename reads those rows back. Closing the form swaps in any pending updater copy and
 * launches the updater.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;


namespace FileTypeID
{
    public partial class Form1 : Form
    {
		/// <summary>
		/// Each key is one of the exact strings DetectFileType writes into sExtension, including
		/// the combined keys ".xls.or.doc" and ".xlsx.or.docx", so adding a new pattern needs a
		/// matching key here or its type text stays empty. The field stays null until Form1_Load
		/// runs.
		/// </summary>
		Dictionary<string, string> dKeyValue;       //key存储文件扩展名，value存储文件类型
        /// <summary>
        /// Each HEX_xx constant equals the byte its suffix spells, from 0x00 to 0xFF. The bytes
        /// read in DetectFileType are promoted to int, so they compare directly with these int
        /// constants.
        /// </summary>
        public const int HEX_00 = 0x00;                    //定义常量
        public const int HEX_01 = 0x01;
        public const int HEX_02 = 0x02;
        public const int HEX_03 = 0x03;
        public const int HEX_04 = 0x04;
        public const int HEX_05 = 0x05;
        public const int HEX_06 = 0x06;
        public const int HEX_07 = 0x07;
        public const int HEX_08 = 0x08;
        public const int HEX_09 = 0x09;
        public const int HEX_0A = 0x0A;
        public const int HEX_0B = 0x0B;
        public const int HEX_0C = 0x0C;
        public const int HEX_0D = 0x0D;
        public const int HEX_0E = 0x0E;
        public const int HEX_0F = 0x0F;
        public const int HEX_10 = 0x10;
        public const int HEX_11 = 0x11;
        public const int HEX_12 = 0x12;
        public const int HEX_13 = 0x13;
        public const int HEX_14 = 0x14;
        public const int HEX_15 = 0x15;
        public const int HEX_16 = 0x16;
        public const int HEX_17 = 0x17;
        public const int HEX_18 = 0x18;
        public const int HEX_19 = 0x19;
        public const int HEX_1A = 0x1A;
        public const int HEX_1B = 0x1B;
        public const int HEX_1C = 0x1C;
        public const int HEX_1D = 0x1D;
        public const int HEX_1E = 0x1E;
        public const int HEX_1F = 0x1F;
        public const int HEX_20 = 0x20;
        public const int HEX_21 = 0x21;
        public const int HEX_22 = 0x22;
        public const int HEX_23 = 0x23;
        public const int HEX_24 = 0x24;
        public const int HEX_25 = 0x25;
        public const int HEX_26 = 0x26;
        public const int HEX_27 = 0x27;
        public const int HEX_28 = 0x28;
        public const int HEX_29 = 0x29;
        public const int HEX_2A = 0x2A;
        public const int HEX_2B = 0x2B;
        public const int HEX_2C = 0x2C;
        public const int HEX_2D = 0x2D;
        public const int HEX_2E = 0x2E;
        public const int HEX_2F = 0x2F;
        public const int HEX_30 = 0x30;
        public const int HEX_31 = 0x31;
        public const int HEX_32 = 0x32;
        public const int HEX_33 = 0x33;
        public const int HEX_34 = 0x34;
        public const int HEX_35 = 0x35;
        public const int HEX_36 = 0x36;
        public const int HEX_37 = 0x37;
        public const int HEX_38 = 0x38;
        public const int HEX_39 = 0x39;
        public const int HEX_3A = 0x3A;
        public const int HEX_3B = 0x3B;
        public const int HEX_3C = 0x3C;
        public const int HEX_3D = 0x3D;
        public const int HEX_3E = 0x3E;
        public const int HEX_3F = 0x3F;
        public const int HEX_40 = 0x40;
        public const int HEX_41 = 0x41;
        public const int HEX_42 = 0x42;
        public const int HEX_43 = 0x43;
        public const int HEX_44 = 0x44;
        public const int HEX_45 = 0x45;
        public const int HEX_46 = 0x46;
        public const int HEX_47 = 0x47;
        public const int HEX_48 = 0x48;
        public const int HEX_49 = 0x49;
        public const int HEX_4A = 0x4A;
        public const int HEX_4B = 0x4B;
        public const int HEX_4C = 0x4C;
        public const int HEX_4D = 0x4D;
        public const int HEX_4E = 0x4E;
        public const int HEX_4F = 0x4F;
        public const int HEX_50 = 0x50;
        public const int HEX_51 = 0x51;
        public const int HEX_52 = 0x52;
        public const int HEX_53 = 0x53;
        public const int HEX_54 = 0x54;
        public const int HEX_55 = 0x55;
        public const int HEX_56 = 0x56;
        public const int HEX_57 = 0x57;
        public const int HEX_58 = 0x58;
        public const int HEX_59 = 0x59;
        public const int HEX_5A = 0x5A;
        public const int HEX_5B = 0x5B;
        public const int HEX_5C = 0x5C;
        public const int HEX_5D = 0x5D;
        public const int HEX_5E = 0x5E;
        public const int HEX_5F = 0x5F;
        public const int HEX_60 = 0x60;
        public const int HEX_61 = 0x61;
        public const int HEX_62 = 0x62;
        public const int HEX_63 = 0x63;
        public const int HEX_64 = 0x64;
        public const int HEX_65 = 0x65;
        public const int HEX_66 = 0x66;
        public const int HEX_67 = 0x67;
        public const int HEX_68 = 0x68;
        public const int HEX_69 = 0x69;
        public const int HEX_6A = 0x6A;
        public const int HEX_6B = 0x6B;
        public const int HEX_6C = 0x6C;
        public const int HEX_6D = 0x6D;
        public const int HEX_6E = 0x6E;
        public const int HEX_6F = 0x6F;
        public const int HEX_70 = 0x70;
        public const int HEX_71 = 0x71;
        public const int HEX_72 = 0x72;
        public const int HEX_73 = 0x73;
        public const int HEX_74 = 0x74;
        public const int HEX_75 = 0x75;
        public const int HEX_76 = 0x76;
        public const int HEX_77 = 0x77;
        public const int HEX_78 = 0x78;
        public const int HEX_79 = 0x79;
        public const int HEX_7A = 0x7A;
        public const int HEX_7B = 0x7B;
        public const int HEX_7C = 0x7C;
        public const int HEX_7D = 0x7D;
        public const int HEX_7E = 0x7E;
        public const int HEX_7F = 0x7F;
        public const int HEX_80 = 0x80;
        public const int HEX_81 = 0x81;
        public const int HEX_82 = 0x82;
        public const int HEX_83 = 0x83;
        public const int HEX_84 = 0x84;
        public const int HEX_85 = 0x85;
        public const int HEX_86 = 0x86;
        public const int HEX_87 = 0x87;
        public const int HEX_88 = 0x88;
        public const int HEX_89 = 0x89;
        public const int HEX_8A = 0x8A;
        public const int HEX_8B = 0x8B;
        public const int HEX_8C = 0x8C;
        public const int HEX_8D = 0x8D;
        public const int HEX_8E = 0x8E;
        public const int HEX_8F = 0x8F;
        public const int HEX_90 = 0x90;
        public const int HEX_91 = 0x91;
        public const int HEX_92 = 0x92;
        public const int HEX_93 = 0x93;
        public const int HEX_94 = 0x94;
        public const int HEX_95 = 0x95;
        public const int HEX_96 = 0x96;
        public const int HEX_97 = 0x97;
        public const int HEX_98 = 0x98;
        public const int HEX_99 = 0x99;
        public const int HEX_9A = 0x9A;
        public const int HEX_9B = 0x9B;
        public const int HEX_9C = 0x9C;
        public const int HEX_9D = 0x9D;
        public const int HEX_9E = 0x9E;
        public const int HEX_9F = 0x9F;
        public const int HEX_A0 = 0xA0;
        public const int HEX_A1 = 0xA1;
        public const int HEX_A2 = 0xA2;
        public const int HEX_A3 = 0xA3;
        public const int HEX_A4 = 0xA4;
        public const int HEX_A5 = 0xA5;
        public const int HEX_A6 = 0xA6;
        public const int HEX_A7 = 0xA7;
        public const int HEX_A8 = 0xA8;
        public const int HEX_A9 = 0xA9;
        public const int HEX_AA = 0xAA;
        public const int HEX_AB = 0xAB;
        public const int HEX_AC = 0xAC;
        public const int HEX_AD = 0xAD;
        public const int HEX_AE = 0xAE;
        public const int HEX_AF = 0xAF;
        public const int HEX_B0 = 0xB0;
        public const int HEX_B1 = 0xB1;
        public const int HEX_B2 = 0xB2;
        public const int HEX_B3 = 0xB3;
        public const int HEX_B4 = 0xB4;
        public const int HEX_B5 = 0xB5;
        public const int HEX_B6 = 0xB6;
        public const int HEX_B7 = 0xB7;
        public const int HEX_B8 = 0xB8;
        public const int HEX_B9 = 0xB9;
        public const int HEX_BA = 0xBA;
        public const int HEX_BB = 0xBB;
        public const int HEX_BC = 0xBC;
        public const int HEX_BD = 0xBD;
        public const int HEX_BE = 0xBE;
        public const int HEX_BF = 0xBF;
        public const int HEX_C0 = 0xC0;
        public const int HEX_C1 = 0xC1;
        public const int HEX_C2 = 0xC2;
        public const int HEX_C3 = 0xC3;
        public const int HEX_C4 = 0xC4;
        public const int HEX_C5 = 0xC5;
        public const int HEX_C6 = 0xC6;
        public const int HEX_C7 = 0xC7;
        public const int HEX_C8 = 0xC8;
        public const int HEX_C9 = 0xC9;
        public const int HEX_CA = 0xCA;
        public const int HEX_CB = 0xCB;
        public const int HEX_CC = 0xCC;
        public const int HEX_CD = 0xCD;
        public const int HEX_CE = 0xCE;
        public const int HEX_CF = 0xCF;
        public const int HEX_D0 = 0xD0;
        public const int HEX_D1 = 0xD1;
        public const int HEX_D2 = 0xD2;
        public const int HEX_D3 = 0xD3;
        public const int HEX_D4 = 0xD4;
        public const int HEX_D5 = 0xD5;
        public const int HEX_D6 = 0xD6;
        public const int HEX_D7 = 0xD7;
        public const int HEX_D8 = 0xD8;
        public const int HEX_D9 = 0xD9;
        public const int HEX_DA = 0xDA;
        public const int HEX_DB = 0xDB;
        public const int HEX_DC = 0xDC;
        public const int HEX_DD = 0xDD;
        public const int HEX_DE = 0xDE;
        public const int HEX_DF = 0xDF;
        public const int HEX_E0 = 0xE0;
        public const int HEX_E1 = 0xE1;
        public const int HEX_E2 = 0xE2;
        public const int HEX_E3 = 0xE3;
        public const int HEX_E4 = 0xE4;
        public const int HEX_E5 = 0xE5;
        public const int HEX_E6 = 0xE6;
        public const int HEX_E7 = 0xE7;
        public const int HEX_E8 = 0xE8;
        public const int HEX_E9 = 0xE9;
        public const int HEX_EA = 0xEA;
        public const int HEX_EB = 0xEB;
        public const int HEX_EC = 0xEC;
        public const int HEX_ED = 0xED;
        public const int HEX_EE = 0xEE;
        public const int HEX_EF = 0xEF;
        public const int HEX_F0 = 0xF0;
        public const int HEX_F1 = 0xF1;
        public const int HEX_F2 = 0xF2;
        public const int HEX_F3 = 0xF3;
        public const int HEX_F4 = 0xF4;
        public const int HEX_F5 = 0xF5;
        public const int HEX_F6 = 0xF6;
        public const int HEX_F7 = 0xF7;
        public const int HEX_F8 = 0xF8;
        public const int HEX_F9 = 0xF9;
        public const int HEX_FA = 0xFA;
        public const int HEX_FB = 0xFB;
        public const int HEX_FC = 0xFC;
        public const int HEX_FD = 0xFD;
        public const int HEX_FE = 0xFE;
        public const int HEX_FF = 0xFF;
        /// <summary>
        /// AddFileFromDragDrop sets this to the last file dropped on the radar, the one the text
        /// boxes show, and btnAddExtensionToFile_Click renames that path.
        /// </summary>
        string g1File;                  //“单个检测”页的文件名
        /// <summary>
        /// Not a running counter: AddFileToListView recomputes it from the current row count on
        /// each add, and the delete handler renumbers through it.
        /// </summary>
        int ngListViewNo;                //用于ListView控件的序号
        
        /// <summary>
        /// InitializeComponent builds the controls and attaches every event handler used below. The
        /// picture is made a drop target only later, in Form1_Load, while the list's AllowDrop is
        /// already set by InitializeComponent.
        /// </summary>
        public Form1()
        { //原来界面中，只有“单个检测”。现在加入“批量检测”
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {   //窗体加载时，建立扩展名与文件类型的对应表
            // Built on every load. Add throws on a duplicate key, so each extension string may
            // appear only once in this table.
            dKeyValue = new Dictionary<string, string>();   //实例化dKeyValue
            dKeyValue.Add(".txt", "txt file (txt)");
            dKeyValue.Add(".mp3", "mp3 file (mp3)");
            dKeyValue.Add(".xls.or.doc", "MS Word/Excel (doc or xls)");
            dKeyValue.Add(".xlsx.or.docx", "MS Word/Excel (docx or xlsx)");
            dKeyValue.Add(".mpg", "mpg=MPEG (mpg)");
            dKeyValue.Add(".pdf", "Adobe Acrobat (pdf)");
            dKeyValue.Add(".avi", "AVI (avi)");
            dKeyValue.Add(".psd", "Adobe Photoshop (psd)");
            dKeyValue.Add(".xml", "XML (xml)");
            dKeyValue.Add(".html", "HTML (html)");
            dKeyValue.Add(".dwg", "CAD (dwg)");
            dKeyValue.Add(".bmp", "Windows Bitmap (bmp)");
            dKeyValue.Add(".gif", "GIF (gif)");
            dKeyValue.Add(".tif", "TIFF (tif)");
            dKeyValue.Add(".php", "PHP (php)");
            dKeyValue.Add(".mid", "MIDI (mid)");
            dKeyValue.Add(".zip", "ZIP Archive (zip)");
            dKeyValue.Add(".rar", "RAR Archive (rar)");
            dKeyValue.Add(".mdb", "MS Access (mdb)");
            dKeyValue.Add(".wav", "Wave (wav)");
            dKeyValue.Add(".rtf", "Rich Text Format (rtf)");
            dKeyValue.Add(".png", "PNG (png)");
            dKeyValue.Add(".jpg", "JPEG (jpg)");
            dKeyValue.Add(".mov", "Quicktime (mov)");
            dKeyValue.Add(".swf", "swf file (swf)");
            // Without this the picture refuses drops and pbRadar_DragEnter/DragDrop never fire.
            pbRadar.AllowDrop = true;   //设置为可接受拖入操作
        }

        // 识别文件类型程序
        private void DetectFileType(string sParaFile, ref string sExtension, ref string sFileType)
        {
            // 如果文件名为空，则返回
            if (sParaFile == "")
            {
                // An empty path returns before the reset below, so the caller's sExtension and
                // sFileType keep whatever values they held. A null path is not caught here; it
                // fails in the FileStream constructor and takes the catch path instead.
                return;
            }
            // Cleared before the file is opened, so a failed read or an unmatched header leaves
            // both outputs empty rather than holding a previous file's result.
            sExtension = "";
            sFileType = "";
            // 打开文件
            byte[] fsbyte;
            // Any exception from opening or reading lands in the catch below; it ends detection
            // with both outputs empty and raises no message.
            try
            {
                // Opened read-only. The using block closes the file before any pattern test, so
                // the file is not held open while the tests run.
                using (FileStream fs = new FileStream(sParaFile, FileMode.Open,
                                                FileAccess.Read))
                {
                    // 读取前32个字节
                    BinaryReader br = new BinaryReader(fs);
                    // ReadBytes returns at most 0x20 bytes, and fewer for a short file. Every offset
                    // tested below has to stay under 0x20, or the resize size has to grow with it.
                    fsbyte = br.ReadBytes(0x20);
                }
            }
            catch (Exception)
            {
                // A file that cannot be opened or read, such as one locked by another program,
                // gets no extension or type, and the other dropped files are still detected.
                return;
            }
            // 不足32个字节时补零，避免下标越界
            if (fsbyte.Length < 0x20)
            {
                // Padding with zeros makes every fixed offset below readable. For an empty file
                // all 32 bytes are zero; no test in the chain matches all zeros, because the
                // first-byte tests need nonzero bytes and the zero-led tests also need a nonzero
                // later byte. The result is an empty extension and an empty type.
                Array.Resize(ref fsbyte, 0x20);
            }
            // 数组fsbyte的下标从0开始, 因此[0]与[1]分别为第1、2个字节
                if (fsbyte[0] == HEX_EF && fsbyte[1] == HEX_BB && fsbyte[2] == HEX_BF)
                {
                    // The tests form one else-if chain, so the first pattern that matches decides
                    // the result and later tests are never checked. Some tests look only at bytes
                    // 8 to 0x1F and ignore the start of the file, so any new pattern must be
                    // placed with that order in mind.
                    sExtension = ".txt";
                }
                else if (fsbyte[0] == HEX_FE && fsbyte[1] == HEX_FF)
                {
                    sExtension = ".txt";
                }
                else if (fsbyte[0] == HEX_FF && fsbyte[1] == HEX_FE)
                {
                    sExtension = ".txt";
                }
                else if (fsbyte[0] == HEX_D0 && fsbyte[1] == HEX_CF && fsbyte[2] == HEX_11 && fsbyte[3] == HEX_E0)
                {
                    // Word and Excel are not told apart here; both map to the single combined key
                    // ".xls.or.doc".
                    sExtension = ".xls.or.doc";
                }
                else if (fsbyte[0] == HEX_50 && fsbyte[1] == HEX_4B && fsbyte[2] == HEX_03 && fsbyte[3] == HEX_04 && fsbyte[0x1E] == HEX_5B && fsbyte[0x1F] == HEX_43)
                {
                    // Word and Excel write [Content_Types].xml as the first entry, whose name starts
                    // at 0x1E; any other ZIP archive falls through to the .zip test below.
                    sExtension = ".xlsx.or.docx";
                }
                else if (fsbyte[0] == HEX_49 && fsbyte[1] == HEX_44 && fsbyte[2] == HEX_33)
                {
                    // Only three bytes are compared, so any file whose first three bytes match is
                    // reported as .mp3.
                    sExtension = ".mp3";
                }
                else if (fsbyte[0] == HEX_25 && fsbyte[1] == HEX_50 && fsbyte[2] == HEX_44 && fsbyte[3] == HEX_46)
                {
                    sExtension = ".pdf";
                }
                else if (fsbyte[0] == HEX_42 && fsbyte[1] == HEX_4D)
                {
                    // Only two bytes are compared, so this test catches any file that starts with
                    // these two bytes, even a text file.
                    sExtension = ".bmp";
                }
                else if (fsbyte[0] == HEX_47 && fsbyte[1] == HEX_49 && fsbyte[2] == HEX_46 && fsbyte[3] == HEX_38)
                {
                    sExtension = ".gif";
                }
                else if (fsbyte[8] == HEX_57 && fsbyte[9] == HEX_41 && fsbyte[0x0A] == HEX_56 && fsbyte[0x0B] == HEX_45)
                {
                    // Bytes 0 to 7 are not checked here. Any file with these four bytes at offsets
                    // 8 to 0x0B reports .wav, as long as no earlier test matched.
                    sExtension = ".wav";
                }
                else if (fsbyte[0] == HEX_4D && fsbyte[1] == HEX_54 && fsbyte[2] == HEX_68 && fsbyte[3] == HEX_64)
                {
                    sExtension = ".mid";
                }
                else if (fsbyte[0] == HEX_50 && fsbyte[1] == HEX_4B && fsbyte[2] == HEX_03 && fsbyte[3] == HEX_04)
                {
                    // Reached only when the test for the combined Word/Excel key fails, so this
                    // branch covers the remaining archives with the same first four bytes.
                    sExtension = ".zip";
                }
                else if (fsbyte[0] == HEX_52 && fsbyte[1] == HEX_61 && fsbyte[2] == HEX_72 && fsbyte[3] == HEX_21)
                {
                    sExtension = ".rar";
                }
                else if (fsbyte[0] == HEX_49 && fsbyte[1] == HEX_49 && fsbyte[2] == HEX_2A && fsbyte[3] == HEX_00)
                {
                    sExtension = ".tif";
                }
                else if (fsbyte[0] == HEX_00 && fsbyte[1] == HEX_00 && fsbyte[2] == HEX_01 && fsbyte[3] == HEX_BA)
                {
                    sExtension = ".mpg";
                }
                else if (fsbyte[4] == HEX_53 && fsbyte[5] == HEX_74 && fsbyte[6] == HEX_61 && fsbyte[7] == HEX_6E && fsbyte[8] == HEX_64)
                {
                    // Compares offsets 4 to 8 and ignores bytes 0 to 3.
                    sExtension = ".mdb";
                }
                else if (fsbyte[0] == HEX_7B && fsbyte[1] == HEX_5C && fsbyte[2] == HEX_72 && fsbyte[3] == HEX_74)
                {
                    sExtension = ".rtf";
                }
				
                else if (fsbyte[0] == HEX_89 && fsbyte[1] == HEX_50 && fsbyte[2] == HEX_4E && fsbyte[3] == HEX_47)
                {
                    sExtension = ".png";
                }
                else if (fsbyte[0] == HEX_FF && fsbyte[1] == HEX_D8 && fsbyte[2] == HEX_FF && fsbyte[3] == HEX_E0)
                {
                    sExtension = ".jpg";
                }
                else if (fsbyte[8] == HEX_41 && fsbyte[9] == HEX_56 && fsbyte[0x0A] == HEX_49 && fsbyte[0x0B] == HEX_20)
                {
                    // Uses the same offsets as the .wav test with different bytes. The two cannot
                    // both match, so their relative order does not change the result.
                    sExtension = ".avi";
                }
                else if (fsbyte[0] == HEX_38 && fsbyte[1] == HEX_42 && fsbyte[2] == HEX_50 && fsbyte[3] == HEX_53)
                {
                    sExtension = ".psd";
                }
                else if (fsbyte[0x0A] == HEX_68 && fsbyte[0x0B] == HEX_74 && fsbyte[0x0C] == HEX_6D && fsbyte[0x0D] == HEX_6C)
                {
                    // Compares four bytes starting at offset 0x0A. A file whose header differs in
                    // length before that point will not match.
                    sExtension = ".html";
                }
                else if (fsbyte[0] == HEX_3C && fsbyte[1] == HEX_3F && fsbyte[2] == HEX_78 && fsbyte[3] == HEX_6D && fsbyte[4] == HEX_6C)
                {
                    // The .xml and .php tests share their first two bytes and differ at offsets 2
                    // to 4, so neither shadows the other.
                    sExtension = ".xml";
                }
                else if (fsbyte[0] == HEX_3C && fsbyte[1] == HEX_3F && fsbyte[2] == HEX_70 && fsbyte[3] == HEX_68 && fsbyte[4] == HEX_70)
                {
                    sExtension = ".php";
                }
                else if (fsbyte[0] == HEX_41 && fsbyte[1] == HEX_43 && fsbyte[2] == HEX_31 && fsbyte[3] == HEX_30)
                {
                    sExtension = ".dwg";
                }
                else if (fsbyte[0] == HEX_43 && fsbyte[1] == HEX_57 && fsbyte[2] == HEX_53)
                {
                    sExtension = ".swf";
                }
                else if (fsbyte[0x1C] == HEX_6D && fsbyte[0x1D] == HEX_6F && fsbyte[0x1E] == HEX_6F && fsbyte[0x1F] == HEX_76)
                {
                    // This is the last test. A header that matches none of the patterns leaves
                    // sExtension as "".
                    sExtension = ".mov";
                }
            // 如果扩展名不存在，则不显示对应的描述
            if (dKeyValue.ContainsKey(sExtension))
            {
                // This lookup runs only after a match, so sFileType is the table's description,
                // for example ".pdf" gives "Adobe Acrobat (pdf)". An unmatched file keeps "",
                // which is not a key, so its type stays "".
                sFileType = dKeyValue[sExtension];
            }
        }

        #region 单个检测页的相应函数
        /// <summary>
        /// Accepts the drag only when it carries a file list. For other data the effect is left as
        /// it was, and the drop is not offered.
        /// </summary>
        private void pbRadar_DragEnter(object sender, DragEventArgs e)
        {   //当有文件拖入时，调用
            //首先验证拖入的数据是否可以用
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                //允许拖入操作
                e.Effect = DragDropEffects.All;
            }
        }

        /// <summary>
        /// The cast assumes file-list data, which pbRadar_DragEnter has checked before the drop is
        /// accepted.
        /// </summary>
        private void pbRadar_DragDrop(object sender, DragEventArgs e)
        {
            // 当在雷达图片上拖入文件时，调用

            //把文件逐个添加到列表中
            string[] sParaFiles = (string[])e.Data.GetData(DataFormats.FileDrop);
            // The whole dropped array is passed on, including folders; AddFileFromDragDrop filters
            // them out.
            AddFileFromDragDrop(sParaFiles);
        }

        /// <summary>
        /// Every dropped file is detected in turn, and each one overwrites the three text boxes and
        /// g1File. For example, after dropping a.bin, b.bin and c.bin, the page shows and later
        /// renames only c.bin. Paths that are neither a folder nor an existing file are skipped
        /// silently.
        /// </summary>
        private void AddFileFromDragDrop(string[] files)
        {
            //将文件添加到文件名、扩展名、文件类型中
            string sFileName = "";
            // Shared across loop passes. DetectFileType clears both values for each non-empty
            // path, so no result carries over from the previous file.
            string sExtension = "";
            string sFileType = "";
            //逐个添加文件
            foreach (string sFile in files)
            {
                //确认是否为文件夹，因为允许拖入文件夹和子文件夹，此时需过滤掉
                if (System.IO.Directory.Exists(sFile))
                {
                    continue;
                }
                //只添加文件
                if (System.IO.File.Exists(sFile))
                {
                    // The box shows only the name part, while g1File keeps the full path that
                    // btnAddExtensionToFile_Click renames.
                    sFileName = Path.GetFileName(sFile);
                    tb1Filename.Text = sFileName;
                    g1File = sFile;
                    DetectFileType(sFile, ref sExtension, ref sFileType);
                    tb1Extension.Text = sExtension;
                    tb1FileType.Text = sFileType;
                }
            }
        }

        /// <summary>
        /// Appends whatever text is in the extension box to the full path. A user can edit that
        /// box, so the typed text is what gets added. For example, the path …\report with ".pdf"
        /// becomes …\report.pdf.
        /// </summary>
        private void btnAddExtensionToFile_Click(object sender, EventArgs e)
        {
            // With an empty box nothing is renamed. This also covers the case where no file has
            // been dropped and g1File is still null.
            if (tb1Extension.Text == "")
            {
                return;
            }
            try
            {
                FileInfo fi = new FileInfo(g1File);
                string sNewfile = g1File + tb1Extension.Text;
                // MoveTo throws if the target name already exists or the source is missing; the
                // catch shows the reason in a dialog instead.
                fi.MoveTo(sNewfile);
            }
            catch (Exception ex)
            {
                MessageBox.Show("添加扩展名失败。原因：" + ex.Message, "很抱歉", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region   批量检测页的相应函数
        /// <summary>
        /// Same acceptance rule as pbRadar_DragEnter, applied to the list.
        /// </summary>
        private void listViewFiles_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.All;
            }
        }

        private void listViewFiles_DragDrop(object sender, DragEventArgs e)
        {   //将拖入文件添加到ListView控件中
            string[] sParaFiles = (string[])e.Data.GetData(DataFormats.FileDrop);
            // Folders in the dropped array are filtered out inside AddFileToListView.
            AddFileToListView(sParaFiles);
        }

        /// <summary>
        /// Appends one row per dropped file, with columns in this order: serial, full path,
        /// extension, type. The order must match the designer's four columns, and
        /// btnTab2AddExtension_Click reads index 1 as the path and index 2 as the extension.
        /// </summary>
        private void AddFileToListView(string[] files)
        {   //将文件添加到ListView控件中
            string sExtension = "";
            string sFileType = "";
            foreach (string sFile in files)
            {
                if (System.IO.Directory.Exists(sFile))
                {
                    continue;
                }
                if (System.IO.File.Exists(sFile))
                {
                    DetectFileType(sFile, ref sExtension, ref sFileType);
                    ListViewItem lvwitem = new ListViewItem();
                    lvwitem.SubItems.Clear();       //清空子项
                    // The serial is the row count plus one. With 3 rows present, the new row gets
                    // "4"; serials stay 1..n only because the delete handler renumbers after
                    // removals.
                    ngListViewNo = listViewFiles.Items.Count;    //获取当前子项数量
                    ngListViewNo++;                  //计数器自增
                    lvwitem.SubItems[0].Text = ngListViewNo.ToString(); // 添加序号
                    // The full path is stored, not only the name, because
                    // btnTab2AddExtension_Click renames straight from this text.
                    lvwitem.SubItems.Add(sFile);    //添加文件名
                    lvwitem.SubItems.Add(sExtension);   //添加扩展名
                    lvwitem.SubItems.Add(sFileType);    //添加文件类型
                    listViewFiles.Items.Add(lvwitem);   //添加到控件中
                }
            }
        }

        /// <summary>
        /// Removes every selected row, then rewrites the serial column so the numbers stay
        /// contiguous. For example, with rows 1 to 4 and row 2 deleted, the old rows 3 and 4 become
        /// 2 and 3.
        /// </summary>
        private void 删除ToolStripMenuItem_Click(object sender, EventArgs e)
        {   //响应ListView控件上的右击菜单中的“删除”操作
            if (listViewFiles.SelectedItems.Count <= 0)
            {   //没有内容时，直接返回
                return;
            }
            foreach (ListViewItem item in listViewFiles.SelectedItems)
            {
                listViewFiles.Items.Remove(item);    // 移除选定项
            }
            //
            // 重设序号
            int nCount = listViewFiles.Items.Count;
            // After removing every row there is nothing left to renumber.
            if (nCount == 0)
            {
                return;
            }
            ngListViewNo = 0;
            ListViewItem lv;
            for (int i = 0; i < nCount; i++)
            {
                lv = listViewFiles.Items[i];
                ngListViewNo = i + 1;
                lv.SubItems[0].Text = ngListViewNo.ToString();
            }
        }

        /// <summary>
        /// Removes all rows one at a time, always at index 0.
        /// </summary>
        private void 清空ToolStripMenuItem_Click(object sender, EventArgs e)
        {   //响应ListView控件上的右击菜单中的“清空”操作
            // The count is taken once before the loop because Items.Count shrinks with each
            // removal. Removing index 0 nCount times empties the list.
            int nCount = listViewFiles.Items.Count; //获取列表中的文件个数
            if (nCount == 0)
            {
                return;
            }
            for (int i = 0; i < nCount; i++)
            {
                listViewFiles.Items.Remove(listViewFiles.Items[0]);
            }
        }

        /// <summary>
        /// Renames each listed file by appending its extension column to its stored full path.
        /// </summary>
        private void btnTab2AddExtension_Click(object sender, EventArgs e)
        {   //将扩展名加到文件名后
            int nCount = listViewFiles.Items.Count; //获取列表中的文件个数
            if (nCount == 0)
            {
                return;
            }
            string sFilename = "";         // 保存文件名
            string sFileExtension = "";    //保存扩展名
            string sNewFilename = "";       //保存文件名和扩展名的连接后
            // Each row is tried independently; a row whose rename throws is skipped without a
            // message, and the remaining rows are still processed.
            for (int i = 0; i < nCount; i++)
            {
                ListViewItem lv = listViewFiles.Items[i];
                sFilename = lv.SubItems[1].Text;
                sFileExtension = lv.SubItems[2].Text;
                try
                {
                    FileInfo fi = new FileInfo(sFilename);
                    sNewFilename = sFilename + sFileExtension;
                    // The row's path text is not updated after the rename, so the list keeps
                    // showing the old path.
                    fi.MoveTo(sNewFilename);
                }
                catch (Exception)
                {
                    continue;
                }
            }
        }
        #endregion
        #region  菜单栏
        /// <summary>
        /// The About window is shown without blocking. Setting Owner makes it an owned window of
        /// this form, so it stays above the form and closes with it.
        /// </summary>
        private void 关于ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            About frmAbout = new About();
            frmAbout.Owner = this;
            frmAbout.Show();
        }
        #endregion

        /// <summary>
        /// Runs the update step on every close of the main form.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            StartUpdate();
        }

        /// <summary>
        /// 调用自动更新程序
        /// </summary>
        protected void StartUpdate()
        {   //调用自动更新程序 update.exe
            // The updater is looked up and started from the program's own startup folder.
            string sPath = Application.StartupPath;            // 获取启动目录
            string sFileName = sPath + "\\update.exe";          // 构造完整路径
            //
            // 重设自动更新程序名称：将存在update.exe.new，改为 update.exe
            RenameNewFile("update.exe");
            if (File.Exists(sFileName) == false)
            {   // 若不存在 update.exe 则不启动自动升级程序
                return;
            }
            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.FileName = sFileName ; 
            // A fixed argument string is passed to the updater on every launch.
            startInfo.Arguments = "电脑自动关机软件:AutoShutdown";
            startInfo.WindowStyle = ProcessWindowStyle.Minimized;    //最小化方式启动 
            // The updater starts in the program's folder, so any relative paths it uses resolve
            // there.
            startInfo.WorkingDirectory = sPath;
            try
            {
                // Only a launch failure raised as Win32Exception is swallowed, so the form still
                // closes when the updater cannot be started.
                Process.Start(startInfo);
            }
            catch (System.ComponentModel.Win32Exception)
            {
            }
        }

        /// <summary>
        /// 带“.new”扩展名的已存在文件，重设扩展名为路径中指定的扩展名
        /// </summary>
        /// <param name="sFileName">不带“.new”扩展名的文件名称</param>
        protected void RenameNewFile(string sFileName)
        {   //自动更新程序，将存在update.exe.new，改为 update.exe
            // For "update.exe" this looks for update.exe.new in the startup folder and, when
            // found, makes it the new update.exe. If no .new file exists, nothing changes.
            string sUpdateFile = sFileName + ".new";
            string sPath = Application.StartupPath;
            string sDelFile = sPath + "\\" + sFileName;
            string sUpdateFile2 = sPath + "\\" + sUpdateFile;
            //文件必须存在
            if (File.Exists(sUpdateFile2) == false)
            {
                return;
            }
            if (File.Exists(sDelFile) == false)
            {
                FileInfo fi = new FileInfo(sUpdateFile2);
                fi.MoveTo(sDelFile);
            }
            else
            {
                // The old file is deleted first because MoveTo throws when the destination already
                // exists. Exceptions from Delete or MoveTo are not caught in this method and reach
                // StartUpdate's caller.
                File.Delete(sDelFile);
                FileInfo fi = new FileInfo(sUpdateFile2);
                fi.MoveTo(sDelFile);
            }
        }
    }
}
