/*
 * Stand-in for the Windows user32.dll keyboard-layout functions that 037
 * AlraLio.Utility.Keyboard.VirtualKeyboardMapper P/Invokes (036's international on-screen keyboard
 * builds its key labels through it). Mono finds libuser32.so beside the assembly for "user32" and
 * "user32.dll"; no dllmap is needed.
 * The only layout is US English (HKL 0x04090409, KLID "00000409"): VkKeyScan, MapVirtualKey(Ex)
 * (MAPVK_VK_TO_VSC, MAPVK_VSC_TO_VK; set-1 scan codes) and ToUnicode work from its table: no
 * modifier, Shift (Caps Lock for letters), Ctrl (control characters); Ctrl+Alt gives nothing (no
 * AltGr characters in US English); no dead keys.
 * keybd_event does not inject anything into X: it only records each key's down state and the
 * toggle state of Caps/Num/Scroll Lock, which GetKeyState reports (high bit down, low bit toggled).
 * So keys pressed on the on-screen keyboard type nothing into its text box here.
 * Not here: the other user32 functions the solution imports (037 ProcessUtility's window
 * functions, 001's WindowFromPoint); they give EntryPointNotFoundException.
 */
#include <stdint.h>
#include <stdlib.h>

#define HKL_US 0x04090409
#define VK_BACK 0x08
#define VK_TAB 0x09
#define VK_RETURN 0x0D
#define VK_SHIFT 0x10
#define VK_CONTROL 0x11
#define VK_MENU 0x12
#define VK_CAPITAL 0x14
#define VK_ESCAPE 0x1B
#define VK_SPACE 0x20
#define VK_NUMLOCK 0x90
#define VK_SCROLL 0x91
#define VK_LSHIFT 0xA0
#define VK_RSHIFT 0xA1
#define VK_LCONTROL 0xA2
#define VK_RCONTROL 0xA3
#define VK_LMENU 0xA4
#define VK_RMENU 0xA5
#define KEYEVENTF_KEYUP 0x0002

/* One key: virtual key, set-1 scan code, character with no modifier, with Shift, with Ctrl. */
typedef struct { uint8_t vk, scan; uint16_t normal, shift, ctrl; } Key;

static const Key g_keys[] = {
    { 0xC0, 0x29, '`', '~', 0 }, { '1', 0x02, '1', '!', 0 }, { '2', 0x03, '2', '@', 0 },
    { '3', 0x04, '3', '#', 0 }, { '4', 0x05, '4', '$', 0 }, { '5', 0x06, '5', '%', 0 },
    { '6', 0x07, '6', '^', 0x1E }, { '7', 0x08, '7', '&', 0 }, { '8', 0x09, '8', '*', 0 },
    { '9', 0x0A, '9', '(', 0 }, { '0', 0x0B, '0', ')', 0 }, { 0xBD, 0x0C, '-', '_', 0x1F },
    { 0xBB, 0x0D, '=', '+', 0 }, { VK_BACK, 0x0E, '\b', '\b', 0x7F }, { VK_TAB, 0x0F, '\t', '\t', 0 },
    { 'Q', 0x10, 'q', 'Q', 0 }, { 'W', 0x11, 'w', 'W', 0 }, { 'E', 0x12, 'e', 'E', 0 },
    { 'R', 0x13, 'r', 'R', 0 }, { 'T', 0x14, 't', 'T', 0 }, { 'Y', 0x15, 'y', 'Y', 0 },
    { 'U', 0x16, 'u', 'U', 0 }, { 'I', 0x17, 'i', 'I', 0 }, { 'O', 0x18, 'o', 'O', 0 },
    { 'P', 0x19, 'p', 'P', 0 }, { 0xDB, 0x1A, '[', '{', 0x1B }, { 0xDD, 0x1B, ']', '}', 0x1D },
    { 0xDC, 0x2B, '\\', '|', 0x1C }, { 'A', 0x1E, 'a', 'A', 0 }, { 'S', 0x1F, 's', 'S', 0 },
    { 'D', 0x20, 'd', 'D', 0 }, { 'F', 0x21, 'f', 'F', 0 }, { 'G', 0x22, 'g', 'G', 0 },
    { 'H', 0x23, 'h', 'H', 0 }, { 'J', 0x24, 'j', 'J', 0 }, { 'K', 0x25, 'k', 'K', 0 },
    { 'L', 0x26, 'l', 'L', 0 }, { 0xBA, 0x27, ';', ':', 0 }, { 0xDE, 0x28, '\'', '"', 0 },
    { VK_RETURN, 0x1C, '\r', '\r', '\n' }, { 'Z', 0x2C, 'z', 'Z', 0 }, { 'X', 0x2D, 'x', 'X', 0 },
    { 'C', 0x2E, 'c', 'C', 0 }, { 'V', 0x2F, 'v', 'V', 0 }, { 'B', 0x30, 'b', 'B', 0 },
    { 'N', 0x31, 'n', 'N', 0 }, { 'M', 0x32, 'm', 'M', 0 }, { 0xBC, 0x33, ',', '<', 0 },
    { 0xBE, 0x34, '.', '>', 0 }, { 0xBF, 0x35, '/', '?', 0 }, { VK_SPACE, 0x39, ' ', ' ', ' ' },
    { VK_ESCAPE, 0x01, 0x1B, 0x1B, 0x1B }, { VK_SHIFT, 0x2A, 0, 0, 0 }, { VK_CONTROL, 0x1D, 0, 0, 0 },
    { VK_MENU, 0x38, 0, 0, 0 }, { VK_CAPITAL, 0x3A, 0, 0, 0 }, { VK_RSHIFT, 0x36, 0, 0, 0 },
};
#define NKEYS (sizeof(g_keys) / sizeof(g_keys[0]))

/* Per virtual key: 0x80 = down, 0x01 = toggled (as in GetKeyboardState). */
static uint8_t g_state[256];

static const Key* FindVk(int vk)
{
    for (size_t i = 0; i < NKEYS; i++)
        if (g_keys[i].vk == vk)
            return &g_keys[i];
    return NULL;
}

/* The character of a key under the given modifiers; 0 if it gives none. */
static uint16_t Translate(const Key* k, int shift, int ctrl, int alt, int caps)
{
    if (ctrl && alt)
        return 0;
    if (ctrl)
        return (k->vk >= 'A' && k->vk <= 'Z') ? (uint16_t)(k->vk - 'A' + 1) : k->ctrl;
    if (alt)
        return 0;
    if (caps && k->vk >= 'A' && k->vk <= 'Z')
        shift = !shift;
    return shift ? k->shift : k->normal;
}

/* Low byte = virtual key, high byte = shift state (1 Shift, 2 Ctrl); -1 when no key gives ch.
 * Keys are searched in table order, each key's columns together, then Ctrl+letter. */
short VkKeyScan(uint8_t ch)
{
    if (ch == 0)
        return -1;
    for (size_t i = 0; i < NKEYS; i++)
    {
        if (g_keys[i].normal == ch)
            return g_keys[i].vk;
        if (g_keys[i].shift == ch)
            return (short)(0x100 | g_keys[i].vk);
        if (g_keys[i].ctrl == ch)
            return (short)(0x200 | g_keys[i].vk);
    }
    return (ch >= 1 && ch <= 26) ? (short)(0x200 | ('A' + ch - 1)) : -1;
}

/* MAPVK_VK_TO_VSC (0) and MAPVK_VSC_TO_VK (1); 0 when there is no translation. */
int MapVirtualKey(int code, int type)
{
    for (size_t i = 0; i < NKEYS; i++)
    {
        if (type == 0 && g_keys[i].vk == code)
            return g_keys[i].scan;
        if (type == 1 && g_keys[i].scan == code)
            return g_keys[i].vk;
    }
    return 0;
}

int MapVirtualKeyEx(int code, int type, int hkl)
{
    (void)hkl;
    return MapVirtualKey(code, type);
}

int GetKeyboardLayout(int thread)
{
    (void)thread;
    return HKL_US;
}

/* Only US English ("00000409") can be loaded. */
int LoadKeyboardLayout(const char* klid, int flags)
{
    (void)flags;
    return (klid != NULL && strtoul(klid, NULL, 16) == 0x409) ? HKL_US : 0;
}

int UnloadKeyboardLayout(int hkl)
{
    return hkl == HKL_US;
}

/* Returns the previous layout; HKL_NEXT (1) and HKL_PREV (0) stay on the only layout. */
int ActivateKeyboardLayout(int hkl, int flags)
{
    (void)flags;
    return (hkl == HKL_US || hkl == 0 || hkl == 1) ? HKL_US : 0;
}

/* Writes the key's character (NUL-terminated when there is room); returns the count written. */
int ToUnicode(int vk, int scan, const uint8_t* ks, uint16_t* buf, int cch, int flags)
{
    (void)scan;
    (void)flags;
    const Key* k = FindVk(vk);
    if (k == NULL || ks == NULL || buf == NULL || cch < 1)
        return 0;
    uint16_t ch = Translate(k,
        (ks[VK_SHIFT] | ks[VK_LSHIFT] | ks[VK_RSHIFT]) & 0x80,
        (ks[VK_CONTROL] | ks[VK_LCONTROL] | ks[VK_RCONTROL]) & 0x80,
        (ks[VK_MENU] | ks[VK_LMENU] | ks[VK_RMENU]) & 0x80,
        ks[VK_CAPITAL] & 1);
    if (ch == 0)
        return 0;
    buf[0] = ch;
    if (cch > 1)
        buf[1] = 0;
    return 1;
}

/* Records the key's state only (see the header); Lock keys toggle on the press. */
void keybd_event(uint8_t vk, uint8_t scan, int flags, int extra)
{
    (void)scan;
    (void)extra;
    if (flags & KEYEVENTF_KEYUP)
    {
        g_state[vk] &= (uint8_t)~0x80;
        return;
    }
    if (!(g_state[vk] & 0x80) && (vk == VK_CAPITAL || vk == VK_NUMLOCK || vk == VK_SCROLL))
        g_state[vk] ^= 1;
    g_state[vk] |= 0x80;
}

short GetKeyState(int vk)
{
    uint8_t s = g_state[vk & 0xFF];
    return (short)(((s & 0x80) ? 0x8000 : 0) | (s & 1));
}
