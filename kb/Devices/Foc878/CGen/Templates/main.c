/* main.c: FOC drive (XC878) main loop */
#include "Foc878Config.h"

void main(void)
{
	/* USER CODE BEGIN (Main,1) */
	/* USER CODE END */
	while (1)
	{
		/* USER CODE BEGIN (Main,2) */
		/* USER CODE END */
	}
}
