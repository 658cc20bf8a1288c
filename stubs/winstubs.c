/* Stand-in for two Windows entry points that the programs import and that Mono lacks:
 * kernel32.dll AttachConsole (NorneNor's console forms) and user32.dll GetAsyncKeyState
 * (the preferences window's rules buttons). The exes' App.config maps both DLLs here.
 * On this host a program started from a shell already writes to its console, and no key
 * state can be read, so AttachConsole reports success and GetAsyncKeyState no key held. */

int AttachConsole(unsigned int processId)
{
	(void)processId;
	return 1;
}

short GetAsyncKeyState(int key)
{
	(void)key;
	return 0;
}
