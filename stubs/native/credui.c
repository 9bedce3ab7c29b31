/* Stand-in for the credui.dll functions that WindowsLogonUser calls: the Windows credential dialog
   answers with the "typed" line of accounts.h, as if the user had typed that name and password and
   pressed OK; with nothing typed the dialog counts as cancelled. The packed answer is the name and
   the password, each ending with a NUL, in memory the caller frees with CoTaskMemFree. */
#include <errno.h>
#include "accounts.h"

#define ERROR_INSUFFICIENT_BUFFER 122
#define ERROR_CANCELLED 1223

uint32_t CredUIPromptForWindowsCredentialsW(void *info, uint32_t authError, uint32_t *package, const void *inBuffer,
                                            uint32_t inSize, void **outBuffer, uint32_t *outSize, int32_t *save, uint32_t flags)
{
    credential typed;
    *outBuffer = NULL;
    *outSize = 0;
    if (!find_credential("typed", 0, &typed)) return ERROR_CANCELLED;
    int name = utf16_length(typed.name) + 1, password = utf16_length(typed.password) + 1;
    uint16_t *packed = malloc((name + password) * sizeof(uint16_t));
    memcpy(packed, typed.name, name * sizeof(uint16_t));
    memcpy(packed + name, typed.password, password * sizeof(uint16_t));
    *outBuffer = packed;
    *outSize = (name + password) * sizeof(uint16_t);
    return 0;
}

/* Copies one NUL-ended string into a buffer of max characters; 0 when it does not fit. */
static int unpack(const uint16_t *from, uint16_t *to, int32_t *max)
{
    int length = utf16_length(from) + 1;
    if (length > *max) { *max = length; return 0; }
    memcpy(to, from, length * sizeof(uint16_t));
    *max = length;
    return 1;
}

int32_t CredUnPackAuthenticationBufferW(uint32_t flags, const uint16_t *buffer, uint32_t size, uint16_t *user, int32_t *userMax,
                                        uint16_t *domain, int32_t *domainMax, uint16_t *password, int32_t *passwordMax)
{
    static const uint16_t none[1] = { 0 };
    if (!unpack(buffer, user, userMax) || !unpack(none, domain, domainMax)
        || !unpack(buffer + utf16_length(buffer) + 1, password, passwordMax)) {
        errno = ERROR_INSUFFICIENT_BUFFER;
        return 0;
    }
    return 1;
}
