/* Stand-in for two Windows system calls that BootstrapperCore's Command.GetCommandLineArgs() calls
 * through P/Invoke: shell32's CommandLineToArgvW and kernel32's LocalFree, which Linux does not have.
 * Built into libshell32.so and libkernel32.so, the names under which Mono looks for shell32.dll and
 * kernel32.dll. Arguments are separated by blanks; double quotes group blanks into one argument. */
#include <stdint.h>
#include <stdlib.h>

typedef uint16_t WCHAR;

/* Returns one block that LocalFree releases: the argument pointers, then the arguments themselves. */
WCHAR **CommandLineToArgvW(const WCHAR *cmdLine, int *numArgs)
{
    size_t length = 0;
    while (cmdLine[length])
        length++;

    size_t maxArgs = length / 2 + 2;
    WCHAR **argv = malloc(maxArgs * sizeof(WCHAR *) + (length + maxArgs) * sizeof(WCHAR));
    if (!argv)
        return NULL;

    WCHAR *out = (WCHAR *)(argv + maxArgs);
    const WCHAR *p = cmdLine;
    int argc = 0;
    for (;;)
    {
        while (*p == ' ' || *p == '\t')
            p++;
        if (!*p)
            break;

        argv[argc++] = out;
        int quoted = 0;
        for (; *p && (quoted || (*p != ' ' && *p != '\t')); p++)
        {
            if (*p == '"')
                quoted = !quoted;
            else
                *out++ = *p;
        }
        *out++ = 0;
    }
    argv[argc] = NULL;
    *numArgs = argc;
    return argv;
}

void *LocalFree(void *memory)
{
    free(memory);
    return NULL;
}
