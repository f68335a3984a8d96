/* main.c: block commutation drive (control panel) main loop */
#include "Block024Config.h"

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
