/*
 * Stand-in for the motor board behind the UART control panel (UARTControlPanel): a simulated board on a
 * pseudo-terminal that speaks the panel's serial protocol. Each request starts with its command
 * byte and has a fixed length; replies echo the command byte and carry big-endian words.
 *   INIT 0x0A (7)      -> [0A ramp technique sensor controller maskH maskL]
 *   NORM1 0x0B (8)     -> [0B polePairs currScale iMax vDC]
 *   NORM2 0x0C (8)     -> [0C speedScale motorSpeedMax fPWM pwmCount]
 *   GET 0x04 (4)       -> [04 addr valueH valueL]; the XC864 echoes the request ahead of it
 *   SET 0x03 (4)       stores the value at the address
 *   START 0x02, STOP 0x01, RESETTRAP 0x08 (4)
 *   REGSTATUS 0x06 (6; XC864: 4) -> [06 status speedH speedL 0 0] (XC864: without the zeros);
 *                      also pushed every 250 ms
 *   GRAPH 0x07 (7)     -> [07 speed speedRef endSpeed]; also pushed while the motor runs
 * Status bits: 0 off, 1 on, 3 trap, 5 over-current. Speeds are in counts of 4 rpm (the panel's
 * rule: the larger of 4800 / pwmCount and speedScale). Started, the speed reference ramps from
 * the start speed to the end speed (or SPEED_REF) and the speed follows it. A reference above
 * the board's maximum speed trips the over-current trap, which stops the motor until RESETTRAP.
 * The parameter memory starts with the Block drive's control panel defaults
 * (kb/Devices/Block/ProjectData.xml) in the panel's units.
 *
 * Usage: uartboard LINK [technique sensor controller]
 * The pty's slave is linked at LINK: that is the port name the panel opens. Defaults: speed
 * control (2), sensorless (2), XC888 (2).
 */
#define _XOPEN_SOURCE 600
#define _DEFAULT_SOURCE
#include <fcntl.h>
#include <poll.h>
#include <signal.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <termios.h>
#include <time.h>
#include <unistd.h>

enum { STOP = 0x01, START = 0x02, SET = 0x03, GET = 0x04, REGSTATUS = 0x06, GRAPH = 0x07,
       RESETTRAP = 0x08, INIT = 0x0A, NORM1 = 0x0B, NORM2 = 0x0C };
enum { ST_OFF = 1 << 0, ST_ON = 1 << 1, ST_TRAP = 1 << 3, ST_OVERCURRENT = 1 << 5 };
enum { SPEED_REF = 0x90, START_SPEED = 0x28, END_SPEED = 0x8C, SLEW_RATE = 0x8E, PROP_GAIN = 0x92,
       INTEG_GAIN = 0x94, START_FREQ = 0x80, FREQ_INCR = 0x82, VOLTAGE_INCR = 0x84,
       START_DUTY_CYCLE = 0x86, BEMF_CHECK_FREQ = 0x88, BEMF_END_FREQ = 0x8A };

static const int MOTOR_SPEED_MAX = 4000;	/* rpm */
static const int RPM_PER_COUNT = 4;
enum { FPWM = 20000, PWM_COUNT = 1200, VDC = 240, RAMP_STEP = 125 };	/* VDC in 0.1 V */
static unsigned short mem[256];
static int running, trapped, speed, ref, connected, xc864;
static int master_fd;
static const char *link_path;

static int request_length(unsigned char cmd)
{
	switch (cmd) {
	case INIT: case GRAPH: return 7;
	case NORM1: case NORM2: return 8;
	case REGSTATUS: return xc864 ? 4 : 6;
	case STOP: case START: case SET: case GET: case RESETTRAP: return 4;
	default: return 0;
	}
}

static void put_word(unsigned char *p, int v)
{
	p[0] = (unsigned char)((v >> 8) & 0xFF);
	p[1] = (unsigned char)(v & 0xFF);
}

/* A reply that finds the line full (no panel reading) is dropped. */
static void send_reply(const unsigned char *buf, int len)
{
	if (write(master_fd, buf, len) < 0)
		connected = 0;
}

static void send_status(void)
{
	unsigned char r[6] = { REGSTATUS, 0, 0, 0, 0, 0 };
	r[1] = (unsigned char)((running ? ST_ON : ST_OFF) | (trapped ? ST_TRAP | ST_OVERCURRENT : 0));
	put_word(r + 2, speed);
	send_reply(r, xc864 ? 4 : 6);
}

static void send_graph(void)
{
	unsigned char r[7] = { GRAPH };
	put_word(r + 1, speed);
	put_word(r + 3, ref);
	put_word(r + 5, mem[END_SPEED]);
	send_reply(r, 7);
}

static void handle(const unsigned char *q, int technique, int sensor, int controller)
{
	unsigned char r[8] = { q[0] };
	switch (q[0]) {
	case INIT:
		connected = 1;
		/* ramp: linear (1); trace mask: speed, Id, Iq */
		r[1] = 1; r[2] = (unsigned char)technique; r[3] = (unsigned char)sensor;
		r[4] = (unsigned char)controller; put_word(r + 5, 0x0007);
		send_reply(r, 7);
		break;
	case NORM1:
		r[1] = 2; put_word(r + 2, 100); put_word(r + 4, 10); put_word(r + 6, VDC);
		send_reply(r, 8);
		break;
	case NORM2:
		r[1] = 2; put_word(r + 2, MOTOR_SPEED_MAX); put_word(r + 4, FPWM); put_word(r + 6, PWM_COUNT);
		send_reply(r, 8);
		break;
	case GET:
		if (xc864)
			send_reply(q, 4);
		r[1] = q[1]; put_word(r + 2, mem[q[1]]);
		send_reply(r, 4);
		break;
	case SET:
		mem[q[1]] = (unsigned short)((q[2] << 8) | q[3]);
		break;
	case START:
		if (!trapped)
			running = 1;
		break;
	case STOP:
		running = 0;
		break;
	case RESETTRAP:
		trapped = 0;
		break;
	case REGSTATUS:
		send_status();
		break;
	case GRAPH:
		send_graph();
		break;
	}
}

/* Moves the speed reference one step (every 250 ms) toward its target, starting at the start
 * speed, or down when stopped; the speed goes half-way to the reference. */
static void step_motor(void)
{
	int target = mem[SPEED_REF] ? mem[SPEED_REF] : mem[END_SPEED];
	if (running && target * RPM_PER_COUNT > MOTOR_SPEED_MAX) {
		trapped = 1;
		running = 0;
	}
	if (!running)
		target = 0;
	else if (ref == 0)
		ref = mem[START_SPEED];
	if (ref < target)
		ref = ref + RAMP_STEP > target ? target : ref + RAMP_STEP;
	else if (ref > target)
		ref = ref - RAMP_STEP < target ? target : ref - RAMP_STEP;
	speed += (ref - speed) / 2 + (ref - speed) % 2;
}

static void unlink_on_exit(int sig)
{
	unlink(link_path);
	_exit(0);
}

int main(int argc, char **argv)
{
	int technique = argc > 4 ? atoi(argv[2]) : 2;
	int sensor = argc > 4 ? atoi(argv[3]) : 2;
	int controller = argc > 4 ? atoi(argv[4]) : 2;
	unsigned char in[64];
	int have = 0;
	struct timespec last, now;

	if (argc < 2) {
		fprintf(stderr, "usage: uartboard LINK [technique sensor controller]\n");
		return 2;
	}
	link_path = argv[1];
	master_fd = posix_openpt(O_RDWR | O_NOCTTY | O_NONBLOCK);
	if (master_fd < 0 || grantpt(master_fd) || unlockpt(master_fd)) {
		perror("uartboard: pty");
		return 1;
	}
	unlink(link_path);
	if (symlink(ptsname(master_fd), link_path)) {
		perror("uartboard: link");
		return 1;
	}
	signal(SIGTERM, unlink_on_exit);
	signal(SIGINT, unlink_on_exit);
	xc864 = controller == 5;
	mem[START_SPEED] = 500 / RPM_PER_COUNT;
	mem[END_SPEED] = 3000 / RPM_PER_COUNT;
	mem[SLEW_RATE] = FPWM / (RAMP_STEP * 4);	/* the ramp's own rate (2000 rpm/s): PWM periods a count */
	mem[PROP_GAIN] = 512;				/* Kp 1, in 1/512 */
	mem[INTEG_GAIN] = 3277;				/* Ki 0.1, in Q15 */
	mem[START_FREQ] = 5 * FPWM / 64;		/* Hz, in 64 / fPWM */
	mem[BEMF_CHECK_FREQ] = 20 * FPWM / 64;
	mem[BEMF_END_FREQ] = 50 * FPWM / 64;
	mem[VOLTAGE_INCR] = VDC * FPWM / PWM_COUNT / 10 / 100;	/* 100 V/s, as scale / value */
	mem[FREQ_INCR] = 64 / 1;			/* 1 Hz/s on the linear ramp, as 64 / value */
	mem[START_DUTY_CYCLE] = 10 * PWM_COUNT / 100;	/* 10 % of the PWM period */
	printf("uartboard: %s -> %s\n", link_path, ptsname(master_fd));
	fflush(stdout);

	clock_gettime(CLOCK_MONOTONIC, &last);
	for (;;) {
		struct pollfd p = { master_fd, POLLIN, 0 };
		int n = poll(&p, 1, 50);
		/* The panel has closed the port: as on a serial line, what it left unread and what is
		 * sent until its next INIT is lost. */
		if (n > 0 && (p.revents & POLLHUP)) {
			if (connected) {
				int line = open(ptsname(master_fd), O_RDWR | O_NOCTTY);
				tcflush(line, TCIFLUSH);
				close(line);
			}
			connected = 0;
			usleep(50000);
		}
		if (n > 0 && (p.revents & POLLIN)) {
			int got = (int)read(master_fd, in + have, sizeof(in) - have);
			if (got > 0)
				have += got;
		}
		/* Cut the requests out of the bytes received; an unknown byte is dropped. */
		while (have > 0) {
			int len = request_length(in[0]);
			if (len == 0) {
				memmove(in, in + 1, --have);
				continue;
			}
			if (have < len)
				break;
			handle(in, technique, sensor, controller);
			memmove(in, in + len, have -= len);
		}
		clock_gettime(CLOCK_MONOTONIC, &now);
		if ((now.tv_sec - last.tv_sec) * 1000 + (now.tv_nsec - last.tv_nsec) / 1000000 >= 250) {
			last = now;
			step_motor();
			if (connected)
				send_status();
			if (connected && running)
				send_graph();
		}
	}
}
