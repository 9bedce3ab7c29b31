/* Stand-in for the user32.dll functions the program calls, so that Mono loads this library in
   place of Windows' own. There are no Windows windows here: nothing is found and nothing is shown. */
#include <stddef.h>

int ShowWindow(void *hWnd, int nCmdShow) { return 0; }

/* The X11 driver places the caret itself: the position is accepted and nothing else is done. */
int SetCaretPos(int x, int y) { return 1; }
