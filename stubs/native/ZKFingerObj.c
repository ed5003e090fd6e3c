/*
 * Stand-in for ZKFingerObj.dll, the fingerprint-template helper that TalleVik.CZKEUEMNetClass
 * P/Invokes: TestTemplate_, TestTemplate41_, SetBiokeyTemplateLen_, BiokeyTemplateLength_.
 * Callers: CZKEUEMNetClass.OpLogAndFiles.cs (FPTempConvert*), .SsrTemplates.cs
 * (SSR_Z_SetUserTmp*), .KeyClashAndCards.cs (Z_FPTempLength), .WorkCodesEx.cs (Z_SetUserTmpEx).
 *
 * Template layout (chosen here; the callers need a length that can be read from the bytes, a
 * template that can be cut short, and that a version-10 template is not taken for this kind):
 *   bytes 0-1    signature 0x42 0x4B ("BK")
 *   bytes 2-3    total length L, little-endian, header included; 7 <= L <= 1984
 *   bytes 4-5    checksum: sum of bytes 6..L-1 modulo 65536, little-endian
 *   bytes 6..L-1 feature data
 * 1984 = 2048 - 64: the callers' result buffers hold 2048 bytes and a copy may start up to 64
 * bytes in. Anything else (bad signature, length or checksum) is not a template: result 0.
 * The arrays passed in must hold at least L bytes.
 */
#include <stdint.h>
#include <string.h>

#define HEADER     6
#define MIN_LEN    (HEADER + 1)
#define MAX_LEN    1984
#define MAX_OFFSET 64

static unsigned checksum(const uint8_t *t, int len)
{
    unsigned sum = 0;

    for (int i = HEADER; i < len; i++)
        sum += t[i];
    return sum & 0xFFFF;
}

/* Length of a valid template, or 0. */
static int template_length(const uint8_t *t)
{
    int len;

    if (t == NULL || t[0] != 0x42 || t[1] != 0x4B)
        return 0;
    len = t[2] | (t[3] << 8);
    if (len < MIN_LEN || len > MAX_LEN)
        return 0;
    if (checksum(t, len) != (unsigned)(t[4] | (t[5] << 8)))
        return 0;
    return len;
}

static int copy_template(const uint8_t *t, uint8_t *result, int offset)
{
    int len = template_length(t);

    if (len == 0 || result == NULL)
        return 0;
    memmove(result + offset, t, (size_t)len);
    return len;
}

/* Checks ATemplate and copies it to the start of AResult; returns its length, 0 if invalid. */
int32_t TestTemplate_(const uint8_t *tmpl, uint8_t *result)
{
    return copy_template(tmpl, result, 0);
}

/* As TestTemplate_, but the copy starts after the header the caller reserves in AResult: its
 * first four bytes hold that header's length as a little-endian int (5, 6 or 28 in the callers,
 * 0 in a fresh buffer). A value outside 0..64 is not a header length (say, an old template left
 * in the buffer) and counts as 0. AResult is left untouched when ATemplate is invalid. */
int32_t TestTemplate41_(const uint8_t *tmpl, uint8_t *result)
{
    int32_t offset;

    if (result == NULL)
        return 0;
    offset = (int32_t)((uint32_t)result[0] | (uint32_t)result[1] << 8 |
                       (uint32_t)result[2] << 16 | (uint32_t)result[3] << 24);
    if (offset < 0 || offset > MAX_OFFSET)
        offset = 0;
    return copy_template(tmpl, result, offset);
}

/* Length of the template, 0 if it is not a valid one. */
int32_t BiokeyTemplateLength_(const uint8_t *tmpl)
{
    return template_length(tmpl);
}

/* Cuts the template in place to Len bytes: the feature data past Len is dropped (zeroed), and
 * the length and checksum are rewritten. Returns the new length; the old one when Len is not
 * shorter; 0 when the template is invalid or Len leaves no feature data. */
int32_t SetBiokeyTemplateLen_(uint8_t *tmpl, int32_t len)
{
    int old = template_length(tmpl);
    unsigned sum;

    if (old == 0 || len < MIN_LEN)
        return 0;
    if (len >= old)
        return old;
    memset(tmpl + len, 0, (size_t)(old - len));
    sum = checksum(tmpl, len);
    tmpl[2] = (uint8_t)(len & 0xFF);
    tmpl[3] = (uint8_t)(len >> 8);
    tmpl[4] = (uint8_t)(sum & 0xFF);
    tmpl[5] = (uint8_t)(sum >> 8);
    return len;
}
