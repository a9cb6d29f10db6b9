/* Stand-in for the Windows system library user32.dll, which Mono on Linux lacks: the few calls the
   library makes, as a plain stand-in. Messages to a window are not sent; the keyboard is read as
   having no key down; a virtual key gives its digit or lower-case letter. */
#include <stdint.h>
#include <string.h>

typedef struct { int32_t x, y; } POINT;

intptr_t SendMessage(intptr_t hwnd, int msg, int wparam, int lparam) { return 0; }
int ShowWindow(intptr_t hwnd, int cmd) { return 1; }
int GetCursorPos(POINT *point) { point->x = 0; point->y = 0; return 1; }
int WindowFromPoint(POINT point) { return 0; }
int GetKeyboardState(unsigned char *state) { memset(state, 0, 256); return 1; }

/* Writes the character of a digit, number pad or letter key and returns 1; 0 otherwise. Shaped as
   the library declares it: the text buffer comes as a narrow string and no buffer size is passed. */
int ToUnicode(unsigned int vk, unsigned int scan, const unsigned char *state, char *buffer, unsigned int flags)
{
    char c = 0;
    if (vk >= 0x30 && vk <= 0x39) c = (char)vk;
    else if (vk >= 0x60 && vk <= 0x69) c = (char)('0' + vk - 0x60);
    else if (vk >= 0x41 && vk <= 0x5A) c = (char)(vk + 32);
    if (c == 0) return 0;
    buffer[0] = c;
    buffer[1] = 0;
    return 1;
}
