/* Stands in for the native licence DLL of the RENVEVIA client (RENVEVIALicense.dll), which
   ClientTool's Licensing calls. It hashes this machine's id and host name, and its licence check
   always refuses. */
#include <stdio.h>
#include <string.h>
#include <unistd.h>

static unsigned long long fnv(unsigned long long h, const char *s)
{
    for (; *s; s++) { h ^= (unsigned char)*s; h *= 1099511628211ULL; }
    return h;
}

/* Writes the machine hash (16 hex digits) into buf; returns its length, 0 if buf is too small. */
int GetMachineHash(char *buf, int size)
{
    char id[256] = "", host[256] = "";
    FILE *f = fopen("/etc/machine-id", "r");
    if (f) { if (!fgets(id, sizeof id, f)) id[0] = 0; fclose(f); }
    gethostname(host, sizeof host - 1);
    if (size < 17) return 0;
    snprintf(buf, size, "%016llx", fnv(fnv(14695981039346656037ULL, id), host));
    return 16;
}

/* Nonzero means the local licence does not allow count more starts of tech: always refuses. */
int CheckLicense(int tech, int count)
{
    return 1;
}
