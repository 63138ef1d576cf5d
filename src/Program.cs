/*
 * Prints two values from IdleTimeService, labelled as idle time and last input tick, to the
 * console.
 */
using System;
using MTScreenPower2026;

Console.WriteLine($"Idle time: {IdleTimeService.GetIdleTime()}");
Console.WriteLine($"Last input tick: {IdleTimeService.GetLastInputTick()}");
