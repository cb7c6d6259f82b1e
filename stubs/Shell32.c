/* Stand-in for Windows' Shell32.dll, which this machine does not have: it exports
   ExtractIconExW with the same signature and reports that the file holds no icon. */
#include <stdint.h>

int ExtractIconExW(const uint16_t *file, int index, void **large, void **small, unsigned int count)
{
    if (large) *large = 0;
    if (small) *small = 0;
    return 0;
}
