/* Hall.c: commutation from the Hall sensor pattern */
#include "BlockConfig.h"
#include "BlockCommutation.h"

static const unsigned char HallPattern[6] = { DAVECG_SensorZENNEDEX.HALL_Pattern_1@, DAVECG_SensorZENNEDEX.HALL_Pattern_2@, DAVECG_SensorZENNEDEX.HALL_Pattern_3@, DAVECG_SensorZENNEDEX.HALL_Pattern_4@, DAVECG_SensorZENNEDEX.HALL_Pattern_5@, DAVECG_SensorZENNEDEX.HALL_Pattern_6@ };
static const unsigned char McmOut[6] = { DAVECG_SensorZENNEDEX.MCMOUT_Hex_1@, DAVECG_SensorZENNEDEX.MCMOUT_Hex_2@, DAVECG_SensorZENNEDEX.MCMOUT_Hex_3@, DAVECG_SensorZENNEDEX.MCMOUT_Hex_4@, DAVECG_SensorZENNEDEX.MCMOUT_Hex_5@, DAVECG_SensorZENNEDEX.MCMOUT_Hex_6@ };

void BC_Init(void)
{
	/* USER CODE BEGIN (Hall_Init,1) */
	/* USER CODE END */
}

void BC_Task(void)
{
}

void BC_HallInterrupt(void)
{
	/* USER CODE BEGIN (Hall_Int,1) */
	/* USER CODE END */
}
