/* BlockCommutation.h: interface of the block commutation module */
#ifndef BLOCKCOMMUTATION_H
#define BLOCKCOMMUTATION_H

void BC_Init(void);
void BC_Task(void);
#if DAVECG_ControlAlgoZENNEDEX.HALL
void BC_HallInterrupt(void);
#else
void BC_BemfInterrupt(void);
#endif

#endif
