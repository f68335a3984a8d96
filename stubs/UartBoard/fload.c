/*
 * Stand-in for XC800_FLOAD.exe, the flash loader that the UART panel's serial download (UARTControlPanel
 * FloadDownloader) runs as ".\Fload\XC800_FLOAD.exe -C port -BR baud -f image -d 0 -m FLASH ...".
 * The real loader programs the board's flash through its boot loader on that port. Here the
 * board's flash is the file "<port>.flash" beside the simulated board's port: the Intel HEX
 * image is checked record by record (length, type, checksum) and its data bytes are written at
 * their addresses. Without -f the loader only resets the board. Exit codes as the panel reads
 * them: 0 success, 1 failure (a bad image or port), 2 an unknown error (bad arguments).
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define FLASH_SIZE 0x10000

static int hex_byte(const char *p)
{
	unsigned int v;
	if (sscanf(p, "%2x", &v) != 1)
		return -1;
	return (int)v;
}

/* Programs the image into flash[]; returns 0, or -1 at the first bad record. */
static int program(FILE *in, unsigned char *flash)
{
	char line[600];
	int base = 0, eof = 0;
	while (!eof && fgets(line, sizeof line, in)) {
		int len, addr, type, sum, i;
		if (line[0] == '\r' || line[0] == '\n')
			continue;
		if (line[0] != ':' || strlen(line) < 11)
			return -1;
		len = hex_byte(line + 1);
		addr = (hex_byte(line + 3) << 8) | hex_byte(line + 5);
		type = hex_byte(line + 7);
		if (len < 0 || type < 0 || (int)strlen(line) < 11 + 2 * len)
			return -1;
		sum = len + (addr >> 8) + (addr & 0xFF) + type;
		for (i = 0; i <= len; i++) {
			int b = hex_byte(line + 9 + 2 * i);
			if (b < 0)
				return -1;
			sum += b;
		}
		if ((sum & 0xFF) != 0)
			return -1;
		switch (type) {
		case 0:
			for (i = 0; i < len; i++)
				flash[(base + addr + i) % FLASH_SIZE] = (unsigned char)hex_byte(line + 9 + 2 * i);
			break;
		case 1:
			eof = 1;
			break;
		case 2:
			base = ((hex_byte(line + 9) << 8) | hex_byte(line + 11)) << 4;
			break;
		}
	}
	return eof ? 0 : -1;
}

int main(int argc, char **argv)
{
	const char *port = NULL, *image = NULL;
	char flash_path[4096];
	static unsigned char flash[FLASH_SIZE];
	FILE *in, *out;
	int i;

	for (i = 1; i < argc - 1; i++) {
		if (!strcmp(argv[i], "-C"))
			port = argv[++i];
		else if (!strcmp(argv[i], "-f"))
			image = argv[++i];
	}
	if (!port)
		return 2;
	snprintf(flash_path, sizeof flash_path, "%s.flash", port);
	if (!image) {
		printf("fload: board on %s reset\n", port);
		return 0;
	}
	in = fopen(image, "r");
	if (!in)
		return 1;
	memset(flash, 0xFF, sizeof flash);
	out = fopen(flash_path, "rb");
	if (out) {
		if (fread(flash, 1, sizeof flash, out) != sizeof flash)
			memset(flash, 0xFF, sizeof flash);
		fclose(out);
	}
	if (program(in, flash)) {
		fclose(in);
		fprintf(stderr, "fload: bad record in %s\n", image);
		return 1;
	}
	fclose(in);
	out = fopen(flash_path, "wb");
	if (!out || fwrite(flash, 1, sizeof flash, out) != sizeof flash)
		return 1;
	fclose(out);
	printf("fload: %s programmed into %s\n", image, flash_path);
	return 0;
}
