/*
 * Searches a family of dBASE-style tables that share one base name chosen by RDTType. Search first
 * probes which numbered .dbf files open. For each one it opens the table with its .ndx index,
 * builds a hex key for the patient number in the form the PIDNUM field type calls for, and selects
 * rows by that key batch by batch. A row counts when its CVISIT is in range and its ID3, NCODE and
 * SEQ match any given triple, with -1 as a wildcard. The single PantbObject is reused for every
 * open, so each table is closed before the next is opened.
 */
using System;
using System.Collections.Generic;
using SBLogic;
using SBLBase;
namespace SBLBase
{

    public class RDTManager
    {
        private RDTType type;
        private String baseName;
        private SBLogic.PantbObject pantb = new SBLogic.PantbObject();

        /// <summary>
        /// 作成
        /// </summary>
        public RDTManager(RDTType type)
        {
            // Any other RDTType leaves baseName null. C# concatenation treats null as empty, so
            // the probed names become .dbf, 001.dbf and so on.
            this.type = type;
            switch(type)
            {
                case RDTType.RDTKO:
                    this.baseName = "rdtko";
                    break;
                case RDTType.RDTRC:
                    this.baseName = "rdtrc";
                    break;
                case RDTType.RDTSH:
                    this.baseName = "rdtsh";
                    break;
            }
        }

        /// <summary>
        /// ファイル名リストを作成する
        /// </summary>
        private String[] MakeFileList()
        {
            List<String> l = new List<string>();
            // Up to 256 names are tried, for example rdtko.dbf, then rdtko001.dbf through
            // rdtko255.dbf. Missing numbers are simply skipped.
            for(int i = 0; i < 256; ++i)
            {
                String fname = baseName;
                // 0番は拡張子の前の数字なし
                if(i != 0)
                {
                    fname += String.Format("{0:D3}",i);
                }
                fname += ".dbf";
                // A file is listed only when OpenDB returns 0. It is closed at once so pantb is
                // free for the next probe and for Search.
                if(pantb.OpenDB(fname,"") == 0)
                {
                    pantb.CloseDB();
                    l.Add(fname);
                }
            }
            return l.ToArray();
        }

        /// <summary>
        /// Dbase3での文字列をキーにしたキーをつくる
        /// 
        /// dBASEでは文字列をs<countの文字サイズで比較しているので
        /// countまでの文字をすべて入れ、空白の部分はスペース(=0x20)を入れなければならない
        /// </summary>
        public String MakeDbase3Key(int iVal, int len)
        {
            // Right-aligns the number in a field len characters wide and hex-encodes each
            // character. For example, 123 with len 8 gives five spaces then 123, which becomes
            // 2020202020313233. The format does not cut a longer number, and only its first len
            // characters are used.
            String s = String.Format("{0, " + len.ToString() + "}",iVal);
            String result = "";
            for(int i = 0; i < (int)len; ++i)
            {
                result += String.Format("{0:X2}",(int)s[i]);
            }
            return result;
        }
        /// <summary>
        /// M16の数値をキーにしたキーをつくる
        ///
        /// M16では、数字をそのまま指定する
        /// 
        /// </summary>
        public String MakeM16Key(int iVal, int len)
        {
            int h = len * 2;
            String s = "{0:X" + h.ToString() + "}";
            // Zero-padded hex of the value itself, two digits per byte. For example, 123 with len
            // 4 gives 0000007B.
            return String.Format(s,iVal);
        }



        /// <summary>
        /// 条件に該当するレコードがあるか検索する
        /// </summary>
        public bool Search(int pidnum, int cvisitFrom, int cvisitTo, int[] id3, int[] ncode, int[] seq)
        {
            bool result = false;
            String[] files = MakeFileList();

            foreach(String fn in files)
            {
                String ixfn = fn.Replace(".dbf",".ndx");
                int r = pantb.OpenDB(fn, ixfn);
                if(r == 0)
                {
                    String key = "0x";
                    pantb.AttachIndex(ixfn);

                    String finfo = pantb.GetFieldInfo();
                    
                    Int16 keylen;
                    // Either way the key has 2 * keylen hex digits after the 0x prefix: 16 for a
                    // numeric field and 8 otherwise.
                    if(finfo.IndexOf("PIDNUM N") != -1)
                    {
                        // field typeがNumberの場合は、dBASE3のキーを作る
                        keylen = 8;
                        key += MakeDbase3Key(pidnum,keylen);
                    } else
                    {
                        // Charaterの場合はM16のキーを作る
                        keylen = 4;
                        key += MakeM16Key(pidnum,keylen);
                    }
                    pantb.SetKeyValueAndKeyLength(key,keylen);
                    int ct = pantb.Select(1);
                    // Select(1) gives the first batch count and Select(2) the next. The loop ends
                    // when a count is 0 or less, and MoveTop starts each batch at its first row.
                    while(ct > 0)
                    {                    
                        pantb.MoveTop();
                        for(int j = 0; j < ct; ++j)
                        {
                            String flds = pantb.GetFields();
                            // int.Parse throws if any of these fields is not a plain integer, and
                            // the exception leaves Search.
                            int _id3 = int.Parse(PantbObject.GetFieldValue("ID3",flds));
                            int _ncode = int.Parse(PantbObject.GetFieldValue("NCODE",flds));
                            int _seq = int.Parse(PantbObject.GetFieldValue("SEQ",flds));
                            int visitDate = int.Parse(PantbObject.GetFieldValue("CVISIT",flds));
                            if(visitDate >= cvisitFrom && visitDate <= cvisitTo )
                            {
                                // いずれかのリンクと対応する場合
                                for(int i = 0; i < id3.Length; ++i)
                                {
                                    // 指定した値がでる場合
                                    if(id3[i] == -1 || id3[i] == _id3)
                                    {
                                        // ncode and seq are indexed with the same i as id3, so
                                        // they need at least as many entries as id3.
                                        if(ncode[i] == -1 || ncode[i] == _ncode)
                                        {
                                            if(seq[i] == -1 || seq[i] == _seq)
                                            {
                                                result = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                                if(result)
                                {
                                    break;
                                }
                            }
                            pantb.MoveNext();
                        }
                        if(result)
                        {
                            break;
                        }
                        ct = pantb.Select(2);
                    }
                    // The table is closed before the outer break, so a match still releases pantb.
                    pantb.CloseDB();
                    if(result)
                    {
                        break;
                    }
                }
            }
            return result;
        }
    }
}
