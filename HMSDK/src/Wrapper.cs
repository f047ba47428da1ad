/*
 * Declares P/Invoke entry points into HMCSDK.dll for starting and stopping the SDK, sending
 * commands to devices, reading device data and managing events, properties and logging. Device
 * calls take a byte pointer to an ID, and several return raw pointers. The caller must pin its
 * buffers and read the results with matching struct layouts, as Firmware and SerialNumber do. The
 * DLL is loaded on the first call, not when the class loads. If the DLL is missing, that first
 * call throws DllNotFoundException.
 */
using System;

using System.Runtime.InteropServices;

namespace HMSDK
{
    /// <summary>
    /// Has no access modifier, so the class is internal and only code in this assembly can call
    /// these imports.
    /// </summary>
    class Wrapper
    {
        /// <summary>
        /// Each DllImport binds by the C# method name, so every method name here must match an
        /// export of this library exactly.
        /// </summary>
        const string dllName = "HMCSDK.dll";


        [DllImport(dllName)]
        public static extern int HMCSDK_Start();

        [DllImport(dllName)]
        public static extern int HMCSDK_Exit();

        [DllImport(dllName)]
        public static extern int HMCSDK_StartAndWait();

        [DllImport(dllName)]
        public static extern int HMCSDK_ExitAndWait();

        [DllImport(dllName)]
        public static extern int HMCSDK_GatewayPlugged();

        /// <summary>
        /// The byte* parameters are raw addresses, so callers must keep the memory pinned, for
        /// example with fixed, for the whole call.
        /// </summary>
        [DllImport(dllName)]
        unsafe public static extern int HMCSDK_GetDeviceConfiguration(byte* deviceId, UInt16 configurations);

        [DllImport(dllName)]
        unsafe public static extern int HMCSDK_BindDevice(byte* deviceId, byte currentUser, byte activeUsers);

        /// <summary>
        /// Flags such as removeUser and clearMemory are passed as int, not bool, so they are not
        /// marshalled as Win32 BOOL.
        /// </summary>
        [DllImport(dllName)]
        unsafe public static extern int HMCSDK_UnbindDevice(byte* deviceId, int removeUser, int clearMemory);

        [DllImport(dllName)]
        unsafe public static extern int HMCSDK_SetDeviceUserSetting(byte* deviceId, byte currentUser, byte activeUsers);

        /// <summary>
        /// A void* argument accepts the address of any struct. The caller must supply the layout
        /// that native code expects, because no check is made here.
        /// </summary>
        [DllImport(dllName)]
        unsafe public static extern int HMCSDK_SetDeviceDateTime(byte* deviceId, void* dateTime);

        [DllImport(dllName)]
        unsafe public static extern int HMCSDK_SetDeviceMacAddress(byte* deviceId, void* macAddress);

        [DllImport(dllName)]
        unsafe public static extern int HMCSDK_GetDeviceData(byte* deviceId);

        [DllImport(dllName)]
        unsafe public static extern int HMCSDK_SetDeviceSerialNumber(byte* deviceId, void* serialNumber);

        [DllImport(dllName)]
        unsafe public static extern int HMCSDK_SetDeviceUserParameters(byte* deviceId, void* userParameters);

        [DllImport(dllName)]
        unsafe public static extern int HMCSDK_ClearDeviceMemory(byte* deviceId);

        [DllImport(dllName)]
        unsafe public static extern int HMCSDK_SetDeviceResetTransmitFlag(byte* deviceId);

        [DllImport(dllName)]
        unsafe public static extern int HMCSDK_SerialNumberToString(void* srcSerialNumber, byte* destSerialNumber);

        [DllImport(dllName)]
        unsafe public static extern int HMCSDK_SerialNumberFromString(byte* srcSerialNumber, void* destSerialNumber);

        [DllImport(dllName)]
        unsafe public static extern int HMCSDK_FirmwareToString(void* srcFirmware, byte* destFirmware);

        [DllImport(dllName)]
        unsafe public static extern int HMCSDK_FirmwareFromString(byte* srcFirmware, void* destFirmware);

        [DllImport(dllName)]
        unsafe public static extern int HMCSDK_ManagerWebService(int webService, int enabled, byte* user, byte* pass);

        [DllImport(dllName)]
        public static extern int HMCSDK_GetMeasurementType();

        /// <summary>
        /// Returns an untyped native pointer. The caller must read it with the struct layout that
        /// matches the measurement type.
        /// </summary>
        [DllImport(dllName)]
        unsafe public static extern void* HMCSDK_GetMeasurement(byte* deviceId);

        [DllImport(dllName)]
        unsafe public static extern void* HMCSDK_GetDeviceSerialNumber(byte* deviceId);

        [DllImport(dllName)]
        unsafe public static extern void* HMCSDK_GetDeviceMacAddress(byte* deviceId);

        [DllImport(dllName)]
        unsafe public static extern void* HMCSDK_GetDeviceFirmware(byte* deviceId);

        [DllImport(dllName)]
        unsafe public static extern void* HMCSDK_GetDeviceDateTime(byte* deviceId);

        /// <summary>
        /// Returns one value directly and writes a second one through activeUsers, which must point
        /// to writable memory.
        /// </summary>
        [DllImport(dllName)]
        unsafe public static extern byte HMCSDK_GetDeviceUserSetting(byte* deviceId, byte* activeUsers);

        [DllImport(dllName)]
        unsafe public static extern UInt16 HMCSDK_GetDeviceStatus(byte* deviceId);

        [DllImport(dllName)]
        unsafe public static extern void* HMCSDK_GetDeviceUserParameters(byte* deviceId);

        /// <summary>
        /// newState is an output parameter, so the caller passes the address of a UInt16 for native
        /// code to fill.
        /// </summary>
        [DllImport(dllName)]
        unsafe public static extern byte* HMCSDK_GetNewDevice(UInt16* newState);

        /// <summary>
        /// The delegate is marshalled as a function pointer. Managed code must keep it referenced
        /// for as long as native code may call it, or the garbage collector can reclaim it.
        /// </summary>
        [DllImport(dllName)]
        public static extern int HMCSDK_AddEvent(int type, SdkEvent sdkEvent);

        [DllImport(dllName)]
        public static extern int HMCSDK_RemoveEvent(int type);

        [DllImport(dllName)]
        public static extern int HMCSDK_GetUsedWebService();

        [DllImport(dllName)]
        unsafe public static extern int HMCSDK_GetProperties(void* dstProperties);

        [DllImport(dllName)]
        unsafe public static extern int HMCSDK_SetProperties(void* srcProperties);

        /// <summary>
        /// No import sets SetLastError, so Marshal.GetLastWin32Error says nothing about these
        /// calls.
        /// </summary>
        [DllImport(dllName)]
        public static extern int HMCSDK_GetLastError();

        [DllImport(dllName)]
        unsafe public static extern byte* HMCSDK_GetLastErrorDescription();

        [DllImport(dllName)]
        public static extern int HMCSDK_GetSDKState();

        [DllImport(dllName)]
        unsafe public static extern int HMCSDK_GetDeviceState(byte* deviceId);

        [DllImport(dllName)]
        unsafe public static extern int HMCSDK_GetNewDeviceState(byte* deviceId);

        /// <summary>
        /// The entry point is resolved under this exact spelling, so it must not be renamed to
        /// match the other imports.
        /// </summary>
        [DllImport(dllName)]
        public static extern int HMSCSK_RemoveListener(SdkEvent sdkEvent);

        [DllImport(dllName)]
        unsafe public static extern int HMCSDK_IsRouter(byte* deviceId);

        [DllImport(dllName)]
        public static extern int HMCSDK_GetLogType();

        [DllImport(dllName)]
        public static extern int HMCSDK_SetLogType(int level);

        /// <summary>
        /// Takes raw bytes, not a string, so the caller chooses the encoding of the file name.
        /// </summary>
        [DllImport(dllName)]
        unsafe public static extern int HMCSDK_SetLogFileName(byte*filename);

        [DllImport(dllName)]
        public static extern int HMCSDK_EnableLog();

        [DllImport(dllName)]
        public static extern int HMCSDK_DisableLog();
    }
}
