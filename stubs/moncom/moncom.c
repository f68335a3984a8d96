/*
 * Stand-in for moncom.dll, the RS232 monitor-protocol library of the motor control board that
 * ControlPanel calls through P/Invoke (ControlMonitor.cs). No board or serial link is here:
 * this library simulates one. The board's RAM holds the firmware's parameters at the addresses
 * of its address table; a speed-control motor model (speed reference with ramp, speed, current,
 * duty cycle, over-current trap) runs in PWM periods as time passes: started, it ramps from the
 * Speed Start Ref. to the speed reference, which the End Ref. sets when written and at Start, in the
 * Ramp Up Time; too steep a ramp draws more than KC and trips the trap; on/off, trap reset and the
 * status word (bit 0 on, bit 1 off, bit 5 CTrap, bit 6 over-current, as the panel labels them)
 * work as the panel reads them; trigger + graphik_start
 * record three variables, 200 samples each, every "dehnung" PWM periods.
 * Built by ControlPanel.csproj (gcc) as libmoncom.so and mapped by ControlPanel.dll.config.
 * MONCOM_STECKERCODE (hex) chooses another firmware code word (default 0x0003: speed control,
 * Hall sensor, BTS board, block commutation, Keil, numbers as in MotorControlPanel.FieldsAndConstructor.cs).
 */
#include <math.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

enum { NO_ERROR = 0, ERROR_NO_PORT_INIT = -1, ERROR_NO_SERIAL_HANDLED = -2, ERROR_TIME_OUT = -4,
       ERROR_INIT_ALRDY_CALLED = -10, ERROR_PORT_CLOSED = -20 };
enum { STOP = 0, START = 1 };

/* Address table: parameter code (PARAMINDEX in Config.cs) -> RAM address. */
#define TABLE_LEN 0x1d
#define ADDR(code) ((uint16_t)(0xF000 + (code) * 4))
#define A_STATUS ADDR(0x01)
#define A_DIRECTION ADDR(0x02)
#define A_TRAP_RESET ADDR(0x03)
#define A_CURRENT ADDR(0x04)
#define A_SPEED ADDR(0x05)
#define A_NOM_SPEED ADDR(0x06)
#define A_SPEED_REF ADDR(0x08)
#define A_SPEED_START ADDR(0x09)
#define A_SPEED_END ADDR(0x0A)
#define A_CURRENT_REF ADDR(0x0B)
#define A_RAMP ADDR(0x0C)
#define A_KC ADDR(0x11)
#define A_KP_SPEED ADDR(0x12)
#define A_KI_SPEED ADDR(0x13)
#define A_KP_CURRENT ADDR(0x14)
#define A_KI_CURRENT ADDR(0x15)
#define A_K ADDR(0x16)
#define A_CPU ADDR(0x17)
#define A_PWM ADDR(0x18)
#define A_PI_OUT ADDR(0x19)
#define A_DUTY ADDR(0x1c)
#define A_T12 ADDR(0x1d)

#define SAMPLES 200
#define SW_ON 0x0001
#define SW_STOPPED 0x0002
#define SW_TRAP 0x0020
#define SW_OVERCURRENT 0x0040

static uint8_t ram[0x10000];
static int powered, initialised, handle;
static int running;
static double speed_cmd, speed_rpm, angle, pi_integral;
static struct timespec last;

/* capture: 0 idle, 1 waiting for the trigger, 2 recording, 253 ready */
static int capture, capture_step;
static uint16_t trig_addr, trig_mode, dehnung, cap_addr[3];
static int32_t trig_level;
static int16_t trig_prev, samples[3][SAMPLES];
static int nsamples;

static uint16_t rd16(uint16_t a) { return (uint16_t)(ram[a] | (ram[(uint16_t)(a + 1)] << 8)); }
static void wr16(uint16_t a, uint16_t v) { ram[a] = v & 0xFF; ram[(uint16_t)(a + 1)] = v >> 8; }
static float rdf(uint16_t a) { float f; memcpy(&f, &ram[a], 4); return f; }
static void wrf(uint16_t a, float f) { memcpy(&ram[a], &f, 4); }
static uint32_t rd32(uint16_t a) { return rd16(a) | ((uint32_t)rd16(a + 2) << 16); }
static void wr32(uint16_t a, uint32_t v) { wr16(a, v & 0xFFFF); wr16(a + 2, v >> 16); }

/* The firmware's defaults, as the board starts after power-on. */
static void power_on(void)
{
	const char *code = getenv("MONCOM_STECKERCODE");
	float kconst = 8000.0f, pwm = 20000.0f;
	memset(ram, 0, sizeof ram);
	wr16(0x0000, code ? (uint16_t)strtoul(code, NULL, 16) : 0x0003);   /* stecker code */
	wr16(A_STATUS, SW_STOPPED);
	wr16(A_DIRECTION, 1);
	wr16(A_NOM_SPEED, 4000);
	wr16(A_SPEED_START, (uint16_t)(500 * 32768 / kconst));
	wr16(A_SPEED_END, (uint16_t)(3000 * 32768 / kconst));
	wr16(A_SPEED_REF, rd16(A_SPEED_END));
	wr16(A_CURRENT_REF, (uint16_t)(int16_t)(2.0 * 32768 / 10.0));
	wr32(A_RAMP, (uint32_t)(2000.0 * 64 * pwm / 1000));                   /* 2000 ms */
	wrf(A_KC, 10.0f);
	wr16(A_KP_SPEED, 1024);
	wr16(A_KI_SPEED, 1638);
	wr16(A_KP_CURRENT, 2048);
	wr16(A_KI_CURRENT, 3276);
	wrf(A_K, kconst);
	wrf(A_CPU, 20e6f);
	wr16(A_PWM, (uint16_t)pwm);
	wr16(A_T12, (uint16_t)(20e6 / pwm));
	powered = 1;
	clock_gettime(CLOCK_MONOTONIC, &last);
}

static void record(void)
{
	int i;
	for (i = 0; i < 3; i++)
		samples[i][nsamples] = (int16_t)rd16(cap_addr[i]);
	if (++nsamples == SAMPLES)
		capture = 253;
}

/* One PWM period of the motor and its speed controller. */
static void step(double dt)
{
	float kc = rdf(A_KC), k = rdf(A_K), cpu = rdf(A_CPU);
	double pwm = (int16_t)rd16(A_PWM), nom = rd16(A_NOM_SPEED);
	double ref = running ? rd16(A_SPEED_REF) * k / 32768.0 : 0;
	double ramp_s = rd32(A_RAMP) / (64.0 * pwm);
	double accel, current, duty, err;

	if (ramp_s <= 0 || !running)
		speed_cmd = ref;
	else if (speed_cmd < ref)
		speed_cmd = fmin(ref, speed_cmd + nom / ramp_s * dt);
	else
		speed_cmd = fmax(ref, speed_cmd - nom / ramp_s * dt);
	accel = (speed_cmd - speed_rpm) / 0.1;
	speed_rpm += accel * dt;
	angle = fmod(angle + speed_rpm / 60.0 * 2 * 2 * M_PI * dt, 2 * M_PI);
	current = running ? 0.3 + 0.0004 * speed_rpm + 0.00032 * fabs(accel) + 0.1 * fabs(sin(3 * angle)) : 0;
	if (current > kc) {
		/* over-current: the trap stops the motor */
		wr16(A_STATUS, rd16(A_STATUS) | SW_TRAP | SW_OVERCURRENT);
		running = 0;
		current = kc;
	}
	err = ref - speed_rpm;
	pi_integral = running ? fmax(0, fmin(32767, pi_integral + rd16(A_KI_SPEED) / 32767.0 * err * dt * 50)) : 0;
	duty = running ? fmax(0, fmin(100, 5 + 90 * speed_rpm / nom + rd16(A_KP_SPEED) * 64 / 32767.0 * err / nom + pi_integral / 327.67 * 0.1)) : 0;

	wr16(A_SPEED, (uint16_t)(int16_t)lrint(speed_rpm / (nom * pwm / cpu)));
	wr16(A_CURRENT, (uint16_t)(int16_t)lrint(current * 32768 / kc));
	wr16(A_DUTY, (uint16_t)lrint(duty / (100 * pwm / cpu)));
	wr16(A_PI_OUT, (uint16_t)lrint(duty * 327.67));
	wr16(A_STATUS, running ? (rd16(A_STATUS) & ~SW_STOPPED) | SW_ON : (rd16(A_STATUS) & ~SW_ON) | SW_STOPPED);

	if (capture == 1) {
		int16_t v = (int16_t)rd16(trig_addr);
		int hit = trig_mode == 0
			|| (trig_mode == 1 && trig_prev < trig_level && v >= trig_level)
			|| (trig_mode == 257 && trig_prev > trig_level && v <= trig_level);
		trig_prev = v;
		if (hit) {
			capture = 2;
			capture_step = 0;
		}
	}
	if (capture == 2 && capture_step++ % (dehnung ? dehnung : 1) == 0)
		record();
}

/* Runs the board up to now. */
static void advance(void)
{
	struct timespec now;
	double pwm = (int16_t)rd16(A_PWM), elapsed;
	long n;
	clock_gettime(CLOCK_MONOTONIC, &now);
	elapsed = (now.tv_sec - last.tv_sec) + (now.tv_nsec - last.tv_nsec) / 1e9;
	last = now;
	if (pwm <= 0)
		pwm = 20000;
	if (elapsed > 10)
		elapsed = 10;
	for (n = lrint(elapsed * pwm); n > 0; n--)
		step(1.0 / pwm);
}

static int check(int h)
{
	if (!initialised)
		return ERROR_NO_PORT_INIT;
	if (h <= 0 || h != handle)
		return ERROR_PORT_CLOSED;
	advance();
	return NO_ERROR;
}

static int open_port(const char *port, uint32_t baud)
{
	if (port == NULL || baud == 0)
		return ERROR_NO_SERIAL_HANDLED;
	if (!(strncmp(port, "COM", 3) == 0 && port[3] >= '1' && port[3] <= '9') && strncmp(port, "/dev/", 5) != 0)
		return ERROR_NO_SERIAL_HANDLED;
	if (handle > 0)
		return ERROR_NO_SERIAL_HANDLED;   /* in use */
	if (!powered)
		power_on();
	handle = 1;
	return handle;
}

int moncom_init(const char *port, uint32_t baud)
{
	if (initialised)
		return ERROR_INIT_ALRDY_CALLED;
	initialised = 1;
	return open_port(port, baud);
}

int moncom_open(const char *port, uint32_t baud)
{
	if (!initialised)
		return ERROR_NO_PORT_INIT;
	return open_port(port, baud);
}

int moncom_close(int h)
{
	int err = check(h);
	if (err)
		return err;
	handle = 0;
	return NO_ERROR;
}

int moncom_synchronisation(int h) { return check(h); }

int moncom_adress_length_read(int h, uint8_t *len)
{
	int err = check(h);
	if (!err)
		*len = TABLE_LEN;
	return err;
}

int moncom_adresse_read(int h, uint8_t index, uint16_t *address)
{
	int err = check(h);
	if (err)
		return err;
	if (index == 0 || index > TABLE_LEN)
		return ERROR_TIME_OUT;
	*address = ADDR(index);
	return NO_ERROR;
}

int moncom_steckercode_read(int h, uint16_t *code)
{
	int err = check(h);
	if (!err)
		*code = rd16(0x0000);
	return err;
}

int moncom_int_read(int h, uint16_t address, int32_t *value)
{
	int err = check(h);
	if (!err)
		*value = rd16(address);
	return err;
}

int moncom_int_write(int h, uint16_t address, int32_t value)
{
	int err = check(h);
	if (err)
		return err;
	wr16(address, (uint16_t)value);
	if (address == A_SPEED_END)
		wr16(A_SPEED_REF, (uint16_t)value);
	if (address == A_TRAP_RESET && (int16_t)value == 1) {
		/* the firmware clears the trap and acknowledges the reset */
		wr16(A_STATUS, rd16(A_STATUS) & ~(SW_TRAP | SW_OVERCURRENT));
		wr16(A_TRAP_RESET, 0);
	}
	return NO_ERROR;
}

int moncom_float_read(int h, uint16_t address, float *value)
{
	int err = check(h);
	if (!err)
		*value = rdf(address);
	return err;
}

int moncom_float_write(int h, uint16_t address, float value)
{
	int err = check(h);
	if (!err)
		wrf(address, value);
	return err;
}

int moncom_on_off_write(int h, uint16_t state)
{
	int err = check(h);
	if (err)
		return err;
	/* a trapped drive doesn't start until the trap is reset */
	running = state == START && !(rd16(A_STATUS) & SW_TRAP);
	if (running)   /* the run goes to the End Ref., whatever Speed Reference was written before */
		wr16(A_SPEED_REF, rd16(A_SPEED_END));
	if (running && speed_cmd == 0)   /* the ramp starts at the start reference */
		speed_cmd = rd16(A_SPEED_START) * rdf(A_K) / 32768.0;
	step(0);
	return NO_ERROR;
}

int moncom_on_off_read(int h, uint16_t *state)
{
	int err = check(h);
	if (!err)
		*state = running ? START : STOP;
	return err;
}

int moncom_trigger(int h, uint16_t address, uint16_t stretch, int32_t level, uint16_t mode)
{
	int err = check(h);
	if (err)
		return err;
	trig_addr = address;
	dehnung = stretch;
	trig_level = level;
	trig_mode = mode;
	capture = 0;
	return NO_ERROR;
}

int moncom_graphik_start(int h, uint16_t a1, uint16_t a2, uint16_t a3)
{
	int err = check(h);
	if (err)
		return err;
	cap_addr[0] = a1;
	cap_addr[1] = a2;
	cap_addr[2] = a3;
	nsamples = 0;
	trig_prev = (int16_t)rd16(trig_addr);
	capture = 1;
	return NO_ERROR;
}

int moncom_graphik_bereit(int h, uint8_t *ready)
{
	int err = check(h);
	if (!err)
		*ready = (uint8_t)capture;
	return err;
}

int moncom_graphik_read(int h, int16_t *d1, int16_t *d2, int16_t *d3)
{
	int err = check(h);
	if (err)
		return err;
	if (capture != 253)
		return ERROR_TIME_OUT;
	memcpy(d1, samples[0], sizeof samples[0]);
	memcpy(d2, samples[1], sizeof samples[1]);
	memcpy(d3, samples[2], sizeof samples[2]);
	capture = 0;
	return NO_ERROR;
}

/* The caller (Mono) frees the returned string. */
char *moncom_version(void) { return strdup("moncom simulated board 1.0"); }
