/*
 * Stand-in for CANComm.dll, the Windows DLL through which the CAN motor control panel
 * (CANControlPanel) reaches its drive board over a CAN interface ("DRIVEMONITOR").
 * Built as libCANComm.so; CANControlPanel.dll.config maps "CANComm.dll" to it, so the panel's
 * DllImport lines stay as they are.
 *
 * Two halves, joined by CAN frames as on the real bus:
 *  - the host side: the exports the panel calls (command, get, set, download, connect);
 *    each builds request frames, words in the byte order the DLL puts on the bus (high byte
 *    first: DATA2 = high, DATA3 = low);
 *  - a simulated drive board running on its own thread: it answers the requests, pushes its
 *    status word every 250 ms and trace frames while the motor runs, through the callback.
 *    8-bit boards (XC8xx) put words high byte first, the XE164 low byte first.
 *
 * The board is chosen by the environment variable CANCOMM_BOARD (read at InitializeTarget):
 * comma-separated names, e.g. "SC,SENSORLESS,XC888" (default) or "FOC,SENSORLESS,XE164";
 * technique VC|SC|CC|SCC|FOC, sensor HALL|SENSORLESS, controller XC886|XC888|XC878|XC866|
 * XC864|XE164, ramp LINEAR|EXP.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <pthread.h>
#include <unistd.h>

typedef struct {			/* CAN_DATA_FRAME of the panel: explicit layout, 28 bytes */
	unsigned char Header;
	unsigned char CAN_IDE;
	unsigned char pad0[2];
	unsigned int CAN_ID;
	unsigned char DATA[8];
	unsigned char CAN_DLC;
	unsigned char CAN_Node;
	unsigned char pad1[2];
	unsigned int counter;
	unsigned char checksum;
	unsigned char pad2[3];
} CAN_DATA_FRAME;

typedef void (*CallBack)(CAN_DATA_FRAME *frame);

/* Frame identifiers. Host to board: */
#define ID_COMMAND	0x05	/* DATA0 address, DATA1 width, DATA2-3 value, DATA7 command */
#define ID_GET		0x55	/* DATA0 address */
#define ID_SET		0x56	/* DATA0 address, DATA2-3 value */
/* Board to host (the ids the strategies test): */
#define ID_STATUS	0x07
#define ID_PARAM	0x57
#define ID_ANSWER	0x75
#define ID_TRACE	0x77

/* Command codes (CANCommAPI and MotorControlPanel). */
#define CMD_START	5
#define CMD_STOP	6
#define CMD_TRAPRESET	8
#define CMD_GRAPHSCALE	9
#define CMD_INIT	10
#define CMD_NORM1	11
#define CMD_NORM2	12
#define CMD_WRITE	128

/* Status word bits. */
#define ST_OFF		0x01
#define ST_ON		0x02
#define ST_TRAP		0x08
#define ST_OVERCURRENT	0x20

#define QLEN 512

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static CallBack callback;
static char lastError[512] = "";
static char portName[64] = "";
static int initialized, connected;
static pthread_t boardThread;
static volatile int boardExit;

/* host -> board queue */
static CAN_DATA_FRAME rxq[QLEN];
static int rxHead, rxTail;

/* host side: address table for get/set */
static unsigned char addrTable[256];
static unsigned int addrCount;

/* the board */
static struct {
	int tech, sensor, ctrl, ramp;
	int running, trap;
	int speed;			/* raw speed counts */
	short reg[256];			/* parameter memory, one word per address */
	unsigned short traceMask;
	long flashBytes;		/* bytes of the last downloaded image */
} board;

static void SetError(const char *fmt, const char *arg)
{
	snprintf(lastError, sizeof lastError, fmt, arg ? arg : "");
}

static int Is16Bit(void) { return board.ctrl == 0x10; }

/* Word in the board's byte order into DATA[i], DATA[i+1]. */
static void PutWord(CAN_DATA_FRAME *f, int i, int v)
{
	if (Is16Bit()) { f->DATA[i] = v & 0xFF; f->DATA[i + 1] = (v >> 8) & 0xFF; }
	else { f->DATA[i] = (v >> 8) & 0xFF; f->DATA[i + 1] = v & 0xFF; }
}

/* A host word as the board reads it from DATA2-3 (the host sends high byte first). */
static short BoardWord(const CAN_DATA_FRAME *f)
{
	if (Is16Bit()) return (short)(f->DATA[2] | (f->DATA[3] << 8));
	return (short)((f->DATA[2] << 8) | f->DATA[3]);
}

/* Board's scaling constants, reported in NORM1/NORM2 (the values the strategies' comments
 * work with): 24 V DC link in 0.1 V, iMax 8192, current scale 1, 7 pole pairs, 20 kHz PWM,
 * PWM period 1200 (8-bit) / 1000 (XE164) counts, speed scale 4, motor maximum 4000 rpm. */
#define VDC		240
#define IMAX		8192
#define CURRSCALE	1
#define POLEPAIRS	7
#define FPWM		20000
#define SPEEDSCALE	4
#define SPEEDMAX	4000
static int PwmCount(void) { return Is16Bit() ? 1000 : 1200; }
/* FOC scaling of the XE164 (NORM2): voltage scale, current and speed shifts */
#define FOC_VOLTAGESCALE	4
#define FOC_CCR		2
#define FOC_SCR		3
static int IsFoc(void) { return board.tech == 0x10; }
/* rpm of one raw speed count, as the strategies compute it */
static double SpeedUnit(void)
{
	double u;
	if (IsFoc() && Is16Bit())
		return 60.0 * FPWM * 10.0 / (FOC_CCR * FOC_SCR * POLEPAIRS * 65536.0);
	u = (Is16Bit() ? 6600.0 : 4800.0) / PwmCount();
	return u < SPEEDSCALE ? SPEEDSCALE : u;
}

struct regdef { int addr; short value; };
/* Start-up parameter memory of the 8-bit boards: start/end speed 500/2000 rpm, slew rate
 * 100 rpm/s, Kp 1.0 (1/512 steps), Ki 0.05 (Q15), start frequency 5 Hz, BEMF check 10 Hz,
 * BEMF end 20 Hz, voltage increase 2 V/s, frequency increase 2 Hz/s, start duty 10 %. */
static const struct regdef regs8[] = {
	{0x28, 125}, {0x8C, 500}, {0x8E, 800}, {0x92, 512}, {0x94, 1638}, {0x2A, 512},
	{0x96, 1638}, {0x2E, 0}, {0x80, 1562}, {0x82, 32}, {0x84, 200}, {0x86, 120},
	{0x88, 3125}, {0x8A, 6250}, {0x3F, 1000}, {0x90, 0}, {0x9F, 0},
	{50, 300}, {147, 512}, {149, 1638}, {194, 800}, {139, 512}, {141, 1638}, {56, 1000},
	{44, 100}, {131, 512}, {133, 1638}, {-1, 0}
};
/* XE164: same quantities at its own addresses (speed unit 6.6 rpm, frequency unit 0.0064 Hz). */
static const struct regdef regs16[] = {
	{0, 76}, {2, 303}, {4, 1320}, {6, 0}, {28, 512}, {30, 1638}, {42, 512}, {44, 1638},
	{0x12, 781}, {0x08, 1562}, {0x0A, 3125}, {0x0E, 200}, {0x0C, 64}, {0x10, 100},
	{0x3F, 1000}, {0x90, 0}, {0x1A, 512}, {0x1C, 1638},
	{48, 303}, {106, 512}, {108, 1638}, {68, 800}, {138, 512}, {140, 1638}, {66, 1000},
	{122, 512}, {124, 1638}, {-1, 0}
};

static void BoardReset(void)
{
	const struct regdef *d = Is16Bit() ? regs16 : regs8;
	int i;
	for (i = 0; i < 256; i++) board.reg[i] = 100;
	for (; d->addr >= 0; d++) board.reg[d->addr] = d->value;
	if (IsFoc() && Is16Bit()) board.reg[0x02] = 1;	/* V/F constant */
	board.running = 0;
	board.trap = 0;
	board.speed = 0;
	/* traced signals (status word DATA6-7): speed, reference and current for the block
	 * commutation speed/voltage strategies, speed, current and duty cycle for current
	 * control, speed, Id and Iq for FOC */
	board.traceMask = (board.tech == 3 || IsFoc()) ? 0x0007 : 0x000B;
}

static int Lookup(const char *tok, const char *const *names, const int *values, int *out)
{
	int i;
	for (i = 0; names[i]; i++)
		if (strcasecmp(tok, names[i]) == 0) { *out = values[i]; return 1; }
	return 0;
}

static void BoardConfigure(void)
{
	static const char *const tn[] = {"VC", "SC", "CC", "SCC", "FOC", 0};
	static const int tv[] = {1, 2, 3, 4, 0x10};
	static const char *const sn[] = {"HALL", "SENSORLESS", 0};
	static const int sv[] = {1, 2};
	static const char *const cn[] = {"XC886", "XC888", "XC878", "XC866", "XC864", "XE164", 0};
	static const int cv[] = {1, 2, 3, 4, 5, 0x10};
	static const char *const rn[] = {"EXP", "LINEAR", 0};
	static const int rv[] = {0, 1};
	char buf[128], *tok, *save;
	const char *env = getenv("CANCOMM_BOARD");

	board.tech = 2; board.sensor = 2; board.ctrl = 2; board.ramp = 1;
	snprintf(buf, sizeof buf, "%s", env ? env : "");
	for (tok = strtok_r(buf, ", ", &save); tok; tok = strtok_r(0, ", ", &save)) {
		if (!Lookup(tok, tn, tv, &board.tech) && !Lookup(tok, sn, sv, &board.sensor)
		    && !Lookup(tok, cn, cv, &board.ctrl))
			Lookup(tok, rn, rv, &board.ramp);
	}
	BoardReset();
}

/* Address whose value the motor speed follows while running. */
static int TargetSpeed(void)
{
	int addr;
	if (Is16Bit()) addr = IsFoc() ? 48 : board.tech == 3 ? 0x00 : 2;
	else addr = IsFoc() ? 50 : board.tech == 3 ? 0x28 : 0x8C;
	return abs(board.reg[addr]);
}

static void Send(CAN_DATA_FRAME *f, unsigned int id)
{
	static unsigned int counter;
	CallBack cb;
	f->CAN_ID = id;
	f->CAN_DLC = 8;
	f->counter = ++counter;
	pthread_mutex_lock(&lock);
	cb = callback;
	pthread_mutex_unlock(&lock);
	if (cb) cb(f);
}

static void Answer(const CAN_DATA_FRAME *rq)
{
	CAN_DATA_FRAME f;
	int cmd = rq->DATA[7];
	memset(&f, 0, sizeof f);
	switch (cmd) {
	case CMD_INIT:
		f.DATA[0] = board.ramp; f.DATA[1] = board.tech;
		f.DATA[2] = board.sensor; f.DATA[3] = board.ctrl;
		break;
	case CMD_NORM1:
		PutWord(&f, 0, VDC); PutWord(&f, 2, IMAX); PutWord(&f, 4, CURRSCALE);
		f.DATA[6] = POLEPAIRS;
		break;
	case CMD_NORM2:
		if (Is16Bit() && IsFoc()) {
			f.DATA[0] = FOC_VOLTAGESCALE; f.DATA[1] = FOC_CCR; PutWord(&f, 2, FPWM);
			PutWord(&f, 4, SPEEDMAX); f.DATA[6] = FOC_SCR;
		} else {
			PutWord(&f, 0, PwmCount()); PutWord(&f, 2, FPWM); PutWord(&f, 4, SPEEDMAX);
			f.DATA[6] = SPEEDSCALE;
		}
		break;
	case CMD_GRAPHSCALE:
		/* scale of each trace: speed unit x 16, and 1.0 x 16 for the other two */
		PutWord(&f, 0, (int)(SpeedUnit() * 16)); PutWord(&f, 2, 16); PutWord(&f, 4, 16);
		break;
	case CMD_START:
		if (!board.trap) board.running = 1;
		return;
	case CMD_STOP:
		board.running = 0;
		return;
	case CMD_TRAPRESET:
		board.trap = 0;
		return;
	case CMD_WRITE:
		board.reg[rq->DATA[0]] = BoardWord(rq);
		return;
	default:
		return;
	}
	f.DATA[7] = cmd;
	Send(&f, ID_ANSWER);
}

static void BoardReceive(const CAN_DATA_FRAME *rq)
{
	CAN_DATA_FRAME f;
	switch (rq->CAN_ID) {
	case ID_COMMAND:
		Answer(rq);
		break;
	case ID_GET:
		memset(&f, 0, sizeof f);
		f.DATA[0] = rq->DATA[0];
		PutWord(&f, 2, board.reg[rq->DATA[0]]);
		Send(&f, ID_PARAM);
		break;
	case ID_SET:
		board.reg[rq->DATA[0]] = BoardWord(rq);
		break;
	}
}

/* One 50 ms step of the motor: the speed follows the target (an eighth of the gap per step)
 * while running and runs down when stopped. Asking for more than the motor's maximum speed
 * trips the over-current trap, which stops the motor until a trap reset. */
static void MotorStep(void)
{
	int target = board.running ? TargetSpeed() : 0;
	if (board.running && target * SpeedUnit() > SPEEDMAX) {
		board.trap = 1;
		board.running = 0;
		target = 0;
	}
	board.speed += (target - board.speed) / 8;
	if (abs(target - board.speed) < 8) board.speed = target;
}

static void SendStatus(void)
{
	CAN_DATA_FRAME f;
	memset(&f, 0, sizeof f);
	f.DATA[0] = board.running ? ST_ON : ST_OFF;
	if (board.trap) f.DATA[0] |= ST_TRAP | ST_OVERCURRENT;
	PutWord(&f, 2, board.traceMask);
	PutWord(&f, 4, board.speed);
	PutWord(&f, 6, board.traceMask);
	Send(&f, ID_STATUS);
}

static void SendTrace(void)
{
	CAN_DATA_FRAME f;
	int target = board.running ? TargetSpeed() : 0;
	/* motor current (1 A a count at iMax 8192): no-load current, load rising with speed,
	 * and the accelerating torque while the speed follows the target */
	int current = board.running ? 1 + board.speed / 250 + (target - board.speed) / 50 : 0;
	memset(&f, 0, sizeof f);
	PutWord(&f, 0, board.speed);
	if (IsFoc()) {
		PutWord(&f, 2, 0);		/* Id held at zero */
		PutWord(&f, 4, current);	/* Iq */
	} else if (board.tech == 3) {
		PutWord(&f, 2, current);
		/* duty cycle in PWM counts, in proportion to the speed */
		PutWord(&f, 4, (int)(board.speed * SpeedUnit() * PwmCount() / SPEEDMAX));
	} else {
		PutWord(&f, 2, target);
		PutWord(&f, 4, current);
	}
	Send(&f, ID_TRACE);
}

static void *BoardMain(void *arg)
{
	int tick = 0;
	(void)arg;
	while (!boardExit) {
		CAN_DATA_FRAME rq;
		int have;
		for (;;) {
			pthread_mutex_lock(&lock);
			have = rxHead != rxTail;
			if (have) { rq = rxq[rxTail]; rxTail = (rxTail + 1) % QLEN; }
			pthread_mutex_unlock(&lock);
			if (!have) break;
			BoardReceive(&rq);
		}
		if (tick % 5 == 0) {
			MotorStep();
			if (board.running || board.speed) SendTrace();
		}
		if (tick % 25 == 0) SendStatus();
		tick++;
		usleep(10000);
	}
	return 0;
}

static void HostSend(unsigned int id, int addr, int value, int cmd)
{
	pthread_mutex_lock(&lock);
	if ((rxHead + 1) % QLEN != rxTail) {
		CAN_DATA_FRAME *f = &rxq[rxHead];
		memset(f, 0, sizeof *f);
		f->CAN_ID = id;
		f->CAN_DLC = 8;
		f->DATA[0] = addr;
		f->DATA[2] = (value >> 8) & 0xFF;
		f->DATA[3] = value & 0xFF;
		f->DATA[7] = cmd;
		rxHead = (rxHead + 1) % QLEN;
	}
	pthread_mutex_unlock(&lock);
}

/* ---- exports ---- */

void SetCallBackPointer(CallBack cb)
{
	pthread_mutex_lock(&lock);
	callback = cb;
	pthread_mutex_unlock(&lock);
}

int InitializeTarget(const char *port)
{
	if (!port || !*port) { SetError("No CAN interface selected%s", ""); return 0; }
	if (strcasecmp(port, "DRIVEMONITOR") != 0) {
		SetError("CAN interface %s not found", port);
		return 0;
	}
	snprintf(portName, sizeof portName, "%s", port);
	if (!connected) BoardConfigure();
	initialized = 1;
	SetError("%s", "");
	return 1;
}

int ConnectToTarget(const char *port, int reset)
{
	if (!initialized || strcasecmp(port ? port : "", portName) != 0) {
		SetError("CAN interface %s is not initialized", port);
		return 0;
	}
	if (connected) { SetError("%s", "Already connected"); return 0; }
	if (reset) BoardReset();
	pthread_mutex_lock(&lock);
	rxHead = rxTail = 0;
	pthread_mutex_unlock(&lock);
	boardExit = 0;
	if (pthread_create(&boardThread, 0, BoardMain, 0) != 0) {
		SetError("%s", "Cannot start the CAN receive thread");
		return 0;
	}
	connected = 1;
	SetError("%s", "");
	return 1;
}

int DisConnectTarget(void)
{
	if (connected) {
		boardExit = 1;
		if (!pthread_equal(pthread_self(), boardThread)) pthread_join(boardThread, 0);
		else pthread_detach(boardThread);
		connected = 0;
	}
	SetError("%s", "");
	return 1;
}

/* The marshaller frees the returned string, so it is a fresh malloc'd copy. */
char *GetErrors(void)
{
	return strdup(lastError);
}

void ExecuteCommand(unsigned char *address, unsigned char *width, short *data, unsigned char *cmd)
{
	(void)width;
	if (!connected) { SetError("%s", "Not connected"); return; }
	HostSend(ID_COMMAND, *address, *data, *cmd);
}

int InitAddressTable(unsigned int *count, const unsigned char *addrs)
{
	unsigned int i, n = *count > 256 ? 256 : *count;
	for (i = 0; i < n; i++) addrTable[i] = addrs[i];
	addrCount = n;
	return 1;
}

void MakeGetRequest(void)
{
	unsigned int i;
	if (!connected) { SetError("%s", "Not connected"); return; }
	for (i = 0; i < addrCount; i++) HostSend(ID_GET, addrTable[i], 0, 0);
}

int MakeSetRequest(short *values)
{
	unsigned int i;
	if (!connected) { SetError("%s", "Not connected"); return 0; }
	for (i = 0; i < addrCount; i++) HostSend(ID_SET, addrTable[i], values[i], 0);
	return 1;
}

static int Hex(const char *s, int n, int *ok)
{
	int v = 0, i;
	for (i = 0; i < n; i++) {
		char c = s[i];
		v <<= 4;
		if (c >= '0' && c <= '9') v |= c - '0';
		else if (c >= 'A' && c <= 'F') v |= c - 'A' + 10;
		else if (c >= 'a' && c <= 'f') v |= c - 'a' + 10;
		else *ok = 0;
	}
	return v;
}

/* Loads an Intel HEX image into the board's flash (type 0: CAN bootstrap loader, 1: JTAG):
 * every record is checked (length, checksum) before the flash is written. */
int Download(const char *path, int type)
{
	char line[600];
	char msg[400];
	long bytes = 0, lineNo = 0;
	unsigned long lo = ~0UL, hi = 0, base = 0;
	int done = 0;
	FILE *fp;
	const char *how = type == 1 ? "JTAG" : "CAN";

	if (type != 0 && type != 1) { SetError("%s", "Unknown download method"); return 0; }
	if (connected) { SetError("%s", "Disconnect from the target before downloading"); return 0; }
	fp = fopen(path ? path : "", "r");
	if (!fp) { SetError("Cannot open hex file %s", path); return 0; }
	while (!done && fgets(line, sizeof line, fp)) {
		int ok = 1, n, addr, rtype, sum, i;
		size_t len = strcspn(line, "\r\n");
		lineNo++;
		line[len] = 0;
		if (len == 0) continue;
		if (line[0] != ':' || len < 11) ok = 0;
		n = ok ? Hex(line + 1, 2, &ok) : 0;
		if (ok && len != (size_t)(11 + 2 * n)) ok = 0;
		if (!ok) break;
		addr = Hex(line + 3, 4, &ok);
		rtype = Hex(line + 7, 2, &ok);
		for (sum = 0, i = 0; i < n + 5; i++) sum += Hex(line + 1 + 2 * i, 2, &ok);
		if (!ok || (sum & 0xFF) != 0) { ok = 0; break; }
		if (rtype == 0) {
			unsigned long a = base + addr;
			if (a < lo) lo = a;
			if (a + n > hi) hi = a + n;
			bytes += n;
		} else if (rtype == 1) done = 1;
		else if (rtype == 2) base = (unsigned long)Hex(line + 9, 4, &ok) << 4;
		else if (rtype == 4) base = (unsigned long)Hex(line + 9, 4, &ok) << 16;
	}
	fclose(fp);
	if (!done) {
		snprintf(msg, sizeof msg, "Download failed (%s): invalid hex record at line %ld", how, lineNo);
		SetError("%s", msg);
		return 0;
	}
	board.flashBytes = bytes;
	BoardReset();
	snprintf(msg, sizeof msg, "Download successful (%s): %ld bytes, 0x%lX-0x%lX", how, bytes,
		 bytes ? lo : 0, bytes ? hi - 1 : 0);
	SetError("%s", msg);
	return 1;
}
