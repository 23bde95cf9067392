/* Stand-in for the C and C++ runtimes' heap (operator new and delete, new[] and delete[], free,
 * malloc) that the engine's code calls through DllImport. The engine keeps pointers in 32-bit
 * slots, so every block comes from one region mapped below 4 GB. Blocks carry their size in a
 * header; freed blocks go on a list per size (rounded to 16 bytes) and are handed out again. */
#include <stdint.h>
#include <string.h>
#include <sys/mman.h>

#define REGION_BASE ((void *)0x10000000)
#define REGION_SIZE ((size_t)512 << 20)
#define CLASSES 256

static uint8_t *region, *top;
static void *free_lists[CLASSES];

static size_t round16(size_t size) { return (size + 15) & ~(size_t)15; }

void *engine_new(uint32_t size)
{
    size_t total = round16(size ? size : 1) + 16;
    size_t cls = total / 16;
    uint8_t *block;
    if (cls < CLASSES && free_lists[cls]) {
        block = free_lists[cls];
        free_lists[cls] = *(void **)(block + 16);
    } else {
        if (!region) {
            region = mmap(REGION_BASE, REGION_SIZE, PROT_READ | PROT_WRITE,
                          MAP_PRIVATE | MAP_ANONYMOUS, -1, 0);
            if (region == MAP_FAILED || (uintptr_t)region + REGION_SIZE > 0x100000000ull)
                return 0;
            top = region;
        }
        if (top + total > region + REGION_SIZE)
            return 0;
        block = top;
        top += total;
    }
    *(size_t *)block = total;
    memset(block + 16, 0, total - 16);
    return block + 16;
}

void engine_delete(void *pointer)
{
    if (!pointer)
        return;
    uint8_t *block = (uint8_t *)pointer - 16;
    size_t cls = *(size_t *)block / 16;
    if (cls < CLASSES) {
        *(void **)pointer = free_lists[cls];
        free_lists[cls] = block;
    }
}
