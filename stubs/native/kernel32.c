/* Stand-in for the kernel32.dll functions the program calls, so that Mono loads this library in
   place of Windows' own (see the dllmap in the programs' .config files). There is no console
   window to find. */
#include <stddef.h>

void *GetConsoleWindow(void) { return NULL; }

/* There is no Windows shutdown order here: the level is accepted. */
int SetProcessShutdownParameters(unsigned level, unsigned flags) { return 1; }

/* The handles the stand-ins give (a logon token) hold nothing to free. */
int CloseHandle(void *handle) { return 1; }
