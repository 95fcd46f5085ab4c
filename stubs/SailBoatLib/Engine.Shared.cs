// Stand-in for the check engine (SailBoatLib), continued: engine object MCINF07's members that the
// shared macros of SBLBase (HokenMacroCall.Shared.cs, declared in SailBoatLib.Shared.cs) call. As in
// Engine.cs, what only a real engine could answer (past receipts, insurance and drug tables, the
// ward rules behind the inpatient surcharges and reductions) gives a plain "nothing found" (0, -1
// for a location, the points unchanged); writes are recorded in the receipt's log.
using System;

namespace SailBoatLib
{
	public partial class MCINF07
	{
		public int MI_GET_KISANBI(int ph, int rec, uint logic) { return 0; }
		public int MI_CHECK_KIKANNAI_GETKIKAN(int ph, int rec, int hani, int loc, int[] kikan) { if (!r.InRange(rec, loc, hani)) return 0; if (r.GetNumber(loc, "month") != 0) { kikan[0] = r.Day(loc).Year; kikan[1] = r.Day(loc).Month; kikan[2] = r.Day(loc).Day; } return 1; }
		public int MI_CK_INAI(int ph, int rec, int hani, int cvisit) { return r.CvisitInRange(rec, cvisit, hani) ? 1 : 0; }
		public void MI_GENNGAKU(int ph, int rec, int logic, int ho_flag, double ritu, int marume) { if (ho_flag != 0) r.Record("MI_GENNGAKU", ph, rec, logic, ho_flag, ritu, marume); }
		public int MI_MAKE_TOTAL(int ph, int rec, int logic, int ho_flag, int hani, uint[] logics, int id9, int id6, int count, double ten) { if (ho_flag != 0) r.Record("MI_MAKE_TOTAL", ph, rec, logic, ho_flag, hani, logics, id9, id6, count, ten); return NotFound; }
		public int MI_LOCATE_KUSURI(int ph, int rec, int hani, uint[] id3, int kind, uint[] reigai) { return NotFound; }
		public void MI_MUKOU_KO_LC(int ph, int rec, int ho_flag, int hani, uint oya_logic, uint ko_logic) { if (ho_flag != 0) r.Record("MI_MUKOU_KO_LC", ph, rec, ho_flag, hani, oya_logic, ko_logic); }
		public void MI_MUKOU_KO_LC_ID3_REI_REIS(int ph, int rec, int ho_flag, int hani, uint oya_logic, uint ko_logic, uint[] id3, uint[] rei, uint[] rei_sho) { if (ho_flag != 0) r.Record("MI_MUKOU_KO_LC_ID3_REI_REIS", ph, rec, ho_flag, hani, oya_logic, ko_logic, id3, rei, rei_sho); }
		public void MI_YUKOU_HI_TEN_LC_WITH_BUI(int ph, int rec, int ho_flag, int hani, uint logic, int count) { if (ho_flag != 0) r.Record("MI_YUKOU_HI_TEN_LC_WITH_BUI", ph, rec, ho_flag, hani, logic, count); }
		public int MI_IsDigitalSatsuei(int ph, int rec) { return 0; }
		public int MI_IsShippu70Over_CalcOverTen(int ph, int rec, out double overTen) { overTen = 0; return 0; }
		public void MI_ShowEkizaiWarning(int ph, int rec, uint logic) { r.Record("MI_ShowEkizaiWarning", ph, rec, logic); }
		public void MI_CheckKouseishinChoukiTouyaku(int ph, int rec, int flag) { r.Record("MI_CheckKouseishinChoukiTouyaku", ph, rec, flag); }
		public int FI_cm_Gaihaku(int ph, int rec, int loc, int logic, int ho_flag, int ten, int tokurei) { return 0; }
		public int FI_cm_H14NyuinGensan(int ph, int rec, int loc, int ho_flag, ref int ten) { return 0; }
		public int FI_cm_H14TokuteiNyuinGensan(int ph, int rec, int loc, int ho_flag, ref int ten) { return 0; }
		public int FI_cm_H14TokuteiNyuinRyouTouGensan(int ph, int rec, int loc, int ho_flag, ref int ten, int basis) { return 0; }
		public int FI_cm_H14_Over180DaysNyuinGengaku(int ph, int rec, ref int loc, int logic, int ho_flag, ref int ten, int basis) { return 0; }
		public int FI_H22_KIHON_NYUUIN_GENSAN(int ph, int rec, int loc, int ho_flag, ref int ten, int basis) { return 0; }
		public int FI_H26_YAKIN_CHOUKA_GENZAN(int ph, int rec, int loc, int ho_flag, int tokurei, ref int ten) { return 0; }
		public int FI_H30_NYUUIN_GENSAN(int ph, int rec, int loc, int ho_flag, ref int ten, int basis) { return 0; }
		public int FI_SBL_2018_NYUIN_TOKUTEIBIGENZAN(int ph, int rec, int loc, int ho_flag, ref int ten, int logic) { return 0; }
		public int FI_SBL_H24_NYUIN_GENGAKU(int ph, int rec, int loc, int ho_flag, ref int ten, int logic, out int tokuteiJikan, out int tokuteiYoubi) { tokuteiJikan = 0; tokuteiYoubi = 0; return 0; }
		public void FI_cm_AppendNyuinKikanStrToKoumokuMei(int ph, int rec, int loc, int ho_flag, string str) { if (ho_flag != 0) r.Record("FI_cm_AppendNyuinKikanStrToKoumokuMei", ph, rec, loc, ho_flag, str); }
		public int FI_cm_CheckManseiToutsuShokaiTuki(int ph, int rec, int loc) { return 0; }
		public int FI_cm_Chiiki_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_ZaitakuKanjyaOukyu_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_ShinRyouroku_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_HIVKansenSha_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_KyukyuHansouShoukai_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_KyukyuHansouUkeire_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_RyouyouKankyo_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_KyoudoKoudouShougai_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_KinkyuIryouKanri_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_SesshokuShougai_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_JyuudoAlcholIzonshou_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_ShouniRyouyouKankyoTokubetu_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_JyuuShouSha_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_MukinChiryouShitsu_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_HouShaSenChiryouByoushitsu_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_KyuseikiTaiinChousei_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_ChiikiIryouSienByouin_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_SeiShinKaSoChi_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_NyuinJiIgakuKanri_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_KanwakeaShinryou_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_KokyuuCareTeam_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_TokushuShittukan_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_ShoukaiGairai_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_KyuseiKiByouin_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_KyuseiKiTokuteiByouin_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_KyuseikiKangoHojyo_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_EiyouSupportTeam_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_JyuuShouHifuKaiyou_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_SeiShinKaOukyu_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_JidouShisyunkiSeisinka_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_ShinseijiNyuinIryouKanri_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_RyouyouNyuin_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_SeiShinKaKakuri_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_SeiShinByoutouNyuin_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_ShinryouJyoRyouyou_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_NyuYouji_Youji_Kasan(int ph, int rec, int loc, int logic, int ho_flag, int logic2) { return 0; }
		public int FI_cm_ShinseiJi_NyuuJi_Kasan(int ph, int rec, int loc, int logic, int ho_flag, int Loc) { return 0; }
		public int FI_cm_KangoHojyo_Kasan(int ph, int rec, int loc, int logic, int ho_flag, int mode) { return 0; }
		public int FI_cm_KangoHaichi_Kasan(int ph, int rec, int loc, int logic, int ho_flag, int mode) { return 0; }
		public int FI_cm_NanByou_NiruiKansen_Kasan(int ph, int rec, int loc, int logic, int ho_flag, int santeino) { return 0; }
		public int FI_cm_ChouJyuushou_JyunChouJyushou_Kasan(int ph, int rec, int loc, int logic, int ho_flag, int mode) { return 0; }
	}
}
