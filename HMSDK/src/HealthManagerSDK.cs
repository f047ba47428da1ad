/*
 * Exposes a static API over a native health-device gateway library reached through Wrapper: public
 * methods forward to private unsafe helpers that pin small byte buffers, call the native function,
 * and translate between managed objects and native structs. Helpers that address a device copy the
 * caller's two-byte id into a zeroed pinned buffer before the call. Helpers that read results the
 * native side already holds pass a fresh buffer instead and copy the id the native side writes
 * back into the caller's array, so deviceId needs at least two elements in both cases. Native
 * records returned by pointer are read through private structs whose field order must match the
 * native layout, and are copied field by field into managed objects right after the call. Native
 * success results become bool through Convert.ToBoolean, so any nonzero value means true, and bit
 * masks are packed from or unpacked into ArrayLists of flag enums.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace HMSDK
{
    public static partial class HealthManagerSDK
    {
        /// <summary>
        /// Copies exactly size elements with no bounds check beyond the managed array's own; the
        /// native side must hold at least size bytes.
        /// </summary>
        unsafe internal static void CopyArray(byte* source, byte[] destination, int size)
        {
            // Copies native bytes into the managed array one at a time; with size 2, indices 0 and
            // 1 are read from native memory and written to destination. A size of zero or less
            // copies nothing, and a destination shorter than size throws IndexOutOfRangeException
            // after the earlier elements have already been written.
            for (int i = 0; i < size; i++)
            {
                destination[i] = source[i];
            }
        }
        /// <summary>
        /// Managed-to-native direction; throws IndexOutOfRangeException if source is shorter than
        /// size, before any native call is made.
        /// </summary>
        unsafe internal static void CopyArray(byte[] source, byte* destination, int size)
        {
            // Fills a pinned buffer before a native call: with size 2, deviceId[0] and deviceId[1]
            // are written to the buffer, and any extra elements in source are ignored.
            for (int i = 0; i < size; i++)
            {
                destination[i] = source[i];
            }
        }
        /// <summary>
        /// Copies ints from native memory into a managed int array; it is used for the eight-entry
        /// sleepThread buffer, where size 8 reads 32 bytes through the pointer. A destination
        /// shorter than size throws IndexOutOfRangeException after the earlier elements are
        /// written.
        /// </summary>
        unsafe internal static void CopyArray(int* source, int[] destination, int size)
        {
            for (int i = 0; i < size; i++)
            {
                destination[i] = source[i];
            }
        }

        /// <summary>
        /// Field order and types mirror the native record that the measurement pointer is cast to;
        /// reordering or retyping fields misreads every value after the change.
        /// </summary>
        unsafe private struct WeightImpedanceUnsafe
        {
            public int sessionId;
            public int month;
            public int day;
            public int year;
            public int minute;
            public int transmittedDataSet;
            public int user;
            public int hourOfDay;
            /// <summary>
            /// The eight leading ints take 32 bytes, so under the default sequential layout weight
            /// starts at byte 32 and impedance at byte 40, with no padding needed before the
            /// doubles.
            /// </summary>
            public double weight;
            public double impedance;
        }

        /// <summary>
        /// Layout read by GetBodyfatBodywaterMusclemass: the same eight leading ints as the other
        /// measurement records, then three doubles at bytes 32, 40 and 48, for 56 bytes in all.
        /// </summary>
        unsafe private struct BodyfatBodywaterMusclemassUnsafe
        {
            public int sessionId;
            public int month;
            public int day;
            public int year;
            public int minute;
            public int transmittedDataSet;
            public int user;
            public int hourOfDay;
            public double bodyFat;
            public double bodyWater;
            public double muscleMass;
        }

        /// <summary>
        /// Same leading eight ints as the other measurement layouts, so only the trailing values
        /// differ per measurement type.
        /// </summary>
        unsafe private struct BloodPressureUnsafe
        {
            public int sessionId;
            public int month;
            public int day;
            public int year;
            public int minute;
            public int transmittedDataSet;
            public int user;
            public int hourOfDay;
            /// <summary>
            /// The three readings here are ints, not doubles, so the record is eleven ints (44
            /// bytes), with systolic at byte 32, diastolic at 36 and pulse at 40.
            /// </summary>
            public int systolic;
            public int diastolic;
            public int pulse;
        }

        /// <summary>
        /// Glucose layout: the eight shared ints followed by a single int glucose value at byte 32,
        /// 36 bytes in all; GetBloodGlucose reads it field by field.
        /// </summary>
        unsafe private struct BloodGlucoseUnsafe
        {
            public int sessionId;
            public int month;
            public int day;
            public int year;
            public int minute;
            public int transmittedDataSet;
            public int user;
            public int hourOfDay;
            public int glucose;
        }

        /// <summary>
        /// The device id is an output here: the native call fills the pinned two-byte buffer, which
        /// is then copied into the caller's array, so deviceId must have room for two bytes.
        /// </summary>
        unsafe private static UserParameters GetUserParameterUnsafe(byte[] deviceId)
        {
            // Created outside the fixed block so it can be returned after the pinned id buffer is
            // released; only its fields are filled inside.
            UserParameters userParametersSafe = new UserParameters();
            fixed (byte* deviceIdUnsafe = new byte[2])
            {
                // The returned pointer refers to native memory; every field is read inside the
                // fixed block and copied into a managed object before returning.
                UserParametersUnsafe* userParametersUnsafe = (UserParametersUnsafe*)Wrapper.HMCSDK_GetDeviceUserParameters(deviceIdUnsafe);
                CopyArray(deviceIdUnsafe, deviceId, 2);
                // Native ints are cast straight to the enums with no range check, so an unknown
                // native value shows up as an enum value with no named member rather than as an
                // error.
                userParametersSafe.user = (Users)userParametersUnsafe->user;
                userParametersSafe.gender = (Gender)userParametersUnsafe->gender;
                userParametersSafe.pysicalActivity = (PhysicalActivity)userParametersUnsafe->physicalActivity;
                // Convert.ToInt32 widens the single-byte age field without loss.
                userParametersSafe.age = Convert.ToInt32(userParametersUnsafe->age);
                // height is copied as the native int with no unit conversion; the unit the device
                // uses is carried separately in units.
                userParametersSafe.height = userParametersUnsafe->height;
                userParametersSafe.units = (Unit)userParametersUnsafe->units;
                // Convert.ToBoolean maps any nonzero native int to true and zero to false, so the
                // three display flags accept more than just 0 and 1.
                userParametersSafe.displayBodyFat = Convert.ToBoolean(userParametersUnsafe->displayBodyFat);
                userParametersSafe.displayBodyWater = Convert.ToBoolean(userParametersUnsafe->displayBodyWater);
                userParametersSafe.displayMuscleMass = Convert.ToBoolean(userParametersUnsafe->displayMuscleMass);
            }
            return userParametersSafe;
        }

        /// <summary>
        /// Reads a measurement as a blood pressure record; only correct when the current
        /// measurement type is BloodPressure, which GetMeasurement checks first.
        /// </summary>
        private static Measurement GetBloodPressure(byte[] deviceId)
        {
            // Created before the unsafe block so that the same object can be returned once the
            // fixed block has released the id buffer.
            BloodPressure bloodPressureSafe = new BloodPressure();

            unsafe
            {
                fixed (byte* deviceIdUnsafe = new byte[2])
                {
                    // The cast assumes the native buffer has the BloodPressureUnsafe layout; the
                    // id of the reporting device is written back into deviceId.
                    BloodPressureUnsafe* bloodPressureUnsafe = (BloodPressureUnsafe*)Wrapper.HMCSDK_GetMeasurement(deviceIdUnsafe);
                    // The id and the readings both come from the single native call above, so the
                    // id written into deviceId belongs to the record that follows.
                    CopyArray(deviceIdUnsafe, deviceId, 2);
                    bloodPressureSafe.sessionId = bloodPressureUnsafe->sessionId;
                    bloodPressureSafe.month = bloodPressureUnsafe->month;
                    bloodPressureSafe.day = bloodPressureUnsafe->day;
                    bloodPressureSafe.year = bloodPressureUnsafe->year;
                    bloodPressureSafe.minute = bloodPressureUnsafe->minute;
                    bloodPressureSafe.transmittedDataSet = bloodPressureUnsafe->transmittedDataSet;
                    bloodPressureSafe.user = bloodPressureUnsafe->user;
                    bloodPressureSafe.hourOfDay = bloodPressureUnsafe->hourOfDay;
                    bloodPressureSafe.systolic = bloodPressureUnsafe->systolic;
                    bloodPressureSafe.diastolic = bloodPressureUnsafe->diastolic;
                    bloodPressureSafe.pulse = bloodPressureUnsafe->pulse;
                }
                return bloodPressureSafe;
            }
        }

        /// <summary>
        /// Only correct when the current measurement type is BloodGlucose; the native record is
        /// read through the glucose layout.
        /// </summary>
        private static Measurement GetBloodGlucose(byte[] deviceId)
        {
            BloodGlucose bloodGlucoseSafe = new BloodGlucose();

            unsafe
            {
                // A fresh zeroed two-byte buffer is pinned for the native call to write the
                // reporting device's id into; the contents of deviceId are never read in this
                // method.
                fixed (byte* deviceIdUnsafe = new byte[2])
                {
                    // Cast through BloodGlucoseUnsafe, so only the first 36 bytes of the native
                    // record are read.
                    BloodGlucoseUnsafe* bloodGlucoseUnsafe = (BloodGlucoseUnsafe*)Wrapper.HMCSDK_GetMeasurement(deviceIdUnsafe);
                    CopyArray(deviceIdUnsafe, deviceId, 2);
                    bloodGlucoseSafe.sessionId = bloodGlucoseUnsafe->sessionId;
                    bloodGlucoseSafe.month = bloodGlucoseUnsafe->month;
                    bloodGlucoseSafe.day = bloodGlucoseUnsafe->day;
                    bloodGlucoseSafe.year = bloodGlucoseUnsafe->year;
                    bloodGlucoseSafe.minute = bloodGlucoseUnsafe->minute;
                    bloodGlucoseSafe.transmittedDataSet = bloodGlucoseUnsafe->transmittedDataSet;
                    bloodGlucoseSafe.user = bloodGlucoseUnsafe->user;
                    bloodGlucoseSafe.hourOfDay = bloodGlucoseUnsafe->hourOfDay;
                    // glucose stays an int exactly as the device stored it; no unit conversion or
                    // scaling happens here.
                    bloodGlucoseSafe.glucose = bloodGlucoseUnsafe->glucose;
                }
                return bloodGlucoseSafe;
            }
        }

        /// <summary>
        /// Only correct when the current measurement type is WeightImpedance; the two doubles
        /// follow eight ints in the native layout.
        /// </summary>
        private static Measurement GetWeightImpedance(byte[] deviceId)
        {
            unsafe
            {
                WeightImpedance weightImpedanceSafe = new WeightImpedance();

                fixed (byte* deviceIdUnsafe = new byte[2])
                {
                    // The id buffer is written by the native call and copied out on the next line,
                    // so deviceId is overwritten even though it was never sent.
                    WeightImpedanceUnsafe* weightImpedanceUnsafe = (WeightImpedanceUnsafe*)Wrapper.HMCSDK_GetMeasurement(deviceIdUnsafe);
                    CopyArray(deviceIdUnsafe, deviceId, 2);
                    weightImpedanceSafe.sessionId = weightImpedanceUnsafe->sessionId;
                    weightImpedanceSafe.month = weightImpedanceUnsafe->month;
                    weightImpedanceSafe.day = weightImpedanceUnsafe->day;
                    weightImpedanceSafe.year = weightImpedanceUnsafe->year;
                    weightImpedanceSafe.minute = weightImpedanceUnsafe->minute;
                    weightImpedanceSafe.transmittedDataSet = weightImpedanceUnsafe->transmittedDataSet;
                    weightImpedanceSafe.user = weightImpedanceUnsafe->user;
                    weightImpedanceSafe.hourOfDay = weightImpedanceUnsafe->hourOfDay;
                    // weight and impedance are copied as doubles straight from native memory, with
                    // no rounding, range check or unit conversion.
                    weightImpedanceSafe.weight = weightImpedanceUnsafe->weight;
                    weightImpedanceSafe.impedance = weightImpedanceUnsafe->impedance;
                }
                return weightImpedanceSafe;
            }
        }

        /// <summary>
        /// Only correct when the current measurement type is BodyfatBodywaterMusclemass.
        /// </summary>
        private static Measurement GetBodyfatBodywaterMusclemass(byte[] deviceId)
        {
            unsafe
            {
                BodyfatBodywaterMusclemass bodyfatBodywaterMusclemassSafe = new BodyfatBodywaterMusclemass();

                fixed (byte* deviceIdUnsafe = new byte[2])
                {
                    // Same pattern as the other readers: one native call yields both the id, which
                    // is copied out next, and the record pointer cast to the body-composition
                    // layout.
                    BodyfatBodywaterMusclemassUnsafe* bodyfatBodywaterMusclemassUnsafe = (BodyfatBodywaterMusclemassUnsafe*)Wrapper.HMCSDK_GetMeasurement(deviceIdUnsafe);
                    CopyArray(deviceIdUnsafe, deviceId, 2);
                    bodyfatBodywaterMusclemassSafe.sessionId = bodyfatBodywaterMusclemassUnsafe->sessionId;
                    bodyfatBodywaterMusclemassSafe.month = bodyfatBodywaterMusclemassUnsafe->month;
                    bodyfatBodywaterMusclemassSafe.day = bodyfatBodywaterMusclemassUnsafe->day;
                    bodyfatBodywaterMusclemassSafe.year = bodyfatBodywaterMusclemassUnsafe->year;
                    bodyfatBodywaterMusclemassSafe.minute = bodyfatBodywaterMusclemassUnsafe->minute;
                    bodyfatBodywaterMusclemassSafe.transmittedDataSet = bodyfatBodywaterMusclemassUnsafe->transmittedDataSet;
                    bodyfatBodywaterMusclemassSafe.user = bodyfatBodywaterMusclemassUnsafe->user;
                    bodyfatBodywaterMusclemassSafe.hourOfDay = bodyfatBodywaterMusclemassUnsafe->hourOfDay;
                    // The three body-composition values are copied as doubles without any check on
                    // their range.
                    bodyfatBodywaterMusclemassSafe.bodyFat = bodyfatBodywaterMusclemassUnsafe->bodyFat;
                    bodyfatBodywaterMusclemassSafe.bodyWater = bodyfatBodywaterMusclemassUnsafe->bodyWater;
                    bodyfatBodywaterMusclemassSafe.muscleMass = bodyfatBodywaterMusclemassUnsafe->muscleMass;
                }
                return bodyfatBodywaterMusclemassSafe;
            }
        }

        /// <summary>
        /// Combines the requested DeviceConfiguration flags into one byte mask; for example
        /// DateTime (1) and Firmware (4) give 5. An empty list sends 0.
        /// </summary>
        unsafe private static bool GetDeviceConfigurationUnsafe(byte[] deviceId, ArrayList configurations)
        {
            fixed (byte* deviceIdUnsafe = new byte[2])
            {
                byte dataUnsafe = 0;
                // The caller's id is copied in first, so a deviceId shorter than two bytes throws
                // IndexOutOfRangeException before the mask is built or the native call is made.
                CopyArray(deviceId, deviceIdUnsafe, 2);
                foreach (DeviceConfiguration configuration in configurations)
                {
                    // The flags are single bits up to 64, so OR-ing them fits in a byte and
                    // duplicates have no effect.
                    dataUnsafe |= (byte)configuration;
                }
                // Only the native success flag comes back; this method reads no configuration
                // values, and any nonzero native result becomes true.
                return Convert.ToBoolean(Wrapper.HMCSDK_GetDeviceConfiguration(deviceIdUnsafe, dataUnsafe));
            }
        }

        /// <summary>
        /// Selects which native call BindOrSetUserSettingUnsafe makes; the values 0 and 1 are only
        /// compared in its switch and are never sent to native code.
        /// </summary>
        public enum Operation
        {
            Bind = 0,
            SetUserSetting = 1
        };
        /// <summary>
        /// Shared by binding and user-setting changes: both send the device id, the current user
        /// and a bitmask of active users.
        /// </summary>
        unsafe private static bool BindOrSetUserSettingUnsafe(Operation operation, byte[] deviceId, byte currentUser, ArrayList activeUsers)
        {
            fixed (byte* deviceIdUnsafe = new byte[2])
            {
                // Starts at 0, so an empty activeUsers list sends a mask with no user bits set.
                byte usersUnsafe = 0;
                CopyArray(deviceId, deviceIdUnsafe, 2);
                foreach (Users user in activeUsers)
                {
                    // Each Users value is OR-ed into one byte, so repeating a user in the list
                    // changes nothing.
                    usersUnsafe |= (byte)user;
                }
                // Both branches send identical arguments; only the native entry point differs.
                switch (operation)
                {
                    case Operation.Bind:
                        // currentUser is passed unchanged as a raw byte and is not checked against
                        // the active-user mask.
                        return Convert.ToBoolean(Wrapper.HMCSDK_BindDevice(deviceIdUnsafe, currentUser, usersUnsafe));
                    case Operation.SetUserSetting:
                        return Convert.ToBoolean(Wrapper.HMCSDK_SetDeviceUserSetting(deviceIdUnsafe, currentUser, usersUnsafe));
                    // Any value not defined in Operation reports failure without calling native
                    // code.
                    default:
                        return false;
                }
            }
        }
        /// <summary>
        /// Fixes the operation to Bind so the public BindDevice needs no Operation argument.
        /// </summary>
        private static bool BindDeviceUnsafe(byte[] deviceId, byte currentUser, ArrayList activeUsers)
        {
            return BindOrSetUserSettingUnsafe(Operation.Bind, deviceId, currentUser, activeUsers);
        }
        /// <summary>
        /// Fixes the operation to SetUserSetting; the mask and id handling are shared with binding.
        /// </summary>
        private static bool SetDeviceUserSettingUnsafe(byte[] deviceId, byte currentUser, ArrayList activeUsers)
        {
            return BindOrSetUserSettingUnsafe(Operation.SetUserSetting, deviceId, currentUser, activeUsers);
        }

        /// <summary>
        /// The booleans go to the native side as 0 or 1.
        /// </summary>
        unsafe private static bool UnbindDeviceUnsafe(byte[] deviceId, bool removeUser, bool clearMemory)
        {
            fixed (byte* deviceIdUnsafe = new byte[2])
            {
                // The id is sent in and nothing is copied back, so deviceId is left unchanged.
                CopyArray(deviceId, deviceIdUnsafe, 2);
                return Convert.ToBoolean(Wrapper.HMCSDK_UnbindDevice(deviceIdUnsafe, Convert.ToInt32(removeUser), Convert.ToInt32(clearMemory)));
            }
        }

        /// <summary>
        /// Mirrors the native user-parameter layout; age is a single byte, so the field offsets
        /// depend on keeping that type.
        /// </summary>
        unsafe private struct UserParametersUnsafe
        {
            public int user;
            public int gender;
            public int physicalActivity;
            /// <summary>
            /// Under the default sequential layout, user, gender and physicalActivity sit at bytes
            /// 0, 4 and 8 and age at 12; three padding bytes then put height at 16, and the struct
            /// is 36 bytes.
            /// </summary>
            public byte age;
            public int height;
            public int units;
            public int displayBodyFat;
            public int displayBodyWater;
            public int displayMuscleMass;
        }

        unsafe private static bool SetUserParametersUnsafe(byte[] deviceId, UserParameters userParametersSafe)
        {
            fixed (byte* deviceIdUnsafe = new byte[2])
            {
                // Declared without new; each of the nine fields is assigned below before its
                // address is passed, so no field reaches the native call unset.
                UserParametersUnsafe userParametersUnsafe;
                CopyArray(deviceId, deviceIdUnsafe, 2);
                // Convert.ToInt32 on the enum yields its numeric value, the same as the plain
                // casts on the following lines.
                userParametersUnsafe.user = Convert.ToInt32(userParametersSafe.user);
                userParametersUnsafe.gender = (int)userParametersSafe.gender;
                userParametersUnsafe.physicalActivity = (int)userParametersSafe.pysicalActivity;
                // Convert.ToByte throws OverflowException when age is outside 0..255, before the
                // device is contacted.
                userParametersUnsafe.age = Convert.ToByte(userParametersSafe.age);
                userParametersUnsafe.height = Convert.ToInt32(userParametersSafe.height);
                userParametersUnsafe.units = (int)userParametersSafe.units;
                // Each display flag is sent as 1 for true and 0 for false.
                userParametersUnsafe.displayBodyFat = Convert.ToInt32(userParametersSafe.displayBodyFat);
                userParametersUnsafe.displayBodyWater = Convert.ToInt32(userParametersSafe.displayBodyWater);
                userParametersUnsafe.displayMuscleMass = Convert.ToInt32(userParametersSafe.displayMuscleMass);
                // Passes the address of a stack-allocated struct; it is only valid for the
                // duration of this call.
                return Convert.ToBoolean(Wrapper.HMCSDK_SetDeviceUserParameters(deviceIdUnsafe, &userParametersUnsafe));
            }
        }

        /// <summary>
        /// Native date-time layout: a 16-bit year followed by single-byte fields.
        /// </summary>
        unsafe private struct DeviceDateTime
        {
            /// <summary>
            /// year fills bytes 0 and 1 and the five byte fields follow at bytes 2 through 6; the
            /// 2-byte alignment of year pads the struct to 8 bytes.
            /// </summary>
            public UInt16 year;
            public byte month;
            public byte day;
            public byte hour;
            public byte minute;
            public byte second;
        }

        unsafe private static bool SetDeviceDateTimeUnsafe(byte[] deviceId, DateTime dateTime)
        {
            fixed (byte* deviceIdUnsafe = new byte[2])
            {
                // Declared without new, but all six fields are assigned before its address is
                // passed.
                DeviceDateTime deviceDateTimeUnsafe;
                CopyArray(deviceId, deviceIdUnsafe, 2);
                // Convert.ToUInt16 and Convert.ToByte never overflow for DateTime components,
                // since year is at most 9999 and the others are far below 256.
                deviceDateTimeUnsafe.year = Convert.ToUInt16(dateTime.Year);
                deviceDateTimeUnsafe.month = Convert.ToByte(dateTime.Month);
                deviceDateTimeUnsafe.day = Convert.ToByte(dateTime.Day);
                deviceDateTimeUnsafe.hour = Convert.ToByte(dateTime.Hour);
                deviceDateTimeUnsafe.minute = Convert.ToByte(dateTime.Minute);
                // Only whole seconds are sent; any milliseconds in dateTime are dropped.
                deviceDateTimeUnsafe.second = Convert.ToByte(dateTime.Second);
                return Convert.ToBoolean(Wrapper.HMCSDK_SetDeviceDateTime(deviceIdUnsafe, &deviceDateTimeUnsafe));
            }
        }

        /// <summary>
        /// The MAC address buffer is eight bytes; macAddress must hold at least eight, or CopyArray
        /// throws.
        /// </summary>
        unsafe private static bool SetDeviceMacAddressUnsafe(byte[] deviceId, byte[] macAddress)
        {
            fixed (byte* deviceIdUnsafe = new byte[2], macAddressUnsafe = new byte[8])
            {
                CopyArray(deviceId, deviceIdUnsafe, 2);
                // Only the first eight bytes of macAddress are sent; extra elements are ignored.
                CopyArray(macAddress, macAddressUnsafe, 8);
                return Convert.ToBoolean(Wrapper.HMCSDK_SetDeviceMacAddress(deviceIdUnsafe, macAddressUnsafe));
            }
        }

        /// <summary>
        /// Strings are copied as ASCII into buffers one byte longer than the string, leaving a
        /// terminating zero byte; characters outside ASCII become '?'.
        /// </summary>
        unsafe private static bool ManagerWebServiceUnsafe(WebServiceType webService, bool enabled, string user, string pass)
        {
            // For example, user "abc" has Length 3, so a zeroed 4-byte buffer is pinned, indices 0
            // to 2 receive the ASCII bytes, and index 3 stays 0 as the terminator. A null user or
            // pass throws NullReferenceException here, before any native call.
            fixed (byte* userUnsafe = new byte[user.Length + 1], passUnsafe = new byte[pass.Length + 1])
            {
                ASCIIEncoding asciiEncoding = new ASCIIEncoding();
                CopyArray(asciiEncoding.GetBytes(user), userUnsafe, user.Length);
                CopyArray(asciiEncoding.GetBytes(pass), passUnsafe, pass.Length);
                // webService is sent as its int value and enabled as 1 or 0; the two credential
                // pointers are valid only for this call.
                return Convert.ToBoolean(Wrapper.HMCSDK_ManagerWebService((int)webService, Convert.ToInt32(enabled), userUnsafe, passUnsafe));
            }
        }

        /// <summary>
        /// Same ASCII conversion as the web-service credentials: one byte per character and a
        /// terminating zero byte.
        /// </summary>
        unsafe private static bool SetUnsafeLogFilename(string fileName)
        {
            // For example, a fileName of length 5 pins a zeroed 6-byte buffer; bytes 0 to 4 get
            // the characters and byte 5 stays 0. A null fileName throws NullReferenceException
            // here.
            fixed (byte* fileNameUnsafe = new byte[fileName.Length + 1])
            {
                ASCIIEncoding asciiEncoding = new ASCIIEncoding();
                CopyArray(asciiEncoding.GetBytes(fileName), fileNameUnsafe, fileName.Length);
                return Convert.ToBoolean(Wrapper.HMCSDK_SetLogFileName(fileNameUnsafe));
            }
        }
        
        /// <summary>
        /// Sends the caller's id and returns only the native success flag; this method copies no
        /// data back into managed memory.
        /// </summary>
        unsafe private static bool GetDeviceDataUnsafe(byte[] deviceId)
        {
            fixed (byte* deviceIdUnsafe = new byte[2])
            {
                CopyArray(deviceId, deviceIdUnsafe, 2);
                return (bool)Convert.ToBoolean(Wrapper.HMCSDK_GetDeviceData(deviceIdUnsafe));
            }
        }

        /// <summary>
        /// Copies two serial bytes and three item-number bytes; the SerialNumber arrays must hold
        /// at least that many.
        /// </summary>
        unsafe private static bool SetDeviceSerialNumberUnsafe(byte[] deviceId, SerialNumber serialNumber)
        {
            fixed (byte* deviceIdUnsafe = new byte[2])
            {
                // Zero-initialized with new, so any byte of the native struct not assigned below
                // is sent as zero.
                SerialNumberUnsafe serialNumberUnsafe = new SerialNumberUnsafe();
                CopyArray(deviceId, deviceIdUnsafe, 2);
                CopyArray(serialNumber.serialNumber, serialNumberUnsafe.serialNumber, 2);
                serialNumberUnsafe.productionWeek = serialNumber.productionWeek;
                serialNumberUnsafe.productionYear = serialNumber.productionYear;
                // deviceType is sent as its int value.
                serialNumberUnsafe.deviceType = (int)serialNumber.deviceType;
                CopyArray(serialNumber.itemNumber, serialNumberUnsafe.itemNumber, 3);
                return Convert.ToBoolean(Wrapper.HMCSDK_SetDeviceSerialNumber(deviceIdUnsafe, &serialNumberUnsafe));
            }
        }

        /// <summary>
        /// Sends only the caller's id; the result is the native success flag, with nonzero meaning
        /// true.
        /// </summary>
        unsafe private static bool ClearDeviceMemoryUnsafe(byte[] deviceId)
        {
            fixed (byte* deviceIdUnsafe = new byte[2])
            {
                CopyArray(deviceId, deviceIdUnsafe, 2);
                return (bool)Convert.ToBoolean(Wrapper.HMCSDK_ClearDeviceMemory(deviceIdUnsafe));
            }
        }

        /// <summary>
        /// Unlike the readers that copy the id out, this sends the caller's id in and casts the
        /// native result to DeviceState with no range check.
        /// </summary>
        unsafe private static DeviceState GetUnsafeDeviceState(byte[] deviceId)
        {
            fixed (byte* deviceIdUnsafe = new byte[2])
            {
                CopyArray(deviceId, deviceIdUnsafe, 2);
                return (DeviceState)Wrapper.HMCSDK_GetDeviceState(deviceIdUnsafe);
            }
        }

        /// <summary>
        /// Sends the caller's id and returns the native success flag; no data comes back.
        /// </summary>
        unsafe private static bool SetDeviceResetTransmitFlagUnsafe(byte[] deviceId)
        {
            fixed (byte* deviceIdUnsafe = new byte[2])
            {
                CopyArray(deviceId, deviceIdUnsafe, 2);
                return (bool)Convert.ToBoolean(Wrapper.HMCSDK_SetDeviceResetTransmitFlag(deviceIdUnsafe));
            }
        }

        /// <summary>
        /// The DateTime constructor throws ArgumentOutOfRangeException if the device returns an
        /// impossible date or time.
        /// </summary>
        unsafe private static DateTime GetDeviceDateTimeUnsafe(byte[] deviceId)
        {
            fixed (byte* deviceIdUnsafe = new byte[2])
            {
                // The native call writes the id into the zeroed buffer, and it is copied out
                // before the DateTime is built, so deviceId is updated even if the constructor
                // then throws.
                DeviceDateTime* deviceDateTimeUnsafe = (DeviceDateTime*)Wrapper.HMCSDK_GetDeviceDateTime(deviceIdUnsafe);
                CopyArray(deviceIdUnsafe, deviceId, 2);
                // For example, a month of 0 or 13, a day of 32 or an hour of 24 from the device
                // would each make this constructor throw.
                return new DateTime((int)deviceDateTimeUnsafe->year, (int)deviceDateTimeUnsafe->month, (int)deviceDateTimeUnsafe->day, (int)deviceDateTimeUnsafe->hour, (int)deviceDateTimeUnsafe->minute, (int)deviceDateTimeUnsafe->second);
            }
        }

        unsafe private static SerialNumber GetDeviceSerialNumberUnsafe(byte[] deviceId)
        {
            // The copies below write into this new SerialNumber's serialNumber and itemNumber
            // arrays, so those must already hold at least two and three elements.
            SerialNumber serialNumberSafe = new SerialNumber();
            fixed (byte* deviceIdUnsafe = new byte[2])
            {
                SerialNumberUnsafe* serialNumberUnsafe = (SerialNumberUnsafe*)Wrapper.HMCSDK_GetDeviceSerialNumber(deviceIdUnsafe);
                CopyArray(deviceIdUnsafe, deviceId, 2);
                CopyArray(serialNumberUnsafe->serialNumber, serialNumberSafe.serialNumber, 2);
                serialNumberSafe.productionWeek = serialNumberUnsafe->productionWeek;
                serialNumberSafe.productionYear = serialNumberUnsafe->productionYear;
                // The native deviceType int is cast to DeviceType with no range check.
                serialNumberSafe.deviceType = (DeviceType)serialNumberUnsafe->deviceType;
                CopyArray(serialNumberUnsafe->itemNumber, serialNumberSafe.itemNumber, 3);
            }
            return serialNumberSafe;
        }

        unsafe private static Firmware GetDeviceFirmwareUnsafe(byte[] deviceId)
        {
            Firmware firmwareSafe = new Firmware();
            fixed (byte* deviceIdUnsafe = new byte[2])
            {
                FirmwareUnsafe* firmwareUnsafe = (FirmwareUnsafe*)Wrapper.HMCSDK_GetDeviceFirmware(deviceIdUnsafe);
                CopyArray(deviceIdUnsafe, deviceId, 2);
                // deviceType, maskRev and firmware are copied as stored, with no enum cast, unlike
                // the serial-number reader.
                firmwareSafe.deviceType = firmwareUnsafe->deviceType;
                firmwareSafe.maskRev = firmwareUnsafe->maskRev;
                firmwareSafe.firmware = firmwareUnsafe->firmware;
                // Seconds are set to 0 because only year through minute are read; an invalid
                // native date throws here.
                firmwareSafe.dateTime = new DateTime(firmwareUnsafe->year, firmwareUnsafe->month, firmwareUnsafe->day, firmwareUnsafe->hour, firmwareUnsafe->minute, 0);
            }
            return firmwareSafe;
        }

        /// <summary>
        /// Always returns a new eight-byte array copied out of native memory, so the caller does
        /// not hold the native pointer.
        /// </summary>
        unsafe private static byte[] GetDeviceMacAddressUnsafe(byte[] deviceId)
        {
            byte[] macAddress = new byte[8];
            fixed (byte* deviceIdUnsafe = new byte[2])
            {
                // The returned pointer is read for eight bytes straight after the call, while
                // still inside the fixed block.
                byte* macAddressUnsafe = (byte*)Wrapper.HMCSDK_GetDeviceMacAddress(deviceIdUnsafe);
                CopyArray(deviceIdUnsafe, deviceId, 2);
                CopyArray(macAddressUnsafe, macAddress, 8);
            }
            return macAddress;
        }

        /// <summary>
        /// Fills activeUsers with each Users flag whose bit is set in the mask the native call
        /// writes; the list is appended to, not cleared.
        /// </summary>
        unsafe private static byte GetDeviceUserSettingUnsafe(byte[] deviceId, ArrayList activeUsers)
        {
            byte userSetting;
            // Only these eight flags are tested, so a bit in the native mask that matches none of
            // them is not reported.
            Users[] users = new[] { Users.User1, Users.User2, Users.User3, Users.User4, Users.User5, Users.User6, Users.User7, Users.User8 };
            byte activeUsersUnsafe;
            fixed (byte* deviceIdUnsafe = new byte[2])
            {
                // The mask is an out parameter written by the native call through a pointer to a
                // local.
                userSetting = (Wrapper.HMCSDK_GetDeviceUserSetting(deviceIdUnsafe, &activeUsersUnsafe));
                CopyArray(deviceIdUnsafe, deviceId, 2);
                foreach (Users user in users)
                {
                    // Each bit is tested on its own, so a mask with three matching bits adds three
                    // entries, in User1 to User8 order.
                    if ((activeUsersUnsafe & (byte)user) != 0)
                    {
                        activeUsers.Add(user);
                    }
                }
            }
            // The byte that the native call returns is passed back as is; it is separate from the
            // active-user mask that fills the list.
            return userSetting;
        }

        /// <summary>
        /// Expands the sixteen-bit status word into a list of set StatusFlag values, in the order
        /// of statusArray.
        /// </summary>
        unsafe private static ArrayList GetDeviceStatusUnsafe(byte[] deviceId)
        {
            ushort status;
            // Only these sixteen flags are tested; a status bit that matches none of them does not
            // appear in the result.
            StatusFlag[] statusArray = new[] { StatusFlag.MEASURE_REQ, StatusFlag.MEASURE_ERR, StatusFlag.MEASURE_AVAIL, StatusFlag.LOW_BAT, StatusFlag.DEL_BINDING, StatusFlag.MED_DEVICE_OFF, StatusFlag.CLR_MEMORY, StatusFlag.PAR_CHANGED, StatusFlag.RF_ONLINE, StatusFlag.TRX_ON, StatusFlag.MED_SLEEP, StatusFlag.RES_TRANS_FLAG, StatusFlag.MEASURE_REM, StatusFlag.UNDEFINED_1, StatusFlag.UNDEFINED_2, StatusFlag.SPI_COMM };
            // A new list is created on every call and comes back empty when no listed flag is set.
            ArrayList deviceStatus = new ArrayList();
            fixed (byte* deviceIdUnsafe = new byte[2])
            {
                status = (Wrapper.HMCSDK_GetDeviceStatus(deviceIdUnsafe));
                CopyArray(deviceIdUnsafe, deviceId, 2);
                foreach (StatusFlag statusFlag in statusArray)
                {
                    if ((status & (ushort)statusFlag) != 0)
                    {
                        deviceStatus.Add(statusFlag);
                    }
                }
            }
            return deviceStatus;
        }

        /// <summary>
        /// The id comes from a native pointer and is copied into a new managed array; the state is
        /// returned through the ref argument.
        /// </summary>
        public unsafe static byte[] GetNewDeviceUnsafe(ref DeviceState newState)
        {
            byte[] deviceId = new byte[2];
            // No fixed block is needed: the native call returns the id pointer itself, and
            // deviceStateUnsafe is a stack local whose address cannot move.
            byte* deviceIdUnsafe;
            ushort deviceStateUnsafe;
            deviceIdUnsafe = Wrapper.HMCSDK_GetNewDevice(&deviceStateUnsafe);
            CopyArray(deviceIdUnsafe, deviceId, 2);
            // The native ushort state is cast to DeviceState with no range check and handed back
            // through the ref argument.
            newState = (DeviceState)deviceStateUnsafe;
            return deviceId;
        }

        unsafe static private DeviceState GetUnsafeNewDeviceState(byte[] deviceId)
        {
            int deviceState;
            fixed (byte* deviceIdUnsafe = new byte[2])
            {
                // Here the id is an output: the native call writes it into the zeroed buffer, and
                // deviceId receives it afterwards.
                deviceState = Wrapper.HMCSDK_GetNewDeviceState(deviceIdUnsafe);
                CopyArray(deviceIdUnsafe, deviceId, 2);
                return (DeviceState)deviceState;
            }
        }

        unsafe static private bool UnsafeIsRouter(byte[] deviceId)
        {
            fixed (byte* deviceIdUnsafe = new byte[2])
            {
                // The caller's id is copied in; any nonzero native result is returned as true.
                CopyArray(deviceId, deviceIdUnsafe, 2);
                return Convert.ToBoolean(Wrapper.HMCSDK_IsRouter(deviceIdUnsafe));
            }
        }

        /// <summary>
        /// Native properties layout; bool here is marshalled by its in-memory size in this unsafe
        /// struct, so field offsets depend on matching the native definition exactly, including the
        /// eight-int sleepThread array.
        /// </summary>
        unsafe private struct PropertiesUnsafe
        {
            public bool fastMode;
            public int fastModeDeviceIntervalMs;
            public int standardDeviceIntervalMs;
            public int fastModeRouterIntervalMs;
            public int standardRouterIntervalMs;
            public bool ignoreUnsolicitedMessages;
            public int numRetriesSendingMessages;
            public int timeOutBetweenRetriesSec;
            public int timeToLiveCommandsSec;
            public int timeToLiveResponsesSec;
            public int timeOutUnbindSec;
            public int timeOutSetDefaultStandarIntervalSec;
            /// <summary>
            /// sleepThread is a fixed buffer held inline in the struct, so its eight ints are part
            /// of the record rather than a pointer to separate memory.
            /// </summary>
            public fixed int sleepThread[8];
        }
        /// <summary>
        /// Fills the caller's Properties object in place; fields are copied even when the native
        /// call reports failure.
        /// </summary>
        unsafe static bool GetPropertiesUnsafe(Properties propertiesSafe)
        {
            // Taking this local's address counts as assigning it, so it needs no initializer
            // before the native call fills it.
            PropertiesUnsafe propertiesUnsafe;
            // The native call writes the stack struct through its address; its result is converted
            // before any field is read.
            bool result = Convert.ToBoolean(Wrapper.HMCSDK_GetProperties(&propertiesUnsafe));
            propertiesSafe.fastMode = propertiesUnsafe.fastMode;
            propertiesSafe.fastModeDeviceIntervalMs = propertiesUnsafe.fastModeDeviceIntervalMs;
            propertiesSafe.standardDeviceIntervalMs = propertiesUnsafe.standardDeviceIntervalMs;
            propertiesSafe.fastModeRouterIntervalMs = propertiesUnsafe.fastModeRouterIntervalMs;
            propertiesSafe.standardRouterIntervalMs = propertiesUnsafe.standardRouterIntervalMs;
            propertiesSafe.ignoreUnsolicitedMessages = propertiesUnsafe.ignoreUnsolicitedMessages;
            propertiesSafe.numRetriesSendingMessages = propertiesUnsafe.numRetriesSendingMessages;
            propertiesSafe.timeOutBetweenRetriesSec = propertiesUnsafe.timeOutBetweenRetriesSec;
            propertiesSafe.timeToLiveCommandsSec = propertiesUnsafe.timeToLiveCommandsSec;
            propertiesSafe.timeToLiveResponsesSec = propertiesUnsafe.timeToLiveResponsesSec;
            propertiesSafe.timeOutUnbindSec = propertiesUnsafe.timeOutUnbindSec;
            propertiesSafe.timeOutSetDefaultStandarIntervalSec = propertiesUnsafe.timeOutSetDefaultStandarIntervalSec;
            // sleepThread on the managed object must already hold at least eight ints.
            CopyArray(propertiesUnsafe.sleepThread, propertiesSafe.sleepThread, 8);
            return result;
        }

        unsafe static private bool SetPropertiesUnsafe(Properties propertiesSafe)
        {
            // Zero-initialized so that every field, including all eight sleepThread entries, has a
            // defined value before the copies below.
            PropertiesUnsafe propertiesUnsafe = new PropertiesUnsafe();
            propertiesUnsafe.fastMode = propertiesSafe.fastMode;
            propertiesUnsafe.fastModeDeviceIntervalMs = propertiesSafe.fastModeDeviceIntervalMs;
            propertiesUnsafe.standardDeviceIntervalMs = propertiesSafe.standardDeviceIntervalMs;
            propertiesUnsafe.fastModeRouterIntervalMs = propertiesSafe.fastModeRouterIntervalMs;
            propertiesUnsafe.standardRouterIntervalMs = propertiesSafe.standardRouterIntervalMs;
            propertiesUnsafe.ignoreUnsolicitedMessages = propertiesSafe.ignoreUnsolicitedMessages;
            propertiesUnsafe.numRetriesSendingMessages = propertiesSafe.numRetriesSendingMessages;
            propertiesUnsafe.timeOutBetweenRetriesSec = propertiesSafe.timeOutBetweenRetriesSec;
            propertiesUnsafe.timeToLiveCommandsSec = propertiesSafe.timeToLiveCommandsSec;
            propertiesUnsafe.timeToLiveResponsesSec = propertiesSafe.timeToLiveResponsesSec;
            propertiesUnsafe.timeOutUnbindSec = propertiesSafe.timeOutUnbindSec;
            propertiesUnsafe.timeOutSetDefaultStandarIntervalSec = propertiesSafe.timeOutSetDefaultStandarIntervalSec;
            // Indexing the fixed buffer directly is allowed because propertiesUnsafe is a local
            // that cannot move; a managed sleepThread shorter than eight throws
            // IndexOutOfRangeException before the native call.
            for (int i = 0; i < 8; i++)
            {
                propertiesUnsafe.sleepThread[i] = propertiesSafe.sleepThread[i];
            }
            return Convert.ToBoolean(Wrapper.HMCSDK_SetProperties(&propertiesUnsafe));
        }

        /// <summary>
        /// Reads a zero-terminated byte string from native memory and decodes it as ASCII; an empty
        /// description yields an empty string.
        /// </summary>
        unsafe static private string GetLastErrorDescriptionUnsafe()
        {
            int i = 0;
            List<byte> myBytes = new List<byte>();
            byte* myDescriptionUnsafe = Wrapper.HMCSDK_GetLastErrorDescription();
            // Compares each byte with the numeric value 0; for bytes 'O', 'K', 0 the loop collects
            // two bytes and the result is "OK".
            while (myDescriptionUnsafe[i] != '\0')
            {
                myBytes.Add(myDescriptionUnsafe[i++]);
            }
            ASCIIEncoding asciiEncoding = new ASCIIEncoding();
            // ASCIIEncoding decodes any byte above 127 as '?'.
            string myDescriptionSafe = asciiEncoding.GetString(myBytes.ToArray());
            return myDescriptionSafe;
        }
        static private bool RemoveUnsafeListener(SdkEvent sdkEvent)
        {
            // Removes by the SdkEvent value itself, whereas RemoveEvent removes by EventType.
            return Convert.ToBoolean(Wrapper.HMSCSK_RemoveListener(sdkEvent));
        }

        static private bool AddUnsafeEvent(EventType type, SdkEvent sdkEvent)
        {
            // The event type is sent as its int value from Convert.ToInt32, together with the
            // SdkEvent.
            return Convert.ToBoolean(Wrapper.HMCSDK_AddEvent(Convert.ToInt32(type), sdkEvent));
        }

        /// <summary>
        /// Start, Exit, StartAndWait and ExitAndWait each forward straight to the native call with
        /// the matching name and map a nonzero result to true.
        /// </summary>
        public static bool Start()
        {
            return Convert.ToBoolean(Wrapper.HMCSDK_Start());
        }
        public static bool Exit()
        {
            return Convert.ToBoolean(Wrapper.HMCSDK_Exit());
        }
        public static bool StartAndWait()
        {
            return Convert.ToBoolean(Wrapper.HMCSDK_StartAndWait());
        }
        public static bool ExitAndWait()
        {
            return Convert.ToBoolean(Wrapper.HMCSDK_ExitAndWait());
        }
        /// <summary>
        /// Returns true for any nonzero native result.
        /// </summary>
        public static bool GatewayPlugged()
        {
            return Convert.ToBoolean(Wrapper.HMCSDK_GatewayPlugged());
        }
        /// <summary>
        /// Like the other forwarders below, it adds no checks of its own, so the helper's input
        /// rules and exceptions apply unchanged.
        /// </summary>
        public static bool GetDeviceConfiguration(byte[] deviceId, ArrayList configurations)
        {
            return GetDeviceConfigurationUnsafe(deviceId, configurations);
        }
        public static bool BindDevice(byte[] deviceId, byte currentUser, ArrayList activeUsers)
        {
            return BindDeviceUnsafe(deviceId, currentUser, activeUsers);
        }
        public static bool UnbindDevice(byte[] deviceId, bool removeUser, bool clearMemory)
        {
            return UnbindDeviceUnsafe(deviceId, removeUser, clearMemory);
        }
        public static bool SetDeviceUserSetting(byte[] deviceId, byte currentUser, ArrayList activeUsers)
        {
            return SetDeviceUserSettingUnsafe(deviceId, currentUser, activeUsers);
        }
        public static bool SetDeviceDateTime(byte[] deviceId, DateTime dateTime)
        {
            return SetDeviceDateTimeUnsafe(deviceId, dateTime);
        }
        public static bool SetDeviceMacAddress(byte[] deviceId, byte[] macAddress)
        {
            return SetDeviceMacAddressUnsafe(deviceId, macAddress);
        }
        public static bool GetDeviceData(byte[] deviceId)
        {
            return GetDeviceDataUnsafe(deviceId);
        }
        public static bool SetDeviceSerialNumber(byte[] deviceId, SerialNumber serialNumber)
        {
            return SetDeviceSerialNumberUnsafe(deviceId, serialNumber);
        }
        public static bool SetDeviceUserParameters(byte[] deviceId, UserParameters userParameters)
        {
            return SetUserParametersUnsafe(deviceId, userParameters);
        }
        public static bool ClearDeviceMemory(byte[] deviceId)
        {
            return ClearDeviceMemoryUnsafe(deviceId);
        }
        public static bool SetDeviceResetTransmitFlag(byte[] deviceId)
        {
            return SetDeviceResetTransmitFlagUnsafe(deviceId);
        }
        public static bool ManagerWebService(WebServiceType webService, bool enabled, string user, string pass)
        {
            return ManagerWebServiceUnsafe(webService, enabled, user, pass);
        }
        /// <summary>
        /// The native int is cast with no range check; a value with no MeasurementType member makes
        /// GetMeasurement return null.
        /// </summary>
        public static MeasurementType GetMeasurementType()
        {
            return (MeasurementType)Wrapper.HMCSDK_GetMeasurementType();
        }
        
        /// <summary>
        /// Dispatches on the type the gateway reports for the current measurement; an unrecognised
        /// type returns null.
        /// </summary>
        public static Measurement GetMeasurement(byte[] deviceId)
        {
            // The type comes from its own native call before the record is read, and the case
            // chosen here decides which layout the next native record is cast to.
            switch (GetMeasurementType())
            {
                case MeasurementType.BloodPressure:
                    return GetBloodPressure(deviceId);
                case MeasurementType.BloodGlucose:
                    return GetBloodGlucose(deviceId);
                case MeasurementType.WeightImpedance:
                    return GetWeightImpedance(deviceId);
                case MeasurementType.BodyfatBodywaterMusclemass:
                    return GetBodyfatBodywaterMusclemass(deviceId);
                default:
                    return null;
            }
        }
        public static DateTime GetDeviceDateTime(byte[] deviceId)
        {
            return GetDeviceDateTimeUnsafe(deviceId);
        }
        public static SerialNumber GetDeviceSerialNumber(byte[] deviceId)
        {
            return GetDeviceSerialNumberUnsafe(deviceId);
        }
        public static Firmware GetDeviceFirmware(byte[] deviceId)
        {
            return GetDeviceFirmwareUnsafe(deviceId);
        }
        public static byte[] GetDeviceMacAddress(byte[] deviceId)
        {
            return GetDeviceMacAddressUnsafe(deviceId);
        }
        public static byte GetDeviceUserSetting(byte[] deviceId, ArrayList activeUsers)
        {
            return GetDeviceUserSettingUnsafe(deviceId, activeUsers);
        }
        public static ArrayList GetDeviceStatus(byte[] deviceId)
        {
            return GetDeviceStatusUnsafe(deviceId);
        }
        public static UserParameters GetDeviceUserParameters(byte[] deviceId)
        {
            return GetUserParameterUnsafe(deviceId);
        }
        /// <summary>
        /// The id array is created inside the helper and returned; newState receives the state from
        /// the same native call.
        /// </summary>
        public static byte[] GetNewDevice(ref DeviceState newState)
        {
            return GetNewDeviceUnsafe(ref newState);
        }
        public static bool AddEvent(EventType type, SdkEvent sdkEvent)
        {
            return AddUnsafeEvent(type, sdkEvent);
        }
        /// <summary>
        /// Sends only the type's int value, unlike AddEvent, which also sends an SdkEvent.
        /// </summary>
        public static bool RemoveEvent(EventType type)
        {
            return Convert.ToBoolean(Wrapper.HMCSDK_RemoveEvent(Convert.ToInt32(type)));
        }
        public static WebServiceType GetUsedWebService()
        {
            return (WebServiceType)Wrapper.HMCSDK_GetUsedWebService();
        }
        /// <summary>
        /// dstProperties is filled in place; a null argument throws NullReferenceException after
        /// the native call has already run.
        /// </summary>
        public static bool GetProperties(Properties dstProperties)
        {
            return GetPropertiesUnsafe(dstProperties);
        }
        public static bool SetProperties(Properties srcProperties)
        {
            return SetPropertiesUnsafe(srcProperties);
        }
        /// <summary>
        /// The native value is cast to ErrorType with no range check.
        /// </summary>
        public static ErrorType GetLastError()
        {
            return (ErrorType)Wrapper.HMCSDK_GetLastError();
        }
        public static string GetLastErrorDescription()
        {
            return GetLastErrorDescriptionUnsafe();
        }
        public static SDKState GetSDKState()
        {
            return (SDKState)Wrapper.HMCSDK_GetSDKState();
        }
        public static DeviceState GetDeviceState(byte[] deviceId)
        {
            return GetUnsafeDeviceState(deviceId);
        }
        public static DeviceState GetNewDeviceState(byte[] deviceId)
        {
            return GetUnsafeNewDeviceState(deviceId);
        }
        public static bool RemoveListener(SdkEvent sdkEvent)
        {
            return RemoveUnsafeListener(sdkEvent);
        }
        public static bool IsRouter(byte[] deviceId)
        {
            return UnsafeIsRouter(deviceId);
        }
        /// <summary>
        /// GetLogLevel and SetLogLevel map to the native LogType functions; the level is sent as
        /// its int value.
        /// </summary>
        public static LogLevel GetLogLevel()
        {
            return (LogLevel)Wrapper.HMCSDK_GetLogType();
        }
        public static bool SetLogLevel(LogLevel level)
        {
            return Convert.ToBoolean(Wrapper.HMCSDK_SetLogType((int)level));
        }
        public static bool SetLogFileName(string fileName)
        {
            return SetUnsafeLogFilename(fileName);
        }
        /// <summary>
        /// EnableLog and DisableLog return only the native success flag, with nonzero meaning true.
        /// </summary>
        public static bool EnableLog()
        {
            return Convert.ToBoolean(Wrapper.HMCSDK_EnableLog());
        }
        public static bool DisableLog()
        {
            return Convert.ToBoolean(Wrapper.HMCSDK_DisableLog());
        }
        
    }
}
