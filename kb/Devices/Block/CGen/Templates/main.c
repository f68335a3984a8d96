/* main.c: block commutation drive main loop */
#include "BlockConfig.h"
#include "BlockCommutation.h"

/* USER CODE BEGIN (Main,1) */
/* USER CODE END */

#if DAVECG_ControlAlgoZENNEDEX.HALL
#define COMMUTATION_MODE "Hall sensor"
#else
#define COMMUTATION_MODE "back-EMF"
#endif

#if DAVECG_ControlAlgoZENNEDEX.KEIL
#define COMPILER_NAME "Keil"
#else
#define COMPILER_NAME "SDCC"
#endif

#define PWM_FREQUENCY_KHZ DAVECG_ControlAlgoZENNEDEX.PWMFrequencyVal@
#define PULSE_PERIOD DAVECG_ControlAlgoZENNEDEX.T13Period@
#define MOTOR_POLE_PAIRS DAVECG_ControlAlgoZENNEDEX.PolePairsVal@

void main(void)
{
	BC_Init();
	/* USER CODE BEGIN (Main,2) */
	/* USER CODE END */
	while (1)
	{
		BC_Task();
		/* USER CODE BEGIN (Main,3) */
		/* USER CODE END */
	}
}
