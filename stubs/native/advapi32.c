/* Stand-in for the advapi32.dll functions the program calls, so that Mono loads this library in
   place of Windows' own. The process token here holds every privilege asked for. */
#include <stdint.h>

int OpenProcessToken(void *process, uint32_t access, void **token) { *token = (void *)1; return 1; }

int LookupPrivilegeValueW(const uint16_t *system, const uint16_t *name, int64_t *luid) { *luid = 19; return 1; }

int AdjustTokenPrivileges(void *token, int disableAll, void *state, uint32_t length, void *previous, uint32_t *returned)
{
    return 1;
}
