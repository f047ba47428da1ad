/*
 * Stand-in for the vendor's native health manager SDK HMCSDK.dll (not served here; this is not the SDK):
 * it lets the TallaNex health care manager interface (EvmeVio.Application.Interfaces.TallaNex, through the wrapper HMSDK HMSDK) run without
 * the gateway and its devices. It plays the device side: once started, its own thread reports the
 * gateway as plugged, then one new, unbound device; bound by the caller, the device goes online and
 * answers the caller's requests for its serial number and user parameters (those the caller sent last,
 * which it keeps). Each time the file named by HMCSDK_STANDIN_MEASUREMENT appears while the device is
 * online, the device measures: it reads the file's "name=value" lines (weight, impedance, bodyfat,
 * bodywater, musclemass, systolic, diastolic, pulse, glucose), removes the file and sends its measurement
 * through the caller's callbacks (a scale sends weight and impedance, then body fat, body water and
 * muscle mass once it has user parameters). HMCSDK_STANDIN_DEVICE names the device: scale (default),
 * bloodpressure or glucose. It keeps no log. Only the calls the interface makes are here.
 * Built by HMCSDK.csproj with gcc into libHMCSDK.so (Mono finds it for DllImport "HMCSDK.dll").
 */
#define _GNU_SOURCE
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>

typedef void (*SdkEvent)(void);

/* Numbers as the wrapper's enums give them. */
enum { EvGatewayChangedState = 0, EvReceivedMeasurement = 1, EvDeviceUpdateSerialNumber = 3,
       EvDeviceUpdateUserParameters = 7, EvNewDeviceFound = 9, EvDeviceStateChanges = 10, EvError = 14, EventCount = 15 };
enum { StateOnline = 1, StateBinding = 6, StateUnbound = 8 };
enum { MeasureNone = 0, MeasureBloodPressure = 1, MeasureBloodGlucose = 2, MeasureWeightImpedance = 4, MeasureBodyComposition = 5 };
enum { TypeBloodPressureMonitor = 1, TypeBloodGlucoseMonitor = 2, TypeScale = 4 };
enum { ConfigSerialNumber = 2, ConfigUserParameters = 64 };
enum { ErrorNone = 0, ErrorUnavailableAction = 10 };

typedef struct { int sessionId, month, day, year, minute, transmittedDataSet, user, hourOfDay; } Header;
typedef struct { Header h; double weight, impedance; } WeightImpedance;
typedef struct { Header h; double bodyFat, bodyWater, muscleMass; } BodyComposition;
typedef struct { Header h; int systolic, diastolic, pulse; } BloodPressure;
typedef struct { Header h; int glucose; } BloodGlucose;
typedef struct { unsigned char serialNumber[2]; int productionWeek, productionYear, deviceType; unsigned char itemNumber[3]; } SerialNumber;
typedef struct { int user, gender, physicalActivity; unsigned char age; int height, units, displayBodyFat, displayBodyWater, displayMuscleMass; } UserParameters;

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static pthread_t worker;
static volatile int running;
static SdkEvent events[EventCount];

static int gatewayPlugged, deviceFound, deviceState, bindRequested, currentUser;
static int configRequests, errorPending, lastError;
static char lastErrorText[128];
static unsigned char deviceId[2] = { 17, 1 };
static int deviceType = TypeScale;
static SerialNumber serial;
static UserParameters userParameters;
static int userParametersSet;

/* The measurements taken but not yet sent (the device's memory), and the one being sent. */
static int queue[2], queued, session, sent;
static double values[9];
static int measurementType;
static union { Header h; WeightImpedance wi; BodyComposition bc; BloodPressure bp; BloodGlucose bg; } measurement;

static const char *names[9] = { "weight", "impedance", "bodyfat", "bodywater", "musclemass", "systolic", "diastolic", "pulse", "glucose" };

static int known(const unsigned char *id)
{
    if (deviceFound && id[0] == deviceId[0] && id[1] == deviceId[1])
        return 1;
    lastError = ErrorUnavailableAction;
    snprintf(lastErrorText, sizeof lastErrorText, "No device %d.%d at the gateway", id[0], id[1]);
    errorPending = 1;
    return 0;
}

/* The person measures: the file's values become the device's next measurements. */
static void take_measurement(void)
{
    const char *path = getenv("HMCSDK_STANDIN_MEASUREMENT");
    char line[256];
    FILE *file;
    int i;

    if (path == NULL || (file = fopen(path, "r")) == NULL)
        return;
    for (i = 0; i < 9; i++)
        values[i] = -1;
    while (fgets(line, sizeof line, file) != NULL)
        for (i = 0; i < 9; i++)
            if (strncmp(line, names[i], strlen(names[i])) == 0 && line[strlen(names[i])] == '=')
                values[i] = strtod(line + strlen(names[i]) + 1, NULL);
    fclose(file);
    unlink(path);

    session++;
    queued = 0;
    if (deviceType == TypeScale) {
        queue[queued++] = MeasureWeightImpedance;
        if (userParametersSet && values[2] >= 0)
            queue[queued++] = MeasureBodyComposition;
    } else if (deviceType == TypeBloodPressureMonitor) {
        queue[queued++] = MeasureBloodPressure;
    } else {
        queue[queued++] = MeasureBloodGlucose;
    }
}

static void prepare_measurement(int type)
{
    time_t now = time(NULL);
    struct tm *t = localtime(&now);

    memset(&measurement, 0, sizeof measurement);
    measurement.h.sessionId = session;
    measurement.h.year = t->tm_year + 1900;
    measurement.h.month = t->tm_mon + 1;
    measurement.h.day = t->tm_mday;
    measurement.h.hourOfDay = t->tm_hour;
    measurement.h.minute = t->tm_min;
    measurement.h.transmittedDataSet = ++sent;
    measurement.h.user = currentUser;
    switch (type) {
    case MeasureWeightImpedance:
        measurement.wi.weight = values[0];
        measurement.wi.impedance = values[1];
        break;
    case MeasureBodyComposition:
        measurement.bc.bodyFat = values[2];
        measurement.bc.bodyWater = values[3];
        measurement.bc.muscleMass = values[4];
        break;
    case MeasureBloodPressure:
        measurement.bp.systolic = (int)values[5];
        measurement.bp.diastolic = (int)values[6];
        measurement.bp.pulse = (int)values[7];
        break;
    case MeasureBloodGlucose:
        measurement.bg.glucose = (int)values[8];
        break;
    }
    measurementType = type;
}

/* The gateway's thread: one event per round, each handler called without the lock held. */
static void *run(void *unused)
{
    while (running) {
        int event = -1;

        pthread_mutex_lock(&lock);
        if (errorPending && events[EvError]) {
            errorPending = 0;
            event = EvError;
        } else if (!gatewayPlugged && events[EvGatewayChangedState]) {
            gatewayPlugged = 1;
            event = EvGatewayChangedState;
        } else if (gatewayPlugged && !deviceFound && events[EvNewDeviceFound]) {
            deviceFound = 1;
            deviceState = StateUnbound;
            event = EvNewDeviceFound;
        } else if (bindRequested && deviceState == StateUnbound) {
            bindRequested = 0;
            deviceState = StateBinding;
            event = EvDeviceStateChanges;
        } else if (deviceState == StateBinding) {
            deviceState = StateOnline;
            event = EvDeviceStateChanges;
        } else if (deviceState == StateOnline && (configRequests & ConfigSerialNumber)) {
            configRequests &= ~ConfigSerialNumber;
            event = EvDeviceUpdateSerialNumber;
        } else if (deviceState == StateOnline && (configRequests & ConfigUserParameters)) {
            configRequests &= ~ConfigUserParameters;
            event = EvDeviceUpdateUserParameters;
        } else if (deviceState == StateOnline) {
            if (queued == 0)
                take_measurement();
            if (queued > 0) {
                prepare_measurement(queue[0]);
                queue[0] = queue[1];
                queued--;
                event = EvReceivedMeasurement;
            }
        }
        SdkEvent handler = event >= 0 ? events[event] : NULL;
        pthread_mutex_unlock(&lock);

        if (handler != NULL)
            handler();
        usleep(50000);
    }
    return NULL;
}

int HMCSDK_Start(void)
{
    const char *device = getenv("HMCSDK_STANDIN_DEVICE");

    if (running)
        return 0;
    deviceType = device == NULL || strcmp(device, "scale") == 0 ? TypeScale
               : strcmp(device, "bloodpressure") == 0 ? TypeBloodPressureMonitor : TypeBloodGlucoseMonitor;
    memset(&serial, 0, sizeof serial);
    serial.serialNumber[0] = deviceId[0];
    serial.serialNumber[1] = deviceId[1];
    serial.productionWeek = 1;
    serial.productionYear = 2024;
    serial.deviceType = deviceType;
    /* A new start finds the gateway and the device anew (the library stays loaded between starts). */
    gatewayPlugged = deviceFound = deviceState = bindRequested = configRequests = errorPending = queued = 0;
    userParametersSet = 0;
    measurementType = MeasureNone;
    running = 1;
    return pthread_create(&worker, NULL, run, NULL) == 0;
}

int HMCSDK_ExitAndWait(void)
{
    if (!running)
        return 0;
    running = 0;
    pthread_join(worker, NULL);
    gatewayPlugged = 0;
    return 1;
}

int HMCSDK_GatewayPlugged(void)
{
    return gatewayPlugged;
}

int HMCSDK_AddEvent(int type, SdkEvent handler)
{
    if (type < 0 || type >= EventCount)
        return 0;
    pthread_mutex_lock(&lock);
    events[type] = handler;
    pthread_mutex_unlock(&lock);
    return 1;
}

int HMCSDK_RemoveEvent(int type)
{
    return HMCSDK_AddEvent(type, NULL);
}

unsigned char *HMCSDK_GetNewDevice(unsigned short *newState)
{
    pthread_mutex_lock(&lock);
    *newState = (unsigned short)deviceState;
    pthread_mutex_unlock(&lock);
    return deviceId;
}

int HMCSDK_BindDevice(unsigned char *id, unsigned char user, unsigned char activeUsers)
{
    int ok;
    pthread_mutex_lock(&lock);
    ok = known(id) && deviceState == StateUnbound && (activeUsers & user) != 0;
    if (ok) {
        bindRequested = 1;
        currentUser = user;
    }
    pthread_mutex_unlock(&lock);
    return ok;
}

int HMCSDK_GetDeviceConfiguration(unsigned char *id, unsigned short configurations)
{
    int ok;
    pthread_mutex_lock(&lock);
    ok = known(id);
    if (ok)
        configRequests |= configurations & (ConfigSerialNumber | ConfigUserParameters);
    pthread_mutex_unlock(&lock);
    return ok;
}

void *HMCSDK_GetDeviceSerialNumber(unsigned char *id)
{
    id[0] = deviceId[0];
    id[1] = deviceId[1];
    return &serial;
}

void *HMCSDK_GetDeviceUserParameters(unsigned char *id)
{
    id[0] = deviceId[0];
    id[1] = deviceId[1];
    pthread_mutex_lock(&lock);
    if (!userParametersSet) {
        memset(&userParameters, 0, sizeof userParameters);
        userParameters.user = currentUser;
    }
    pthread_mutex_unlock(&lock);
    return &userParameters;
}

int HMCSDK_SetDeviceUserParameters(unsigned char *id, void *parameters)
{
    int ok;
    pthread_mutex_lock(&lock);
    ok = known(id) && deviceType == TypeScale;
    if (ok) {
        memcpy(&userParameters, parameters, sizeof userParameters);
        userParametersSet = 1;
    }
    pthread_mutex_unlock(&lock);
    return ok;
}

int HMCSDK_ClearDeviceMemory(unsigned char *id)
{
    int ok;
    pthread_mutex_lock(&lock);
    ok = known(id);
    if (ok)
        queued = 0;
    pthread_mutex_unlock(&lock);
    return ok;
}

int HMCSDK_GetMeasurementType(void)
{
    return measurementType;
}

void *HMCSDK_GetMeasurement(unsigned char *id)
{
    id[0] = deviceId[0];
    id[1] = deviceId[1];
    return &measurement;
}

int HMCSDK_GetLastError(void)
{
    return lastError;
}

unsigned char *HMCSDK_GetLastErrorDescription(void)
{
    return (unsigned char *)lastErrorText;
}

/* The stand-in keeps no log, so the name is not read. */
int HMCSDK_SetLogFileName(unsigned char *fileName)
{
    return 1;
}

int HMCSDK_SetLogType(int level)
{
    return level >= 0 && level <= 4;
}

int HMCSDK_EnableLog(void)
{
    return 1;
}

int HMCSDK_DisableLog(void)
{
    return 1;
}
