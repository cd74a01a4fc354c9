/* Stand-in for yanos.dll, the native Modelica simulation engine (version-5 path of _c1d4_, the
   motor models of FTCircuit and the measuring instruments of FTComponent), built as libyanos.so.
   A working space takes the model text (or a file name); an instance of it runs a plain fixed-step
   clock: every output row holds the time and, per mapped variable, the last value the program
   wrote for it with changeValues (0 until then). The motor calls use the textbook steady-state
   equivalent circuits and integrate the shaft equation with a fixed step. */

#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <math.h>
#include <time.h>
#include <complex.h>

#define MAXW 16
#define MAXS 16
#define MAXV 4096

typedef struct { int used; long model_len; } WSpace;
typedef struct {
	int used, ws, running;
	double t, step, tEnd;
	int rows, nvar;              /* rows per poll, variables per row (time included) */
	int data_index[MAXV];        /* per row column: the program's data index */
	double value[MAXV];          /* per data index: last value written */
	int *pairs; double *reals; int *ints;
	int npairs;
} Sim;

static WSpace ws[MAXW];
static Sim sims[MAXS];

static Sim *sim(int id) { return (id >= 0 && id < MAXS && sims[id].used) ? &sims[id] : NULL; }

int newWorkingSpace(void)
{
	for (int i = 0; i < MAXW; i++)
		if (!ws[i].used) { ws[i].used = 1; ws[i].model_len = 0; return i; }
	return -1;
}

int deleteWorkingSpace(int id)
{
	if (id < 0 || id >= MAXW || !ws[id].used) return -1;
	ws[id].used = 0;
	return 0;
}

/* option 1: the text is a file name; option 0: the text is the model itself */
int loadFile(int id, const char *text, int option)
{
	if (id < 0 || id >= MAXW || !ws[id].used || text == NULL) return -1;
	if (option == 1) {
		FILE *f = fopen(text, "rb");
		if (f == NULL) return -2;
		fseek(f, 0, SEEK_END);
		ws[id].model_len += ftell(f);
		fclose(f);
	} else
		ws[id].model_len += (long)strlen(text);
	return 0;
}

int instantiateModel(int id, const char *classname)
{
	if (id < 0 || id >= MAXW || !ws[id].used || ws[id].model_len == 0 || classname == NULL) return -3;
	for (int i = 0; i < MAXS; i++)
		if (!sims[i].used) {
			memset(&sims[i], 0, sizeof(Sim));
			sims[i].used = 1; sims[i].ws = id; sims[i].step = 0.01; sims[i].tEnd = 1e99;
			return i;
		}
	return -4;
}

int deleteInstance(int id)
{
	Sim *s = sim(id);
	if (!s) return -1;
	free(s->pairs); free(s->reals); free(s->ints);
	s->used = 0;
	return 0;
}

static int write_line(const char *filename, const char *mode, const char *what, int id)
{
	FILE *f = fopen(filename, mode);
	if (f == NULL) return -1;
	fprintf(f, "%s %d\n", what, id);
	fclose(f);
	return 0;
}

int logSimulationInteraction(int id, const char *filename) { return sim(id) ? write_line(filename, "wb", "log", id) : -1; }
int writeHDAE(int id, const char *filename) { return sim(id) ? write_line(filename, "w", "hdae", id) : -1; }
int writeResultsAfterSimulationEnd(int id, const char *filename, double maxLogTime) { return sim(id) ? 0 : -1; }

int setSimOptions(int id, int solver, double relTol, double absTol, double hmax, double outputInterval, double tEnd)
{
	Sim *s = sim(id);
	if (!s) return -1;
	if (outputInterval != 0) s->step = fabs(outputInterval);
	s->tEnd = tEnd;
	return 0;
}

/* The map has one variable per line, "name //index"; lines starting with // are comments. The
   first variable is time. */
int initOutput(int id, int firstOption, int rows, const char *varMap, int option, int *outputId,
	int **pairsPtr, int *pairsCount, double **realsPtr, int *realsCount, int **intsPtr, int *intsCount)
{
	Sim *s = sim(id);
	char *text = NULL;
	if (!s || varMap == NULL || rows <= 0) return -1;
	if (option == 1) {
		FILE *f = fopen(varMap, "rb");
		long n;
		if (f == NULL) return -2;
		fseek(f, 0, SEEK_END); n = ftell(f); fseek(f, 0, SEEK_SET);
		text = malloc(n + 1);
		n = (long)fread(text, 1, n, f); text[n] = 0;
		fclose(f);
	} else
		text = strdup(varMap);
	s->nvar = 0;
	for (char *line = strtok(text, "\n"); line != NULL && s->nvar < MAXV; line = strtok(NULL, "\n")) {
		while (*line == ' ' || *line == '\t') line++;
		if (line[0] == 0 || (line[0] == '/' && line[1] == '/')) continue;
		char *c = strstr(line, "//");
		s->data_index[s->nvar++] = c ? atoi(c + 2) : 0;
	}
	free(text);
	s->rows = rows;
	free(s->pairs); free(s->reals); free(s->ints);
	s->pairs = malloc(sizeof(int) * 2 * (s->nvar + 1));
	s->npairs = 0;
	for (int k = 1; k < s->nvar; k++)
		if (s->data_index[k] != 0) { s->pairs[2 * s->npairs] = s->data_index[k]; s->pairs[2 * s->npairs + 1] = k; s->npairs++; }
	s->reals = calloc((size_t)rows * (s->nvar ? s->nvar : 1), sizeof(double));
	s->ints = calloc(1, sizeof(int));
	*outputId = s->nvar;           /* the real columns per row; int columns would follow them */
	*pairsPtr = s->pairs; *pairsCount = 2 * s->npairs;
	*realsPtr = s->reals; *realsCount = rows * s->nvar;
	*intsPtr = s->ints; *intsCount = 0;
	return 0;
}

int changeValues(int id, double *time, int *realIds, double *realValues, int numOfReals, int *intIds, int *intValues, int numOfInts)
{
	Sim *s = sim(id);
	if (!s) return -1;
	for (int i = 0; i < numOfReals; i++)
		if (realIds[i] >= 0 && realIds[i] < MAXV) s->value[realIds[i]] = realValues[i];
	for (int i = 0; i < numOfInts; i++)
		if (intIds[i] >= 0 && intIds[i] < MAXV) s->value[intIds[i]] = intValues[i];
	*time = s->t;
	return 0;
}

int startSimulation(int id)
{
	Sim *s = sim(id);
	if (!s || s->nvar == 0) return -1;
	s->running = 1;
	s->t = 0;
	return 0;
}

int stopSimulation(int id, double timeoutInSec)
{
	Sim *s = sim(id);
	if (!s) return -1;
	s->running = 0;
	return 0;
}

/* Steps the clock up to requestTime (or tEnd), at most *rows rows; *rows returns the rows
   written, *tOut the time reached. */
int getOutput(int id, double requestTime, int *rows, double *tOut, int *eventOccurred)
{
	Sim *s = sim(id);
	int n = 0, max = *rows;
	if (!s || !s->running) return -1;
	if (max > s->rows) max = s->rows;
	if (max <= 0) max = 1;
	do {
		if (s->t + s->step <= requestTime + 1e-12 && s->t + s->step <= s->tEnd) s->t += s->step;
		double *row = s->reals + (size_t)n * s->nvar;
		row[0] = s->t;
		for (int k = 1; k < s->nvar; k++) {
			int d = abs(s->data_index[k]);
			row[k] = d < MAXV ? s->value[d] : 0;
		}
		n++;
	} while (n < max && s->t + s->step <= requestTime + 1e-12 && s->t + s->step <= s->tEnd);
	*rows = n;
	*tOut = s->t;
	*eventOccurred = 0;
	return 0;
}

/* Writes a part's symbol reference into the output file. */
int _f337a_(int id, const char *partNo, const char *filename, int append)
{
	if (id < 0 || id >= MAXW || !ws[id].used || partNo == NULL) return -1;
	FILE *f = fopen(filename, append ? "a" : "w");
	if (f == NULL) return -2;
	fprintf(f, "%s\n", partNo);
	fclose(f);
	return 0;
}

/* Nonzero when the text is not a plain identifier and needs a generated name. */
int parseGrafcetVariable(const char *buffer)
{
	int n = 0;
	if (buffer == NULL) return 0;
	for (const char *p = buffer; *p; p++)
		if (!(*p == '_' || (*p >= '0' && *p <= '9') || (*p >= 'a' && *p <= 'z') || (*p >= 'A' && *p <= 'Z'))) n++;
	if (buffer[0] >= '0' && buffer[0] <= '9') n++;
	return n;
}

/* CPU benchmark: loop iterations in runtime seconds. */
double hpc_check(double runtime)
{
	clock_t end = clock() + (clock_t)(runtime * CLOCKS_PER_SEC);
	double n = 0, x = 0;
	while (clock() < end)
		for (int i = 0; i < 1000; i++) { x += sin(n); n++; }
	return n + (x > 1e300 ? 1 : 0);
}

/* Integrates a damped oscillator up to stopTime and returns the CPU seconds spent. */
double runAutoSimulation(const char *moLib, const char *className, double stopTime)
{
	clock_t start = clock();
	double x = 1, v = 0, h = 1e-6;
	if (moLib == NULL || className == NULL) return 0;
	for (double t = 0; t < stopTime; t += h) { double a = -x - 0.1 * v; v += a * h; x += v * h; }
	return (double)(clock() - start) / CLOCKS_PER_SEC + (x > 1e300 ? 1 : 0);
}

/* measuring instruments read a variable of a running instance */
int initMeasuringInstrument(int id, int var, int kind, double range, int a, int b, int c, int d, int e, int f)
{
	return (sim(id) && var >= 0 && var < MAXV) ? 0 : -1;
}

double getMeasuringInstrumentValue(int id, int var, int *failed)
{
	Sim *s = sim(id);
	*failed = (!s || var < 0 || var >= MAXV);
	return *failed ? 0 : s->value[var];
}

/* ---- induction machine: per-phase equivalent circuit ---- */
static int asim_point(int conn, double p, double U, double f, double B_m, double C_m, double R_s, double R_r,
	double L_ms, double L_ls, double L_lr, double rpm, int phases,
	double *T, double *I_rms, double *cos_phi, double *S)
{
	if (p <= 0 || f <= 0 || R_s < 0 || R_r <= 0 || L_ms <= 0) return -1;
	double w = 2 * M_PI * f, ws_mech = w / p, wm = rpm * 2 * M_PI / 60;
	double slip = (ws_mech - wm) / ws_mech;
	if (fabs(slip) < 1e-9) slip = 1e-9;
	double V = (phases == 3 && conn == 0) ? U / sqrt(3.0) : U;
	double complex Zr = R_r / slip + I * w * L_lr, Zm = I * w * L_ms;
	double complex Z = R_s + I * w * L_ls + Zm * Zr / (Zm + Zr);
	double complex Is = V / Z, Ir = Is * Zm / (Zm + Zr);
	double Tel = phases * cabs(Ir) * cabs(Ir) * R_r / slip / ws_mech;
	*T = Tel - B_m * wm - (wm > 0 ? C_m : wm < 0 ? -C_m : 0);
	*I_rms = cabs(Is);
	*S = phases * V * cabs(Is);
	*cos_phi = cos(carg(Z));
	return 0;
}

int getASIM3PhaseValues(int conn, int P, double U, double f, double B_m, double C_m, double R_s, double R_r,
	double L_ms, double L_ls, double L_lr, double rpm, double *T, double *I_rms, double *cos_phi, double *S)
{
	return asim_point(conn, P, U, f, B_m, C_m, R_s, R_r, L_ms, L_ls, L_lr, rpm, 3, T, I_rms, cos_phi, S);
}

typedef struct { int used; double t, rpm, saved_t, saved_rpm; } Motor;
static Motor motors[64];

/* commands: -1 create (returns the handle), -2 delete, 3 save state, 4 restore state,
   0 and 2 start from standstill, 1 continue; each simulate call runs 50 ms of shaft motion */
static int motor_step(int handle, int command, int phases, int conn, double p, double U, double f,
	double B_m, double C_m, double R_s, double R_r, double L_ls, double L_lr, double L_ms, double J, double load,
	double *time, double *rpm, double *rpmHigh, double *rpmLow, double *I_rms, double *S, double *cos_phi)
{
	*time = *rpm = *rpmHigh = *rpmLow = *I_rms = *S = *cos_phi = 0;
	if (command == -1) {
		for (int i = 1; i < 64; i++)
			if (!motors[i].used) { memset(&motors[i], 0, sizeof(Motor)); motors[i].used = 1; return i; }
		return -1;
	}
	if (handle <= 0 || handle >= 64 || !motors[handle].used) return -1;
	Motor *m = &motors[handle];
	if (command == -2) { m->used = 0; return 0; }
	if (command == 3) { m->saved_t = m->t; m->saved_rpm = m->rpm; return 0; }
	if (command == 4) { m->t = m->saved_t; m->rpm = m->saved_rpm; return 0; }
	if (command == 0 || command == 2) { m->t = 0; m->rpm = 0; }
	if (J <= 0) return -1;
	double T, hi = m->rpm, lo = m->rpm, h = 1e-4;
	for (int i = 0; i < 500; i++) {
		if (asim_point(conn, p, U, f, B_m, C_m, R_s, R_r, L_ms, L_ls, L_lr, m->rpm, phases, &T, I_rms, cos_phi, S) != 0) return -1;
		m->rpm += (T - load) / J * h * 60 / (2 * M_PI);
		if (m->rpm < 0 && load >= 0) m->rpm = 0;
		if (m->rpm > hi) hi = m->rpm;
		if (m->rpm < lo) lo = m->rpm;
		m->t += h;
	}
	*time = m->t; *rpm = m->rpm; *rpmHigh = hi; *rpmLow = lo;
	return 0;
}

int simASIM3Phase(int handle, int command, int conn, double P, double U, double f, double B_m, double C_m,
	double R_s, double R_r, double L_ls, double L_lr, double L_ms, double J, double load,
	double *time, double *rpm, double *rpmHigh, double *rpmLow, double *I_rms, double *S, double *cos_phi)
{
	return motor_step(handle, command, 3, conn, P, U, f, B_m, C_m, R_s, R_r, L_ls, L_lr, L_ms, J, load,
		time, rpm, rpmHigh, rpmLow, I_rms, S, cos_phi);
}

/* single-phase machine; the run capacitor C_A and start capacitor C_B only shift the phase */
int simCapacitorMotor(int handle, int command, double U, double f, double load, double P, double B_m, double C_m,
	double J, double C_A, double C_B, double R_s, double L_ls, double R_r, double L_lr, double L_ms,
	double *time, double *rpm, double *rpmHigh, double *rpmLow, double *I_rms, double *S, double *cos_phi)
{
	return motor_step(handle, command, 1, 1, P, U, f, B_m, C_m, R_s, R_r, L_ls, L_lr, L_ms, J, load,
		time, rpm, rpmHigh, rpmLow, I_rms, S, cos_phi);
}

/* synchronous machine: runs at synchronous speed under load, the field sets the reactive part */
static void sm_point(double U, double f, double U_f_max, double i_f_max, double fieldCurrent, double load,
	double rpm, double B_m, double C_m, double R_s, double L_md, double *P, double *I_rms, double *cos_phi, double *S)
{
	double wm = rpm * 2 * M_PI / 60, w = 2 * M_PI * f;
	double T = load + B_m * wm + (wm > 0 ? C_m : 0);
	double Pw = T * wm, V = U / sqrt(3.0);
	double E = i_f_max > 0 ? V * fieldCurrent / i_f_max : V;
	double Iq = V > 0 ? Pw / (3 * V) : 0, Id = L_md > 0 ? (E - V) / (w * L_md) : 0;
	*P = Pw + 3 * R_s * (Iq * Iq + Id * Id);
	*I_rms = sqrt(Iq * Iq + Id * Id);
	*S = 3 * V * *I_rms;
	*cos_phi = *S > 0 ? *P / *S : 1;
}

int getSM3PhaseValues(int machineType, double U, double f, double U_f_max, double i_f_max, double IfN_Ifmax,
	double rpm_ref, double fieldCurrent, double loadTorque, double B_m, double C_m, double R_s, double L_ls,
	double L_mq, double L_md, double *P, double *I_rms, double *cos_phi, double *S)
{
	if (f <= 0) return -1;
	sm_point(U, f, U_f_max, i_f_max, fieldCurrent, loadTorque, rpm_ref, B_m, C_m, R_s, L_md, P, I_rms, cos_phi, S);
	return 0;
}

int simSM3Phase(int handle, int command, int machineType, double U, double f, double U_f_max, double i_f_max,
	double IfN_Ifmax, double fieldVoltage, double loadTorque, double p, double B_m, double C_m, double J,
	double R_s, double L_ls, double L_lfd, double R_kd, double L_lkd, double R_kq1, double L_lkq1,
	double R_kq2, double L_lkq2, double L_mq, double L_md,
	double *time, double *rpm, double *torque, double *power, double *I_rms, double *S, double *cos_phi)
{
	*time = *rpm = *torque = *power = *I_rms = *S = *cos_phi = 0;
	if (command == -1) {
		for (int i = 1; i < 64; i++)
			if (!motors[i].used) { memset(&motors[i], 0, sizeof(Motor)); motors[i].used = 1; return i; }
		return -1;
	}
	if (handle <= 0 || handle >= 64 || !motors[handle].used) return -1;
	Motor *m = &motors[handle];
	if (command == -2) { m->used = 0; return 0; }
	if (command == 3) { m->saved_t = m->t; m->saved_rpm = m->rpm; return 0; }
	if (command == 4) { m->t = m->saved_t; m->rpm = m->saved_rpm; return 0; }
	if (command == 0 || command == 2) { m->t = 0; m->rpm = 0; }
	if (p <= 0 || f <= 0) return -1;
	double sync = 60 * f / p, P;
	/* pulls into step over the 50 ms step with the shaft inertia */
	m->rpm += (sync - m->rpm) * (J > 0 ? fmin(1, 0.05 / J) : 1);
	m->t += 0.05;
	double fieldCurrent = i_f_max > 0 && U_f_max > 0 ? fieldVoltage / U_f_max * i_f_max : 0;
	sm_point(U, f, U_f_max, i_f_max, fieldCurrent, loadTorque, m->rpm, B_m, C_m, R_s, L_md, &P, I_rms, cos_phi, S);
	*time = m->t; *rpm = m->rpm; *torque = loadTorque; *power = P;
	return 0;
}

/* ---- DC and universal motors: parameters from rated data (n0_nN: no-load over rated speed) ---- */
static int friction(double T, double P_out, double w, double C_m, double *B_m)
{
	*B_m = (T - P_out / w - C_m) / w;
	if (*B_m < 0) *B_m = 0;
	return 0;
}

int getParameterOf_DC_Motor_PermanentMagnet(double P_out, double rpm, double n0_nN, double U, double i, double C_m,
	double *R_a, double *k, double *B_m)
{
	double w = rpm * 2 * M_PI / 60;
	if (w <= 0 || i <= 0 || n0_nN <= 1) return -1;
	*k = U / (w * n0_nN);
	*R_a = (U - *k * w) / i;
	return friction(*k * i, P_out, w, C_m, B_m);
}

int getParameterOf_DC_ShuntMotor(double P_out, double rpm, double n0_nN, double U_a, double i_a, double U_f, double i_f,
	double C_m, double *R_f, double *R_a, double *L_af, double *B_m)
{
	double w = rpm * 2 * M_PI / 60;
	if (w <= 0 || i_a <= 0 || i_f <= 0 || n0_nN <= 1) return -1;
	*R_f = U_f / i_f;
	*L_af = U_a / (w * n0_nN * i_f);
	*R_a = (U_a - *L_af * i_f * w) / i_a;
	return friction(*L_af * i_f * i_a, P_out, w, C_m, B_m);
}

int getParameterOf_DC_SeriesMotor(double P_out, double rpm, double n0_nN, double U_a, double i_a, double C_m,
	double *R_f, double *R_a, double *L_af, double *B_m)
{
	double w = rpm * 2 * M_PI / 60;
	if (w <= 0 || i_a <= 0 || n0_nN <= 1) return -1;
	double E = U_a / n0_nN;
	*R_a = *R_f = (U_a - E) / i_a / 2;
	*L_af = E / (i_a * w);
	return friction(*L_af * i_a * i_a, P_out, w, C_m, B_m);
}

int getParameterOf_UniversalMotor(int voltageType, double P_out, double rpm, double n0_nN, double U, double i, double freq,
	double UAC_UDC, double C_m, double *R, double *L_af, double *L, double *B_m)
{
	double w = rpm * 2 * M_PI / 60;
	if (w <= 0 || i <= 0 || n0_nN <= 1) return -1;
	double E = U / n0_nN;
	*R = (U - E) / i;
	*L_af = E / (i * w);
	*L = (voltageType != 0 && freq > 0 && UAC_UDC > 1) ? *R * sqrt(UAC_UDC * UAC_UDC - 1) / (2 * M_PI * freq) : 0;
	return friction(*L_af * i * i, P_out, w, C_m, B_m);
}
