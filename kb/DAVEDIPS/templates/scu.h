/* System control unit of MCU8 */
#ifndef SCU_H
#define SCU_H

#define SCU_CLOCK_MHZ   @CLOCK@
#define SCU_OSC_@OSC@
#define SCU_MODE_@MODE@
#define SCU_WDT_ENABLE  "@WDT_EN@"

#endif
