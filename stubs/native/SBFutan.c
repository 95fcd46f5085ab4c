/* Stand-in for the DRS table library SBFutan.dll: the receipt paper table (SBF_PA_*, and the
 * per-insurer papers by date, SBF_*_Date) and the insurer kinds (SBF_HN_*), read from sbfutan.dat
 * in the folder the program was started in ($PWD, the DRS win3 folder). Its lines (UTF-8):
 *   PA paperid samepaperid from-yyyymm to-yyyymm name      a paper and its valid months
 *   HY paperid yakkyoku from-yyyymm to-yyyymm name         a per-insurer paper (yakkyoku 0/1)
 *   HN hobetu name                                         an insurer kind
 * Dates passed in are 3 bytes: year - 1900, month, day. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef struct { char kind[3]; int id, same, from, to; char name[128]; } Row;
static Row rows[512];
static int nrows = -1;

static void load(void)
{
    if (nrows >= 0) return;
    nrows = 0;
    char path[4096], line[512];
    const char *pwd = getenv("PWD");
    snprintf(path, sizeof path, "%s/sbfutan.dat", pwd ? pwd : ".");
    FILE *f = fopen(path, "r");
    if (!f) return;
    while (fgets(line, sizeof line, f) && nrows < 512) {
        Row *r = &rows[nrows];
        int n = 0;
        line[strcspn(line, "\r\n")] = 0;
        memset(r, 0, sizeof *r);
        if (sscanf(line, "PA %d %d %d %d %n", &r->id, &r->same, &r->from, &r->to, &n) == 4 && n)
            strcpy(r->kind, "PA");
        else if (sscanf(line, "HY %d %d %d %d %n", &r->id, &r->same, &r->from, &r->to, &n) == 4 && n)
            strcpy(r->kind, "HY");
        else if (sscanf(line, "HN %d %n", &r->id, &n) == 1 && n)
            strcpy(r->kind, "HN");
        else
            continue;
        snprintf(r->name, sizeof r->name, "%s", line + n);
        nrows++;
    }
    fclose(f);
}

/* The no-th row of a kind, or NULL. */
static Row *nth(const char *kind, int no)
{
    load();
    for (int i = 0; i < nrows; i++)
        if (strcmp(rows[i].kind, kind) == 0 && no-- == 0) return &rows[i];
    return NULL;
}

static int count(const char *kind)
{
    int n = 0;
    while (nth(kind, n)) n++;
    return n;
}

static void put_date(unsigned char *d, int yyyymm) { d[0] = yyyymm / 100 - 1900; d[1] = yyyymm % 100; d[2] = 1; }
static int yyyymm_of(const unsigned char *d) { return (d[0] + 1900) * 100 + d[1]; }

int SBF_PA_GetRecordNum(void) { return count("PA"); }

int SBF_PA_GetPaperID_no(int no) { Row *r = nth("PA", no); return r ? r->id : 0; }

char *SBF_PA_GetPaperName_no(int no, char *buf, int size)
{
    Row *r = nth("PA", no);
    snprintf(buf, size, "%s", r ? r->name : "");
    return buf;
}

int SBF_PA_GetYukouKigen_no(int no, unsigned char *sta, unsigned char *end)
{
    Row *r = nth("PA", no);
    if (!r) return -1;
    put_date(sta, r->from);
    put_date(end, r->to);
    return 0;
}

int SBF_PA_GetSamePaperID(int paperid)
{
    for (int i = 0; nth("PA", i); i++)
        if (nth("PA", i)->id == paperid) return nth("PA", i)->same;
    return paperid;
}

/* The highest per-insurer paper number, -1 when there is none. */
int SBF_GetMax_HokenYousi_Date(const unsigned char *date) { (void)date; return count("HY") - 1; }

/* The per-insurer paper's id when it is valid on date for this kind of clinic, else 0. */
int SBF_GetPaper_no_Date(int no, int yakkyoku, const unsigned char *date)
{
    Row *r = nth("HY", no);
    int ym = yyyymm_of(date);
    return r && r->same == yakkyoku && r->from <= ym && ym <= r->to ? r->id : 0;
}

/* The paper's name after one mark character (ESC marks a changed name, followed by 10 more). */
int SBF_GetPaperchangemsg_Date(int no, int yakkyoku, char *buf, int len, const unsigned char *date)
{
    Row *r = nth("HY", no);
    snprintf(buf, len, " %s", r && SBF_GetPaper_no_Date(no, yakkyoku, date) ? r->name : "");
    return (int)strlen(buf);
}

int SBF_HN_GetNumber(void) { return count("HN"); }

int SBF_HN_GetHobetu(int no) { Row *r = nth("HN", no); return r ? r->id : 0; }

int SBF_HN_GetName(int no, char *buf, int len)
{
    Row *r = nth("HN", no);
    snprintf(buf, len, "%s", r ? r->name : "");
    return (int)strlen(buf);
}
