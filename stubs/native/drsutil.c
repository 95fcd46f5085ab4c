/* Stand-in for the DRS utility library drsutil.dll: GetShouhizeiRateByCvisit, the consumption tax
 * rate in percent on the date of a visit (cvisit: months since 1985-01 from bit 8, day in bits 3-7),
 * written as text into retStr; "-1" before the tax began. n = 1 asks for the reduced rate. */
#include <stdio.h>

int GetShouhizeiRateByCvisit(unsigned int n, unsigned int comeh, char *retStr, int size)
{
    int months = comeh >> 8, day = (comeh & 0xff) >> 3;
    int ymd = ((months / 12 + 1985) * 100 + months % 12 + 1) * 100 + day;
    int rate = ymd >= 20191001 ? (n == 1 ? 8 : 10) : ymd >= 20140401 ? 8 : ymd >= 19970401 ? 5
             : ymd >= 19890401 ? 3 : -1;
    snprintf(retStr, size, "%d", rate);
    return rate;
}
