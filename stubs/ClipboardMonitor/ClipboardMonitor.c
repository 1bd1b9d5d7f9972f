/* Stand-in for ClipboardMonitor.exe, the separate clipboard monitor program that the settings dialog
   starts and kills. It watches nothing: it only stays running until it is killed. */
#include <unistd.h>

int main(void)
{
    for (;;)
    {
        pause();
    }
}
