/*
 * Two record-access helpers. CHokenCollection is a typed list over CollectionBase whose members
 * cast to and from CHokenElement. CHokenPtr hands out one reusable CHokenElement that is
 * repositioned on every index read, so callers read fields straight off the returned element.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace SBLBase
{
    /// <summary>
    /// レセプトハンドル―レコード単位
    /// (CHokenElementを構造体から独自のクラスに変更)
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class CHokenCollection : System.Collections.CollectionBase
    {
        /// <summary>
        /// インデクサ(C#)
        /// </summary>
        public CHokenElement this[int index]
        {
            // The cast throws InvalidCastException if the list holds an item of another type; set
            // replaces the item at that index in place.
            get { return (CHokenElement)List[index]; }
            set { List[index] = value; }
        }

        /// <summary>
        /// レセプトハンドルに要素を追加します
        /// </summary>
        /// <param name="value">追加する要素</param>
        public int Add(CHokenElement value)
        {
            // Returns the position at which the element was added.
            return (List.Add(value));
        }

        /// <summary>
        /// レセプトハンドル内の指定した要素を含む最初のインデックスを返します。
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public int IndexOf(CHokenElement value)
        {
            // Returns -1 when the element is not in the list.
            return (List.IndexOf(value));
        }

        /// <summary>
        /// 指定した位置へ要素を挿入します 
        /// </summary>
        /// <param name="index">挿入位置</param>
        /// <param name="value">挿入するＣＨｏｋｅｎＥｌｅｍｅｎｔ</param>
        public void Insert(int index, CHokenElement value)
        {
            List.Insert(index, value);
        }

        /// <summary>
        /// ハンドルから、指定したオブジェクトのうち最初に見つかったものを削除します
        /// </summary>
        /// <param name="value">削除するＣＨｏｋｅｎＥｌｅｍｅｎｔ</param>
        public void Remove(CHokenElement value)
        {
            List.Remove(value);
        }

        /// <summary>
        /// 指定した要素がハンドル内に存在するかどうかを検査します
        /// </summary>
        /// <param name="value">検査する要素</param>
        public bool Contains(CHokenElement value)
        {
            return (List.Contains(value));
        }
    }

    /// <summary>
    ///  一つ事項のレセプト・データをアクセスする為の構造体
    ///  （構造体から独自のクラスに変更）
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class CHokenPtr
    {
        /// <summary>
        /// One element shared by every index read of this pointer, created in the constructor.
        /// </summary>
        CHokenElement hokenp;

        public CHokenPtr()
        {
            hokenp = new CHokenElement();
        }

        /// <summary>
        /// CHokenElementのindexに指定したレコードをセットしたCHokenElementを返す
        /// </summary>
        public CHokenElement this[int index]
        {
            // Each read calls SetIndex on the same object and returns it. An element kept from
            // ptr[a] therefore shows record b once ptr[b] is read, so copy out needed fields
            // before indexing again.
            get
            {
                hokenp.SetIndex(index);

                return (hokenp);
            }
        }
    }

}
