/* Stand-in for the outside native archiver library atiumdpk.dll, which can't be had on Linux.
 * Built as libatiumdpk.so beside RadiT.exe, where Mono finds it for DllImport("atiumdpk.dll").
 * SevenZip hands the command line to Debian's 7-Zip (7zz) and returns its exit status. */
#include <stdlib.h>
#include <string.h>
#include <sys/wait.h>
#include <unistd.h>

int SevenZip(void *hwnd, const char *cmdLine, char *output, int size)
{
    char *line = strdup(cmdLine), *argv[64], *p = line;
    int argc = 0, status;
    argv[argc++] = "7zz";
    while (*p && argc < 63) {
        char *arg = p, *out = p;
        int quoted = 0;
        for (; *p && (quoted || *p != ' '); p++) {
            if (*p == '"')
                quoted = !quoted;
            else
                *out++ = *p == '\\' ? '/' : *p;
        }
        if (*p)
            p++;
        *out = 0;
        if (*arg && strcmp(arg, "-hide") != 0)
            argv[argc++] = arg;
    }
    argv[argc] = NULL;
    pid_t pid = fork();
    if (pid == 0) {
        execvp("7zz", argv);
        _exit(127);
    }
    waitpid(pid, &status, 0);
    free(line);
    return WIFEXITED(status) ? WEXITSTATUS(status) : -1;
}
