/* Interrupt system of MCU8: level (0 = not interrupting) and group of each source */
const unsigned char INT_LEVEL[5] = { @IRQ:ADC:L@, @IRQ:T0:L@, @IRQ:T1:L@, @IRQ:EX0:L@, @IRQ:UART:L@ };
const unsigned char INT_GROUP[5] = { @IRQ:ADC:G@, @IRQ:T0:G@, @IRQ:T1:G@, @IRQ:EX0:G@, @IRQ:UART:G@ };
const unsigned char EX0_DIR = @EX0_DIR@;
const unsigned char INT_TIMER_CLOCK_MHZ = @INT_CLK@;
