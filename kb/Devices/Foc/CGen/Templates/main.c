/* main.c: FOC drive main loop */
#include "FocConfig.h"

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
