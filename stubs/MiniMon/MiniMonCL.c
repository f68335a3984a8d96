/* Stand-in for MiniMonCL.exe, the command-line monitor of the MiniMon debugger that MiniIDE (NormeMex)
   runs for Run and DownLoad with a command file on stdin. The target is the machine itself:
     load <file>      the program to work on
     run [arguments]  runs it; its output follows, then its exit code
     download <dir>   copies it into the folder
     quit             stops; '#' lines and blank lines are skipped
   Exit code 1 when a command fails. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <sys/wait.h>

static char program[4096];

static int copy_file(const char *from, const char *to)
{
	FILE *in = fopen(from, "rb"), *out;
	char buf[8192];
	size_t n;
	if (!in)
		return -1;
	out = fopen(to, "wb");
	if (!out) {
		fclose(in);
		return -1;
	}
	while ((n = fread(buf, 1, sizeof buf, in)) > 0)
		fwrite(buf, 1, n, out);
	fclose(in);
	return fclose(out) == 0 ? chmod(to, 0755) : -1;
}

int main(void)
{
	char line[4096], cmd[8192], target[8192];
	int failed = 0;
	while (fgets(line, sizeof line, stdin)) {
		char *arg;
		line[strcspn(line, "\r\n")] = 0;
		if (line[0] == 0 || line[0] == '#')
			continue;
		arg = strchr(line, ' ');
		if (arg)
			*arg++ = 0;
		else
			arg = line + strlen(line);
		if (strcmp(line, "load") == 0) {
			snprintf(program, sizeof program, "%s", arg);
			printf("MiniMon: loaded %s\n", program);
		} else if (strcmp(line, "run") == 0 && program[0]) {
			int rc;
			printf("MiniMon: running %s\n", program);
			fflush(stdout);
			snprintf(cmd, sizeof cmd, "\"%s\" %s", program, arg);
			rc = system(cmd);
			rc = WIFEXITED(rc) ? WEXITSTATUS(rc) : -1;
			printf("MiniMon: program exited with code %d\n", rc);
		} else if (strcmp(line, "download") == 0 && program[0]) {
			const char *name = strrchr(program, '/');
			mkdir(arg, 0755);
			snprintf(target, sizeof target, "%s/%s", arg, name ? name + 1 : program);
			if (copy_file(program, target) == 0) {
				printf("MiniMon: downloaded %s to %s\n", program, arg);
			} else {
				printf("MiniMon: error: cannot download %s to %s\n", program, arg);
				failed = 1;
			}
		} else if (strcmp(line, "quit") == 0) {
			break;
		} else {
			printf("MiniMon: error: %s %s: unknown command or no program loaded\n", line, arg);
			failed = 1;
		}
		fflush(stdout);
	}
	return failed;
}
