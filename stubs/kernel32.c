/* Stand-in for the Windows kernel32 entry point that the program reaches under Mono on Linux:
   GetShortPathName (src/EvviTor/System_functions.cs, Short_path), which File_path.cs calls when
   a file is not found under its long name. Linux has no 8.3 names: the short path of an existing file is its path;
   for a path that does not exist it fails (0), as on Windows. Built by Main_plasma_tides.csproj next to the exe;
   Main_plasma_tides.exe.config (App.config) maps kernel32.dll to it. Strings are UTF-16, as Mono marshals
   CharSet.Unicode. */
#include <stdint.h>
#include <stdlib.h>
#include <unistd.h>

static char *utf8_of(const uint16_t *s, int n) {
	char *r = malloc(3 * n + 1), *p = r;
	for (int i = 0; i < n; i++) {
		uint16_t c = s[i];
		if (c < 0x80) *p++ = (char)c;
		else if (c < 0x800) { *p++ = 0xC0 | c >> 6; *p++ = 0x80 | (c & 0x3F); }
		else { *p++ = 0xE0 | c >> 12; *p++ = 0x80 | (c >> 6 & 0x3F); *p++ = 0x80 | (c & 0x3F); }
	}
	*p = 0;
	return r;
}

int GetShortPathName(const uint16_t *path, uint16_t *buffer, int length) {
	int n = 0;
	while (path[n]) n++;
	char *name = utf8_of(path, n);
	int exists = access(name, F_OK) == 0;
	free(name);
	if (!exists) return 0;
	if (buffer == 0 || length <= n) return n + 1;
	for (int i = 0; i <= n; i++) buffer[i] = path[i];
	return n;
}
