/* Stand-in for the user32.dll functions the program calls, so that Mono loads this library in
   place of Windows' own. There are no Windows windows here: nothing is found and nothing is shown. */
#include <stddef.h>

int ShowWindow(void *hWnd, int nCmdShow) { return 0; }

/* Device-change notifications: registering gives a handle; no device message is ever sent. */
void *RegisterDeviceNotificationW(void *recipient, void *filter, unsigned flags) { return (void *)1; }
int UnregisterDeviceNotification(void *handle) { return 1; }

/* There is no Windows session to end: the request is accepted and nothing happens. */
int ExitWindowsEx(unsigned flags, unsigned reason) { return 1; }

void *FindWindowW(const void *className, const void *windowName) { return NULL; }

/* The X11 driver places the caret itself: the position is accepted and nothing else is done. */
int SetCaretPos(int x, int y) { return 1; }

/* Power-setting notifications: registering gives a handle; no power message is ever sent. */
void *RegisterPowerSettingNotification(void *recipient, const void *guid, int flags) { return (void *)1; }

/* No Windows shutdown to hold: the reason is accepted and dropped. */
int ShutdownBlockReasonCreate(void *hWnd, const void *reason) { return 1; }
int ShutdownBlockReasonDestroy(void *hWnd) { return 1; }
