/*
 * Stand-in for kernel32.dll: the six functions TalleVik.CZKEUEMNetClass P/Invokes
 * (CZKEUEMNetClass.cs, region TFT). Callers: CZKEUEMNetClass.PlatformAndVoice.cs waits one second on the
 * current thread; CZKEUEMNetClass.TableBuffers.cs writebuffer() opens c:\logs\teste.txt, writes the
 * outgoing bytes at offset 0, flushes and closes it.
 *
 * Handles: GetCurrentThread gives the pseudo-handle -2, as Windows does. A file handle is the
 * file descriptor plus FILE_TAG, never a bare descriptor; writebuffer() closes it with CloseHandle
 * and wraps it only in a SafeFileHandle that does not own it, to test it for INVALID_HANDLE_VALUE.
 * Failure gives INVALID_HANDLE_VALUE (-1) with errno set.
 *
 * Paths: backslashes become slashes, and a drive prefix "X:" becomes the folder named by the
 * environment variable TALNEVO_DRIVE_ROOT, or "/" when it is unset, as MONO_IOMAP=all does for
 * managed paths: c:\logs\teste.txt is /logs/teste.txt. Like Windows, a missing folder is not
 * created, so the open fails.
 */
#include <ctype.h>
#include <errno.h>
#include <fcntl.h>
#include <limits.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <time.h>
#include <unistd.h>

#define CURRENT_THREAD   ((intptr_t)-2)
#define INVALID_HANDLE   ((intptr_t)-1)
#define FILE_TAG         ((intptr_t)0x4B000000)
#define MAX_FD           0x01000000
#define WAIT_TIMEOUT     0x102
#define WAIT_FAILED      (-1)
#define INFINITE         (-1)
#define GENERIC_READ     0x80000000u
#define GENERIC_WRITE    0x40000000u

/* NativeOverlapped: IntPtr InternalLow, IntPtr InternalHigh, int OffsetLow, int OffsetHigh,
 * IntPtr EventHandle. */
typedef struct {
    uintptr_t internal_low;
    uintptr_t internal_high;
    uint32_t offset_low;
    uint32_t offset_high;
    void *event_handle;
} overlapped_t;

static int handle_fd(intptr_t h)
{
    if (h >= FILE_TAG && h < FILE_TAG + MAX_FD)
        return (int)(h - FILE_TAG);
    errno = EBADF;
    return -1;
}

void *GetCurrentThread(void)
{
    return (void *)CURRENT_THREAD;
}

/* A thread never ends while it waits on itself, so a wait on the current thread always runs
 * for the whole timeout and then reports WAIT_TIMEOUT. Other handles are not waitable here. */
int32_t WaitForSingleObject(void *handle, int32_t milliseconds)
{
    struct timespec left;

    if ((intptr_t)handle != CURRENT_THREAD) {
        errno = EBADF;
        return WAIT_FAILED;
    }
    if (milliseconds == INFINITE) {
        for (;;)
            pause();
    }
    left.tv_sec = (uint32_t)milliseconds / 1000;
    left.tv_nsec = (long)((uint32_t)milliseconds % 1000) * 1000000L;
    while (nanosleep(&left, &left) != 0 && errno == EINTR)
        ;
    return WAIT_TIMEOUT;
}

void *CreateFile(const char *name, int32_t access, int32_t share_mode, void *security,
                 uint32_t disposition, uint32_t flags, void *template_file)
{
    char path[PATH_MAX];
    const char *root = "";
    size_t n;
    int oflags, fd;

    (void)share_mode; (void)security; (void)flags; (void)template_file;
    if (name == NULL) {
        errno = EINVAL;
        return (void *)INVALID_HANDLE;
    }
    if (isalpha((unsigned char)name[0]) && name[1] == ':') {
        root = getenv("TALNEVO_DRIVE_ROOT");
        if (root == NULL)
            root = "";
        name += 2;
    }
    n = (size_t)snprintf(path, sizeof path, "%s%s%s", root,
                         (*root && name[0] != '\\' && name[0] != '/') ? "/" : "", name);
    if (n >= sizeof path) {
        errno = ENAMETOOLONG;
        return (void *)INVALID_HANDLE;
    }
    for (char *p = path; *p; p++)
        if (*p == '\\')
            *p = '/';

    if ((access & GENERIC_READ) && (access & GENERIC_WRITE))
        oflags = O_RDWR;
    else if (access & GENERIC_WRITE)
        oflags = O_WRONLY;
    else
        oflags = O_RDONLY;
    switch (disposition) {
    case 1: oflags |= O_CREAT | O_EXCL; break;  /* CREATE_NEW */
    case 2: oflags |= O_CREAT | O_TRUNC; break; /* CREATE_ALWAYS */
    case 3: break;                              /* OPEN_EXISTING */
    case 4: oflags |= O_CREAT; break;           /* OPEN_ALWAYS */
    case 5: oflags |= O_TRUNC; break;           /* TRUNCATE_EXISTING */
    default:
        errno = EINVAL;
        return (void *)INVALID_HANDLE;
    }
    fd = open(path, oflags | O_CLOEXEC, 0666);
    if (fd < 0)
        return (void *)INVALID_HANDLE;
    if (fd >= MAX_FD) {
        close(fd);
        errno = EMFILE;
        return (void *)INVALID_HANDLE;
    }
    return (void *)(FILE_TAG + fd);
}

/* With an overlapped structure the write starts at its offset, as for a handle opened without
 * FILE_FLAG_OVERLAPPED on Windows; without one it goes at the current position. */
int32_t WriteFile(void *handle, const void *buffer, uint32_t count, uint32_t *written,
                  overlapped_t *overlapped)
{
    int fd = handle_fd((intptr_t)handle);
    uint32_t done = 0;

    if (written)
        *written = 0;
    if (fd < 0 || (buffer == NULL && count > 0))
        return 0;
    if (overlapped) {
        off_t at = (off_t)(((uint64_t)overlapped->offset_high << 32) | overlapped->offset_low);
        if (lseek(fd, at, SEEK_SET) < 0)
            return 0;
    }
    while (done < count) {
        ssize_t w = write(fd, (const char *)buffer + done, count - done);
        if (w < 0) {
            if (errno == EINTR)
                continue;
            break;
        }
        done += (uint32_t)w;
    }
    if (written)
        *written = done;
    return done == count;
}

int32_t FlushFileBuffers(void *handle)
{
    int fd = handle_fd((intptr_t)handle);

    return fd >= 0 && fsync(fd) == 0;
}

int32_t CloseHandle(void *handle)
{
    int fd = handle_fd((intptr_t)handle);

    return fd >= 0 && close(fd) == 0;
}
