/* Stand-in for Windows' user32.dll (the desktop) and winmm.dll (the sound device), which Mono
 * lacks. The program's App.config maps both names here with <dllmap>. Each call answers success
 * and does nothing else. */
#include <stdint.h>

int RegisterHotKey(void *hWnd, int id, unsigned int fsModifiers, unsigned int vk) { return 1; }
int UnregisterHotKey(void *hWnd, int id) { return 1; }
intptr_t SendMessageW(intptr_t hWnd, unsigned int Msg, intptr_t wParam, intptr_t lParam) { return 0; }
intptr_t SendMessage(intptr_t hWnd, int Msg, intptr_t wParam, intptr_t lParam) { return 0; }
int PlaySoundA(void *pszSound, void *hmod, unsigned int fdwSound) { return 1; }
