/* Stand-in for the Windows multimedia timer API (winmm.dll) that LANNERIO.Delays calls through
   DllImport. Linux's sleep resolution needs no raising, so both calls just report success
   (TIMERR_NOERROR = 0). Built as libwinmm.so and found by Mono through LD_LIBRARY_PATH. */
unsigned int timeBeginPeriod(unsigned int milliseconds) { return 0; }
unsigned int timeEndPeriod(unsigned int milliseconds) { return 0; }
