/* main.c: block commutation drive (Tasking) main loop */
#include "BlockConfig.h"
#include "BlockCommutation.h"

void main(void)
{
	BC_Init();
	/* USER CODE BEGIN (Main,1) */
	/* USER CODE END */
	while (1)
	{
		BC_Task();
	}
}
