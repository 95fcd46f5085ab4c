/*
 * Calculates one row at a time. First it records a SANTEI entry for the row's SHOCHI code. It then
 * sorts SHUJYUTU_YUBISUU into class 0 to 4. For class 1 to 4 it adds a KASAN item with code 374,
 * whose GETTEN_CODE lookup takes the class, and links the item to the class through
 * SET_HOKEN_SEQ2. The braces after HOKEN_IF form an ordinary C# block. Whether the add is applied
 * therefore depends on HOKEN_IF and HOKEN_END_IF, not on C# branching.
 */
using SBLBase;
using HokenDefined = SBLBase.HokenDefined;
namespace SBLogic ////KOUSEISHINCHOUKI
{
    public class SBL18716HP_JALTAZO202204 : SBLBaseHP_JALTAZO202204, ISBLogicHP
    {
        //仕様追加: 2013/02/01 Ver0.2.5.0 歯科 横断対応2 20130201

        public SBL18716HP_JALTAZO202204()
        {
        }

        private string[] MyLogic = new string[] {"0-18716"};
        private string[] MyReadPast = new string[] {};
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public override short SBPhase()
        {
            return MySBPhase;
        }

        public override uint[] GetLogicsHP()
        {
            return (uint[])ParseMyLogic(MyLogic);
        }

        public override string[] ReadPast()
        {
            return (string[])MyReadPast;
        }

        protected override void CalcHP_Core()
        {
            int 受診情報ID3 = 0;
            int 受診情報NCODE = 0;
            double 問診による審査対象分類 = 0;
            // Starts at -1. KASAN_AND_SETLOC fills it by ref, and the value is then passed to
            // SET_HOKEN_SEQ2.
            int hokenSeqNo = -1;
            int gyoId = REC();
            uint obj = GetChildLogic();
            //1行為１回算定チェック（委員会ルールの追加を想定し、機能のみ作成）
            GETTEN_CODE(hoken[gyoId].SHOCHI_ID3(), hoken[gyoId].SHOCHI_NCODE(), 0, 0);
            // The current row is both the first and the second argument. The point code from
            // GETTEN_CODE is cast to int.
            SBL_SANTEI(gyoId, gyoId, obj, (int)GETTEN_CODE(hoken[gyoId].SHOCHI_ID3(), hoken[gyoId].SHOCHI_NCODE(), 0, 0), 1);
            問診による審査対象分類 = 0;
            // Example: a value of 7 falls in 6 to 9 and gives class 3. Zero or a negative value
            // matches no branch and leaves class 0.
            if (hoken[gyoId].SHUJYUTU_YUBISUU() == 1)
            {
                問診による審査対象分類 = 1;
            }
            else if (hoken[gyoId].SHUJYUTU_YUBISUU() >= 2 && hoken[gyoId].SHUJYUTU_YUBISUU() <= 5)
            {
                問診による審査対象分類 = 2;
            }
            else if (hoken[gyoId].SHUJYUTU_YUBISUU() >= 6 && hoken[gyoId].SHUJYUTU_YUBISUU() <= 9)
            {
                問診による審査対象分類 = 3;
            }
            else if ((hoken[gyoId].SHUJYUTU_YUBISUU() >= 10))
            {
                問診による審査対象分類 = 4;
            }

            HOKEN_IF((問診による審査対象分類 > 0));
            {
                受診情報ID3 = HokenDefined.CM_KASAN;
                受診情報NCODE = 374;
                 // The class is passed into GETTEN_CODE, so each class looks up its own value for
                 // code 374.
                 KASAN_AND_SETLOC(受診情報ID3, 受診情報NCODE, (int)GETTEN_CODE(受診情報ID3, 受診情報NCODE, (int)問診による審査対象分類, 0), ref hokenSeqNo);
                gyoId = REC();
                SET_HOKEN_SEQ2(hokenSeqNo, (int)問診による審査対象分類);
            }

            HOKEN_END_IF();
        }

    }
}
