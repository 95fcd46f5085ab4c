// Stand-in for the KAIGO2K COM component (ComKAIGO2K), the care-insurance claim engine that
// GetuGamen's RecDnNetWrapper.OutputKaigo / OutputKaigoKyufuhiKeisansho call. Only the two called
// members; each writes a plain text file so the calling code can go on.
using System.IO;
using System.Text;

namespace KAIGO2K
{
    public class ComKAIGO2K
    {
        /// <summary>
        /// Writes the care claim file for the claim and treatment months (YYYYMM) into path.
        /// shurui is the medium GetuGamen passes: 4 FD, 5 MO, 6 online.
        /// </summary>
        public void startSeikyu(int SeikyuYYYYMM, int ShinryoYYYYMM, int Shurui, string Path)
        {
            string file = System.IO.Path.Combine(Path, string.Format("KAIGO{0:D6}_{1:D6}.txt", SeikyuYYYYMM, ShinryoYYYYMM));
            File.WriteAllText(file, string.Format("{0},{1},{2}\r\n", SeikyuYYYYMM, ShinryoYYYYMM, Shurui), Encoding.Default);
        }

        /// <summary>
        /// Writes the benefit calculation sheet for the months into the current (DRS) folder.
        /// </summary>
        public void PrintKyufuhiKeisansho(int SeikyuYYYYMM, int ShinryoYYYYMM)
        {
            File.WriteAllText(string.Format("kyufuhi{0:D6}_{1:D6}.txt", SeikyuYYYYMM, ShinryoYYYYMM),
                string.Format("{0},{1}\r\n", SeikyuYYYYMM, ShinryoYYYYMM), Encoding.Default);
        }
    }
}
