/* Stand-in for Windows' winmm.dll (MCI), for the tests under Mono on Linux. It plays nothing:
   mciSendString appends each command it is sent, one a line, to the file that the environment
   variable MCI_LOG names, and returns 0. */
#include <stdio.h>
#include <stdlib.h>

long mciSendString(const char *command, char *returnString, int returnLength, int callback)
{
    const char *path = getenv("MCI_LOG");
    FILE *log = path ? fopen(path, "a") : NULL;
    if (log)
    {
        fprintf(log, "%s\n", command);
        fclose(log);
    }
    return 0;
}
