/* Stand-in for FlexDll.dll, the FLEXnet licence library: there is no licence server here, so CheckOut always
   refuses and writes why into the caller's message buffer; the other calls do nothing and report success. */
#include <stdio.h>

int Initialize(void)
{
    return 0;
}

/* The caller passes a buffer of 200 characters (FormTestLic.cs). */
int CheckOut(const char *feature, char *msg)
{
    snprintf(msg, 200, "Licence for feature %s refused: no licence server is available.", feature);
    return 1;
}

int CheckIn(const char *feature)
{
    return 0;
}

int CleanUp(void)
{
    return 0;
}
