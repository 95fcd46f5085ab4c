// Stand-in for the check engine's COM interop assembly (SailBoatLib), continued: the members of
// IMCINF07 that the shared macros of SBLBase (HokenMacroCall.Shared.cs) forward to. Declarations
// only; the engine itself is a separate stand-in.
using System;

namespace SailBoatLib
{
	public partial interface IMCINF07
	{
		int MI_GET_KISANBI(int ph, int rec, uint logic);
		int MI_CHECK_KIKANNAI_GETKIKAN(int ph, int rec, int hani, int loc, int[] kikan);
		int MI_CK_INAI(int ph, int rec, int hani, int cvisit);
		void MI_GENNGAKU(int ph, int rec, int logic, int ho_flag, double ritu, int marume);
		int MI_MAKE_TOTAL(int ph, int rec, int logic, int ho_flag, int hani, uint[] logics, int id9, int id6, int count, double ten);
		int MI_LOCATE_KUSURI(int ph, int rec, int hani, uint[] id3, int kind, uint[] reigai);
		void MI_MUKOU_KO_LC(int ph, int rec, int ho_flag, int hani, uint oya_logic, uint ko_logic);
		void MI_MUKOU_KO_LC_ID3_REI_REIS(int ph, int rec, int ho_flag, int hani, uint oya_logic, uint ko_logic, uint[] id3, uint[] rei, uint[] rei_sho);
		void MI_YUKOU_HI_TEN_LC_WITH_BUI(int ph, int rec, int ho_flag, int hani, uint logic, int count);
		int MI_IsDigitalSatsuei(int ph, int rec);
		int MI_IsShippu70Over_CalcOverTen(int ph, int rec, out double overTen);
		void MI_ShowEkizaiWarning(int ph, int rec, uint logic);
		void MI_CheckKouseishinChoukiTouyaku(int ph, int rec, int flag);
		int FI_cm_Gaihaku(int ph, int rec, int loc, int logic, int ho_flag, int ten, int tokurei);
		int FI_cm_H14NyuinGensan(int ph, int rec, int loc, int ho_flag, ref int ten);
		int FI_cm_H14TokuteiNyuinGensan(int ph, int rec, int loc, int ho_flag, ref int ten);
		int FI_cm_H14TokuteiNyuinRyouTouGensan(int ph, int rec, int loc, int ho_flag, ref int ten, int basis);
		int FI_cm_H14_Over180DaysNyuinGengaku(int ph, int rec, ref int loc, int logic, int ho_flag, ref int ten, int basis);
		int FI_H22_KIHON_NYUUIN_GENSAN(int ph, int rec, int loc, int ho_flag, ref int ten, int basis);
		int FI_H26_YAKIN_CHOUKA_GENZAN(int ph, int rec, int loc, int ho_flag, int tokurei, ref int ten);
		int FI_H30_NYUUIN_GENSAN(int ph, int rec, int loc, int ho_flag, ref int ten, int basis);
		int FI_SBL_2018_NYUIN_TOKUTEIBIGENZAN(int ph, int rec, int loc, int ho_flag, ref int ten, int logic);
		int FI_SBL_H24_NYUIN_GENGAKU(int ph, int rec, int loc, int ho_flag, ref int ten, int logic, out int tokuteiJikan, out int tokuteiYoubi);
		void FI_cm_AppendNyuinKikanStrToKoumokuMei(int ph, int rec, int loc, int ho_flag, string str);
		int FI_cm_CheckManseiToutsuShokaiTuki(int ph, int rec, int loc);
		int FI_cm_Chiiki_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_ZaitakuKanjyaOukyu_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_ShinRyouroku_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_HIVKansenSha_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_KyukyuHansouShoukai_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_KyukyuHansouUkeire_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_RyouyouKankyo_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_KyoudoKoudouShougai_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_KinkyuIryouKanri_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_SesshokuShougai_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_JyuudoAlcholIzonshou_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_ShouniRyouyouKankyoTokubetu_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_JyuuShouSha_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_MukinChiryouShitsu_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_HouShaSenChiryouByoushitsu_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_KyuseikiTaiinChousei_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_ChiikiIryouSienByouin_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_SeiShinKaSoChi_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_NyuinJiIgakuKanri_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_KanwakeaShinryou_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_KokyuuCareTeam_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_TokushuShittukan_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_ShoukaiGairai_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_KyuseiKiByouin_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_KyuseiKiTokuteiByouin_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_KyuseikiKangoHojyo_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_EiyouSupportTeam_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_JyuuShouHifuKaiyou_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_SeiShinKaOukyu_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_JidouShisyunkiSeisinka_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_ShinseijiNyuinIryouKanri_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_RyouyouNyuin_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_SeiShinKaKakuri_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_SeiShinByoutouNyuin_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_ShinryouJyoRyouyou_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_NyuYouji_Youji_Kasan(int ph, int rec, int loc, int logic, int ho_flag, int logic2);
		int FI_cm_ShinseiJi_NyuuJi_Kasan(int ph, int rec, int loc, int logic, int ho_flag, int Loc);
		int FI_cm_KangoHojyo_Kasan(int ph, int rec, int loc, int logic, int ho_flag, int mode);
		int FI_cm_KangoHaichi_Kasan(int ph, int rec, int loc, int logic, int ho_flag, int mode);
		int FI_cm_NanByou_NiruiKansen_Kasan(int ph, int rec, int loc, int logic, int ho_flag, int santeino);
		int FI_cm_ChouJyuushou_JyunChouJyushou_Kasan(int ph, int rec, int loc, int logic, int ho_flag, int mode);
	}
}
