/* Bemf.c: sensorless commutation from the back-EMF zero crossing */
#include "BlockConfig.h"
#include "BlockCommutation.h"

void BC_Init(void)
{
	/* USER CODE BEGIN (Bemf_Init,1) */
	/* USER CODE END */
}

void BC_Task(void)
{
}

void BC_BemfInterrupt(void)
{
	/* USER CODE BEGIN (Bemf_Int,1) */
	/* USER CODE END */
}
