/*
 * winmm.c - a stand-in for Windows' winmm.dll, for machines that have neither winmm.dll nor a
 * sound device (Linux under Mono). Mono resolves [DllImport("winmm.dll")] to libwinmm.so on
 * LD_LIBRARY_PATH; build it with `make -C stubs`.
 *
 * PlaySound plays nothing. It writes the sound name and flags it was given to stderr, so a run
 * shows when the program starts (name, flags) and stops ("(null)", 0) its alarm sound.
 */

#include <stdio.h>

/* CharSet.Auto strings arrive here as UTF-8 under Mono. Returns 1 (TRUE, success). */
int PlaySound(const char *sound, void *module, unsigned int flags)
{
    fprintf(stderr, "winmm stub: PlaySound(sound=%s, module=%p, flags=0x%08X)\n",
            sound ? sound : "(null)", module, flags);
    return 1;
}
