/*
 * Declares a version-change handler and online statuses: Disconnected = -1, then OK 0, HighLatency
 * 1 and VeryHighLatency 2.
 */
using System;

namespace EvmeVio.Application.Tools.OnlineObserver
{
    public delegate void NewVersionEventHandler(Version current, Version newVersion);

    public enum OnlineStatus { Disconnected=-1, OK, HighLatency, VeryHighLatency };
}
