/* Stand-in for Windows' user32.dll, for Mono on Linux: only the two calls that
 * DynamicEdit_MouseWheel makes. It knows of no windows: FindWindow finds none (returns 0),
 * GetWindowRect fails (returns 0) and leaves the rectangle as it is. The build compiles it
 * into libuser32.so beside DynamicEdit.exe, where Mono looks when the code asks for user32.dll. */
#include <stddef.h>

void *FindWindow(const char *lpClassName, const char *lpWindowName)
{
    (void)lpClassName;
    (void)lpWindowName;
    return NULL;
}

int GetWindowRect(void *hwnd, int *lpRect)
{
    (void)hwnd;
    (void)lpRect;
    return 0;
}
