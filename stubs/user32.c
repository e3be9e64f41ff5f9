/* Stand-in for the one call of Windows' user32 that 001 makes: SystemParametersInfo for the
   screen saver's on/off flag. The flag is kept in memory and is on at the start; nothing on
   this machine is changed. Built into libuser32.so by user32.targets. */
#include <stdio.h>

#define SPI_GETSCREENSAVEACTIVE 16
#define SPI_SETSCREENSAVEACTIVE 17

static int screenSaverActive = 1;

int SystemParametersInfo(int uAction, int uParam, int *lpvParam, int fuWinIni)
{
	if (uAction == SPI_GETSCREENSAVEACTIVE)
		*lpvParam = screenSaverActive;
	else if (uAction == SPI_SETSCREENSAVEACTIVE)
	{
		screenSaverActive = uParam != 0;
		fprintf(stderr, "screen saver: %s\n", screenSaverActive ? "on" : "off");
	}
	return 1;
}
