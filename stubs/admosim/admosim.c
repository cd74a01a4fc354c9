/* Stand-in for admosim.dll, the older (version-4) simulation engine of _c1d4_, built as
   libadmosim.so. Loaded classes are counted by name; an instance runs a plain fixed-step clock
   between start and stop (pause holds it), and each output poll returns the time and the values
   the program last wrote with changeValues, in the order of their ids. */

#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define MAXC 64
#define MAXI 16
#define MAXV 1024

typedef struct { void *name; int variableCount; } InstanceInfo;
typedef struct {
	int nEquidistantTimeSteps; double equidistantTimeStep; double equidistantTimeStepLongFloat;
	double timeTolerance; double stepSize; double tEnd; int resultFileIntervalTicks;
	const char *resultFileName; int options;
} SimOptions;

static char classes[MAXC][128];
static int nclasses;
static struct {
	int used, cls, state;       /* state: 0 stopped, 1 running, 2 paused */
	double t, step, tEnd;
	int ids[MAXV]; double values[MAXV]; int nvalues;
	int firstInts[MAXV], secondInts[1]; double reals[MAXV + 1];
} inst[MAXI];

int initFluidSIM5Interface(int id, int debugInfo) { return (id >= 0 && id < MAXI && inst[id].used) ? 0 : -1; }
int openMonitor(void) { return 0; }
const char *getVersionNumber(void) { return "4.0-standin"; }

/* option 1: file name, option 0: text; "class Name" declarations are registered */
int loadClasses(const char *text, int option)
{
	char *buf;
	if (text == NULL) return -1;
	if (option == 1) {
		FILE *f = fopen(text, "rb");
		long n;
		if (f == NULL) return -2;
		fseek(f, 0, SEEK_END); n = ftell(f); fseek(f, 0, SEEK_SET);
		buf = malloc(n + 1);
		n = (long)fread(buf, 1, n, f); buf[n] = 0;
		fclose(f);
	} else
		buf = strdup(text);
	for (char *p = strstr(buf, "class "); p && nclasses < MAXC; p = strstr(p + 6, "class ")) {
		char name[128]; int k = 0;
		for (char *q = p + 6; *q && *q != ' ' && *q != '\n' && *q != '\r' && *q != '"' && k < 127; q++) name[k++] = *q;
		name[k] = 0;
		if (k > 0) strcpy(classes[nclasses++], name);
	}
	free(buf);
	return 0;
}

int getClassId(const char *name)
{
	for (int i = 0; i < nclasses; i++)
		if (strcmp(classes[i], name) == 0) return i;
	return -3;
}

int deleteClass(int id) { if (id < 0 || id >= nclasses) return -1; classes[id][0] = 0; return 0; }

int instantiate(int cls)
{
	if (cls < 0 || cls >= nclasses) return -3;
	for (int i = 0; i < MAXI; i++)
		if (!inst[i].used) { memset(&inst[i], 0, sizeof(inst[i])); inst[i].used = 1; inst[i].cls = cls; inst[i].step = 0.01; inst[i].tEnd = 1e99; return i; }
	return -4;
}

int deleteInstance(int id) { if (id < 0 || id >= MAXI || !inst[id].used) return -1; inst[id].used = 0; return 0; }

int getInstanceInfo(int id, InstanceInfo *info)
{
	if (id < 0 || id >= MAXI || !inst[id].used) return -1;
	info->name = classes[inst[id].cls];
	info->variableCount = inst[id].nvalues;
	return 0;
}

int setSimOptions(int id, SimOptions *o)
{
	if (id < 0 || id >= MAXI || !inst[id].used || o == NULL) return -1;
	if (o->stepSize > 0) inst[id].step = o->stepSize;
	inst[id].tEnd = o->tEnd;
	return 0;
}

static int running(int id) { return id >= 0 && id < MAXI && inst[id].used; }
int startSimulation(int id) { if (!running(id)) return -1; inst[id].state = 1; return 0; }
int stopSimulation(int id) { if (!running(id)) return -1; inst[id].state = 0; return 0; }
int pauseSimulation(int id) { if (!running(id) || inst[id].state == 0) return -1; inst[id].state = 2; return 0; }

int changeValues(int id, double *time, int *ids, double *values, int n)
{
	if (!running(id)) return -1;
	for (int i = 0; i < n; i++) {
		int k = 0;
		while (k < inst[id].nvalues && inst[id].ids[k] != ids[i]) k++;
		if (k == inst[id].nvalues) { if (k >= MAXV) continue; inst[id].ids[k] = ids[i]; inst[id].nvalues++; }
		inst[id].values[k] = values[i];
	}
	*time = inst[id].t;
	return 0;
}

/* one row per poll: time then the written values; firstInts pairs (id, column) */
int getOutput(int id, double requestTime, double *tOut, int *event, int **firstInts, int *firstCount,
	int **secondInts, int *secondCount, double **reals, int *realsCount, void **bytes, int *bytesCount)
{
	if (!running(id) || inst[id].state == 0) return -1;
	if (inst[id].state == 1)
		while (inst[id].t + inst[id].step <= requestTime + 1e-12 && inst[id].t + inst[id].step <= inst[id].tEnd) inst[id].t += inst[id].step;
	int n = inst[id].nvalues < MAXV / 2 ? inst[id].nvalues : MAXV / 2;
	inst[id].reals[0] = inst[id].t;
	for (int k = 0; k < n; k++) {
		inst[id].reals[k + 1] = inst[id].values[k];
		inst[id].firstInts[2 * k] = inst[id].ids[k];
		inst[id].firstInts[2 * k + 1] = k + 1;
	}
	*tOut = inst[id].t; *event = 0;
	*firstInts = inst[id].firstInts; *firstCount = 2 * n;
	*secondInts = inst[id].secondInts; *secondCount = 0;
	*reals = inst[id].reals; *realsCount = n + 1;
	*bytes = NULL; *bytesCount = 0;
	return 0;
}
