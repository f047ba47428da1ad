/*
 * Stand-in for Windows' multimedia library winmm.dll (not on this machine): the desktop's GUITools.PlaySound (EvmeVio.GUI.Controls)
 * calls its PlaySound for the beeps of a measurement's countdown. This is not the library: there is no sound
 * device here, so nothing is played. As the real call with SND_FILENAME, it answers whether the sound file could be
 * opened. Only that call is here.
 * Built by winmm.csproj with gcc into libwinmm.so (Mono finds it for DllImport "winmm.dll").
 */
#include <stdio.h>

int PlaySound(const char *sound, void *module, unsigned int flags)
{
    FILE *file;

    (void)module;
    (void)flags;
    if (sound == NULL || (file = fopen(sound, "rb")) == NULL)
        return 0;
    fclose(file);
    return 1;
}
