#include <stdio.h>
#include "demo.h"

int main(void)
{
	printf("%s\n", GREETING);
	return 0;
}
