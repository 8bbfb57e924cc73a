/*
 * Stand-in for the licence DLL ".\dll\ks.dll" that 008's QuareTix.Common.KsWrapper calls.
 * Built as libks.so by gcc and mapped with a Mono dllmap, so the DllImport lines stay as written.
 *
 * It always answers "not registered": no program, module, key, setting or date makes it answer
 * otherwise, so the program runs as its demo edition. The registration dialog does nothing and
 * the registration data are empty (so KsWrapper.GetSerialNumber finds no serial number).
 */
#include <stdlib.h>
#include <string.h>

void addDomain(char *domain, char *localeDir)
{
    (void)domain;
    (void)localeDir;
}

void setLang(char *langId)
{
    (void)langId;
}

/* Returned as a Win32 BOOL (4 bytes), as the callers' bool expects. */
int isRegistered(char *program)
{
    (void)program;
    return 0;
}

int Registered_Modul(int modul)
{
    (void)modul;
    return 0;
}

/* Called with "out StringBuilder": the runtime passes a char** and takes over (and frees) the
 * string put there, so it is allocated here. */
void getRegistrationData(char **buf)
{
    *buf = strdup("");
}

void dialog(char *lang)
{
    (void)lang;
}
