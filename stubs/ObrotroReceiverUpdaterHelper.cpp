// Stand-in for the maker's native updater helper (ObrotroReceiverUpdaterHelper.dll), which can't
// be had here. It holds only what the updater calls: WriteUILog, which writes each line to
// standard error.
#include <cstdio>

extern "C" void WriteUILog(const char16_t* log) {
  // UTF-16 in, UTF-8 out.
  for (const char16_t* p = log; p && *p; ++p) {
    unsigned c = *p;
    if (c >= 0xD800 && c < 0xDC00 && p[1] >= 0xDC00 && p[1] < 0xE000) c = 0x10000 + ((c - 0xD800) << 10) + (*++p - 0xDC00);
    if (c < 0x80) {
      fputc(c, stderr);
    } else if (c < 0x800) {
      fputc(0xC0 | c >> 6, stderr);
      fputc(0x80 | (c & 0x3F), stderr);
    } else if (c < 0x10000) {
      fputc(0xE0 | c >> 12, stderr);
      fputc(0x80 | (c >> 6 & 0x3F), stderr);
      fputc(0x80 | (c & 0x3F), stderr);
    } else {
      fputc(0xF0 | c >> 18, stderr);
      fputc(0x80 | (c >> 12 & 0x3F), stderr);
      fputc(0x80 | (c >> 6 & 0x3F), stderr);
      fputc(0x80 | (c & 0x3F), stderr);
    }
  }
  fputc('\n', stderr);
  fflush(stderr);
}
