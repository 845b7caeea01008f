/*
 * Stand-in for Windows host features that Debian's Mono lacks, loaded as a Mono profiler
 * (mono --profile=winhost, with this library as libmono-profiler-winhost.so on LD_LIBRARY_PATH):
 * - User32's SendMessage, handed to WinHost.Host.SendMessage in WinHost.dll beside this library;
 * - SerialPort.Open is watched, and the opened port handed to WinHost.Host.PortOpened, which raises
 *   DataReceived and notices device changes;
 * - MonoPosixHelper's set_signal, which takes a port without modem lines (a pseudo-terminal) as
 *   success instead of failing Open;
 * - the end of a dialog's message loop (Mono's Application.RunLoop with Modal true) is handed to
 *   WinHost.Host.ModalLoopEnded, which ends the thread's loop once its main window is gone.
 * The program's own code does not name it.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <libgen.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/ioctl.h>
#include <termios.h>
#include <mono/metadata/appdomain.h>
#include <mono/metadata/assembly.h>
#include <mono/metadata/class.h>
#include <mono/metadata/loader.h>
#include <mono/metadata/object.h>
#include <mono/metadata/profiler.h>

struct _MonoProfiler { int unused; };
static struct _MonoProfiler profiler;
static char self[4096];
static char host_dll[4096];

/* Calls a static method of WinHost.Host in the calling thread's domain. */
static MonoObject *call_host(const char *name, int nargs, void **args)
{
    MonoAssembly *assembly = mono_domain_assembly_open(mono_domain_get(), host_dll);
    if (assembly == NULL) {
        fprintf(stderr, "winhost: cannot load %s\n", host_dll);
        return NULL;
    }
    MonoClass *host = mono_class_from_name(mono_assembly_get_image(assembly), "WinHost", "Host");
    MonoMethod *method = mono_class_get_method_from_name(host, name, nargs);
    MonoObject *exc = NULL;
    MonoObject *result = mono_runtime_invoke(method, NULL, args, &exc);
    if (exc != NULL) {
        mono_print_unhandled_exception(exc);
        return NULL;
    }
    return result;
}

/* User32 SendMessage: every declaration in the program passes int message parameters. */
intptr_t SendMessage(void *hwnd, int msg, int wParam, int lParam)
{
    void *args[] = { &hwnd, &msg, &wParam, &lParam };
    MonoObject *result = call_host("SendMessage", 4, args);
    return result == NULL ? 0 : *(intptr_t *)mono_object_unbox(result);
}

/* MonoPosixHelper's SerialSignal values: Cd 1, Cts 2, Dsr 4, Dtr 8, Rts 16. */
int winhost_set_signal(int fd, int signal, int value)
{
    int line = signal == 1 ? TIOCM_CD : signal == 2 ? TIOCM_CTS : signal == 4 ? TIOCM_DSR
             : signal == 8 ? TIOCM_DTR : signal == 16 ? TIOCM_RTS : 0;
    int lines;
    if (ioctl(fd, TIOCMGET, &lines) == -1)
        return errno == ENOTTY || errno == EINVAL ? 1 : -1;
    lines = value ? (lines | line) : (lines & ~line);
    return ioctl(fd, TIOCMSET, &lines) == -1 ? -1 : 1;
}

static MonoProfilerCallInstrumentationFlags filter(MonoProfiler *prof, MonoMethod *method)
{
    MonoClass *klass = mono_method_get_class(method);
    if (strcmp(mono_method_get_name(method), "Open") == 0
        && strcmp(mono_class_get_name(klass), "SerialPort") == 0
        && strcmp(mono_class_get_namespace(klass), "System.IO.Ports") == 0)
        return MONO_PROFILER_CALL_INSTRUMENTATION_LEAVE | MONO_PROFILER_CALL_INSTRUMENTATION_LEAVE_CONTEXT;
    if (strcmp(mono_method_get_name(method), "RunLoop") == 0
        && strcmp(mono_class_get_name(klass), "Application") == 0
        && strcmp(mono_class_get_namespace(klass), "System.Windows.Forms") == 0)
        return MONO_PROFILER_CALL_INSTRUMENTATION_LEAVE | MONO_PROFILER_CALL_INSTRUMENTATION_LEAVE_CONTEXT;
    return MONO_PROFILER_CALL_INSTRUMENTATION_NONE;
}

static void method_left(MonoProfiler *prof, MonoMethod *method, MonoProfilerCallContext *context)
{
    if (strcmp(mono_method_get_name(method), "RunLoop") == 0) {
        char *modal = mono_profiler_call_context_get_argument(context, 0);
        if (*modal)
            call_host("ModalLoopEnded", 0, NULL);
        mono_profiler_call_context_free_buffer(modal);
        return;
    }
    void *self = mono_profiler_call_context_get_this(context);
    void *args[] = { *(MonoObject **)self };
    mono_profiler_call_context_free_buffer(self);
    call_host("PortOpened", 1, args);
}

void mono_profiler_init_winhost(const char *desc)
{
    Dl_info info;
    dladdr((void *)mono_profiler_init_winhost, &info);
    strncpy(self, info.dli_fname, sizeof self - 1);
    snprintf(host_dll, sizeof host_dll, "%s/WinHost.dll", dirname(strdup(self)));

    mono_dllmap_insert(NULL, "i:user32.dll", NULL, self, NULL);
    /* Each insert goes to the front of the list: the plain map must end up in front. */
    mono_dllmap_insert(NULL, "MonoPosixHelper", "set_signal", self, "winhost_set_signal");
    mono_dllmap_insert(NULL, "MonoPosixHelper", NULL, "libMonoPosixHelper.so", NULL);

    MonoProfilerHandle handle = mono_profiler_create(&profiler);
    mono_profiler_enable_call_context_introspection();
    mono_profiler_set_call_instrumentation_filter_callback(handle, filter);
    mono_profiler_set_method_leave_callback(handle, method_left);
}
