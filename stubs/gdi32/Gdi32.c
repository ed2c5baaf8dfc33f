/*
 * Stand-in for Windows' Gdi32.dll, which Mono on Linux does not have. fExportData and
 * fInsertChapterList call CreateRoundRectRgn for their window shape; this returns a plain
 * rectangular region of libgdiplus (no rounded corners), the handle that Mono's
 * Region.FromHrgn takes. Built as libGdi32.so, where Mono looks for "Gdi32.dll".
 */
#include <dlfcn.h>

typedef struct { int X, Y, Width, Height; } GpRect;
typedef int (*CreateRegionRectI)(const GpRect *rect, void **region);

void *CreateRoundRectRgn(int left, int top, int right, int bottom, int widthEllipse, int heightEllipse)
{
    void *gdiplus = dlopen("libgdiplus.so.0", RTLD_LAZY);
    CreateRegionRectI create = gdiplus ? (CreateRegionRectI)dlsym(gdiplus, "GdipCreateRegionRectI") : 0;
    GpRect rect = { left, top, right - left, bottom - top };
    void *region = 0;
    if (create)
        create(&rect, &region);
    return region;
}
