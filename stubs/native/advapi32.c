/* Stand-in for the advapi32.dll functions the program calls, so that Mono loads this library in
   place of Windows' own. The process token here holds every privilege asked for. A logon
   succeeds only with the name and password of an account of accounts.h. */
#include <errno.h>
#include <stdint.h>
#include "accounts.h"

#define ERROR_LOGON_FAILURE 1326

int OpenProcessToken(void *process, uint32_t access, void **token) { *token = (void *)1; return 1; }

int LookupPrivilegeValueW(const uint16_t *system, const uint16_t *name, int64_t *luid) { *luid = 19; return 1; }

int AdjustTokenPrivileges(void *token, int disableAll, void *state, uint32_t length, void *previous, uint32_t *returned)
{
    return 1;
}

int LogonUserW(const uint16_t *name, const uint16_t *domain, const uint16_t *password, uint32_t type, uint32_t provider, void **token)
{
    static const uint16_t blank[1] = { 0 };
    credential account;
    for (int i = 0; find_credential("account", i, &account); i++)
        if (utf16_equal(account.name, name ? name : blank, 1) && utf16_equal(account.password, password ? password : blank, 0)) {
            *token = (void *)1;
            return 1;
        }
    *token = NULL;
    errno = ERROR_LOGON_FAILURE;
    return 0;
}
