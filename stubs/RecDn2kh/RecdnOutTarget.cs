// Part of the RecDn2kh stand-in: one output target (treatment year/month, patient, paper);
// 0 in a field means "any".
namespace RECDN2KH
{
    public class RecdnOutTarget
    {
        public int Year;
        public int Month;
        public int Pidnum;
        public int PaperId;

        public RecdnOutTarget(int syear, int smonth, int pid, int paper)
        {
            Year = syear;
            Month = smonth;
            Pidnum = pid;
            PaperId = paper;
        }
    }
}
