/*
 * A plain holder for timing, retry and timeout settings. The only field with a preset value is
 * sleepThread, which starts as eight zeros.
 */
namespace HMSDK
{
    public class Properties
    {
        public bool fastMode;
        public int fastModeDeviceIntervalMs;
        public int standardDeviceIntervalMs;
        public int fastModeRouterIntervalMs;
        public int standardRouterIntervalMs;
        public int[] sleepThread = new int[8];
        public bool ignoreUnsolicitedMessages;
        public int numRetriesSendingMessages;
        public int timeOutBetweenRetriesSec;
        public int timeToLiveCommandsSec;
        public int timeToLiveResponsesSec;
        public int timeOutUnbindSec;
        public int timeOutSetDefaultStandarIntervalSec;
    }
}
