/*
 * user32.c - a stand-in for Windows' user32.dll, for machines without it (Linux under Mono):
 * there is no Windows desktop shell and no Program Manager window here, so there is nothing to
 * find or attach to. Mono resolves [DllImport("user32.dll")] to libuser32.so on LD_LIBRARY_PATH;
 * build it with `make -C stubs`.
 *
 * Each function does nothing but write its name and arguments to stderr.
 */

#include <stdio.h>

#define STR(s) ((s) ? (s) : "(null)")

/* Finds no window: returns NULL. CharSet.Auto strings arrive as UTF-8 under Mono. */
void *FindWindow(const char *className, const char *windowName)
{
    fprintf(stderr, "user32 stub: FindWindow(className=%s, windowName=%s) -> NULL\n",
            STR(className), STR(windowName));
    return NULL;
}

/* Leaves the window where it is and returns NULL (no previous parent known). */
void *SetParent(void *child, void *newParent)
{
    fprintf(stderr, "user32 stub: SetParent(child=%p, newParent=%p) -> NULL\n", child, newParent);
    return NULL;
}

/* Returns NULL: there is no device context to give. */
void *GetDC(unsigned short hwnd)
{
    fprintf(stderr, "user32 stub: GetDC(hwnd=%u) -> NULL\n", (unsigned int)hwnd);
    return NULL;
}

/* Releases nothing, as GetDC gave none: returns 1 (released), as Windows does on success. */
int ReleaseDC(void *hwnd, void *hdc)
{
    fprintf(stderr, "user32 stub: ReleaseDC(hwnd=%p, hdc=%p) -> 1\n", hwnd, hdc);
    return 1;
}
