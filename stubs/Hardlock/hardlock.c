/*
 * Stand-in for Aladdin's Hardlock.dll (the Hardlock dongle API), not the real library: there is
 * no dongle on this machine, so every call reports that none is found. What the dongle guards
 * stays locked. Built as libHardlock.so, which Mono loads for [DllImport("Hardlock.dll")].
 * Status codes as the Hardlock API (hlapi.h) names them.
 */
#define STATUS_OK 0
#define NOT_INIT 1
#define NO_DONGLE 7

unsigned short HL_AVAIL(void) { return NO_DONGLE; }
unsigned short HL_LOGOUT(void) { return NOT_INIT; }
unsigned short HL_ACCINF(void) { return NO_DONGLE; }
unsigned short HL_PORTINF(void) { return 0; }
