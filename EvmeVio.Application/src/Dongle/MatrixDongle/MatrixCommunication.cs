/*
 * Wraps the native Matrix dongle API behind one static lock and picks the 64-bit or 32-bit binding
 * on each call from the process bitness. Every operation initialises the API, queries the dongle
 * and releases the API while holding lockObject, so two threads never talk to the dongle at the
 * same time. Callers first locate a dongle, either by re-checking a known port and number or by
 * searching the port's dongles from number 1 upward. They then read its 15 data words, which are
 * decrypted in two-word pairs before being returned.
 */
using System;
using log4net;
using EvmeVio.Application;
using EvmeVio.Application.Globalization;

namespace EvmeVio.Application.Dongle.MatrixDongle
{
    /// <summary>
    /// Establishs a communication to Matrix Dongles.
    /// </summary>
    internal static class MatrixCommunication
    {
        /// <summary>
        /// This user code is passed with every serial-number, read and decrypt call.
        /// </summary>
        private const int USERCODE = 3843832;
        /// <summary>
        /// Guards every Init/query/Release sequence so that calls from different threads never
        /// interleave inside the native API.
        /// </summary>
        private static readonly object lockObject = new object();
        private static readonly log4net.ILog logger = LogManager.GetLogger(typeof(MatrixCommunication));

        /// <summary>
        /// Return TRUE if the on given port and given portnumber connected dongle is available.
        /// </summary>
        /// <param name="port">The port where the dongle is connected.</param>
        /// <param name="nr">The port.</param>
        /// <returns>TRUE if the port and nr informations are correct, else FALSE</returns>
        internal static bool IsDongleAvailable(short port, short nr)
        {
            // JUST LIKE: PLEASE DO NOT USE MULTIPLE THREADS WHICH ACCESS A DONGLE.
            lock (lockObject)
            {
                bool b = false;
                // Any exception from InitAPI or the native read reaches the caller here, unlike
                // the search overload below, which catches errors on each call.
                InitAPI();
                int dongle = (ApplicationHelperTools.IsRunningIn64BitMode) ? MatrixAPI64.Dongle_ReadSerNr(MatrixCommunication.USERCODE, nr, port) : MatrixAPI32.Dongle_ReadSerNr(MatrixCommunication.USERCODE, nr, port);
                ReleaseAPI();
                // A positive serial number means a dongle answered at that port and number; zero
                // or a negative value counts as absent.
                if (dongle > 0)
                {
                    b = true;
                }

                return b;
            }
        }

        /// <summary>
        /// Return TRUE if medo USB Dongle is available.
        /// </summary>
        /// <returns></returns>
        internal static bool IsDongleAvailable(bool throwException, out short matrixPort, out short dongleNr)
        {
            // Searches without a known location: it finds the port, counts the dongles on it and
            // takes the first one that returns a positive serial number. matrixPort is 0 when no
            // port was found, and dongleNr stays -1 unless a dongle answered.
            bool isAvailable = false;
            short dongleCount = 0;
            dongleNr = -1;
            matrixPort = -1;
            lock (lockObject)
            {                
                InitAPI();
                matrixPort = GetMatrixPort();
                // Port 0 means Dongle_Find found nothing or threw. With throwException set the
                // caller gets 600205, otherwise false.
                if (matrixPort == 0)
                {
                    ReleaseAPI();

                    if (throwException)
                    {
                        throw new UsermanagerException(600205);
                    }

                    return false;
                }

                dongleCount = GetDongleCountOnPort(matrixPort);
                if (dongleCount == 0)
                {
                    ReleaseAPI();

                    if (throwException)
                    {
                        throw new UsermanagerException(600205);
                    }
                    return false;
                }

                dongleNr = -1;                
                isAvailable = FindDongleOnPort(matrixPort, dongleCount, out dongleNr);

                ReleaseAPI();                
            }

            return isAvailable;
        }

        /// <summary>
        /// Returns 0 if the native call throws, so a missing or failing library reads the same as
        /// having no dongle.
        /// </summary>
        private static short GetMatrixPort()
        {
            short port = 0;
            try
            {
                port = ApplicationHelperTools.IsRunningIn64BitMode ? MatrixAPI64.Dongle_Find() : MatrixAPI32.Dongle_Find();
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }

            return port;
        }

        /// <summary>
        /// A failing Dongle_Count is logged and yields 0, which IsDongleAvailable treats like an
        /// empty port.
        /// </summary>
        private static short GetDongleCountOnPort(short port)
        {
            short dongleCount = 0;
            try
            {
                dongleCount = ApplicationHelperTools.IsRunningIn64BitMode ? MatrixAPI64.Dongle_Count(port) : MatrixAPI32.Dongle_Count(port);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }

            return dongleCount;
        }

        /// <summary>
        /// Probes numbers 1 through dongleCount inclusive and stops at the first positive serial
        /// number. For example, with dongleCount 3 and only number 2 answering, foundDongleNr
        /// becomes 2. A probe that throws is logged and treated as -1, so the loop moves on to the
        /// next number.
        /// </summary>
        private static bool FindDongleOnPort(short port, short dongleCount, out short foundDongleNr)
        {
            bool found = false;
            foundDongleNr = -1;

            // Bei MATRIX muss von 1 bis zur maximalen Anzahl durchlaufen werden (Man Page)
            for (short nr = 1; nr <= dongleCount; nr++)
            {
                int dongle = 0;
                try
                {
                    dongle = ApplicationHelperTools.IsRunningIn64BitMode ? MatrixAPI64.Dongle_ReadSerNr(MatrixCommunication.USERCODE, nr, port) : MatrixAPI32.Dongle_ReadSerNr(MatrixCommunication.USERCODE, nr, port);
                }
                catch (Exception ex)
                {
                    logger.Error(ex);
                    dongle = -1;
                }

                if (dongle > 0)
                {
                    found = true;
                    foundDongleNr = nr;
                    if (logger.IsDebugEnabled)
                    {        
                        logger.Debug("Found evmevio Dongle on port " + port + " with no. " + foundDongleNr + "/" + dongleCount);
                    }

                    break;
                }
            }

            return found;
        }

        /// <summary>
        /// Errors on release are logged and swallowed so that cleanup does not replace the result
        /// already obtained.
        /// </summary>
        private static void ReleaseAPI()
        {            
            try
            {
                if (!ApplicationHelperTools.IsRunningIn64BitMode)
                {
                    MatrixAPI32.Release_MatrixAPI();
                }
                else
                {
                    MatrixAPI64.Release_MatrixAPI();
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        /// <summary>
        /// Maps init codes -10, -20, -21 and -22 to UsermanagerException 600201 to 600204. Any
        /// other nonzero code raises nothing, and the method carries on as if it had succeeded.
        /// </summary>
        private static void InitAPI()
        {
            short error = (ApplicationHelperTools.IsRunningIn64BitMode) ? MatrixAPI64.Init_MatrixAPI() : MatrixAPI32.Init_MatrixAPI();
            if (error != 0)
            {
                if (error == -10)
                {
                    throw new UsermanagerException(600201);
                }
                if (error == -20)
                {
                    throw new UsermanagerException(600202);
                }
                if (error == -21)
                {
                    throw new UsermanagerException(600203);
                }
                if (error == -22)
                {
                    throw new UsermanagerException(600204);
                }
            }

            if (logger.IsDebugEnabled)
            {
                logger.Debug("MatrixDongle API has been initialized");
            }
        }

        /// <summary>
        /// Reads 15 words from the given dongle and decrypts them in place, or returns null if the
        /// read reports zero or less. The 64-bit binding takes the array and the 32-bit one takes a
        /// ref to its first element, so both fill the same buffer.
        /// </summary>
        internal static uint[] ReadDongleData(short port, short dongleNr)
        {
            lock (lockObject)
            {
                // Get back readouts of the dongle data after successfully decryption
                uint[] dongleData = new uint[15];
                
                // Init the MedoCommunicationAPI.
                InitAPI();

                // Read plaintext data from matrix dongle
                int err = -1;
                if (ApplicationHelperTools.IsRunningIn64BitMode)
                {
                    err = MatrixAPI64.Dongle_ReadData(USERCODE, dongleData, 15, dongleNr, port);
                }
                else
                {
                    err = MatrixAPI32.Dongle_ReadData(MatrixCommunication.USERCODE, ref dongleData[0], 15, dongleNr, port);
                }

                // On a failed read the API is released before returning null;
                // MatrixContent.CreateContent turns that null into error 600206.
                if (err <= 0)
                {
                    ReleaseAPI();
                    return null;
                }   

                // Now decrypt the data
                for (int i = 0; i < dongleData.Length - 1; i = i + 2)
                {                    
                    // Anzahl der Ganzen Komplexe
                    if(ApplicationHelperTools.IsRunningIn64BitMode)
                    {
                        // The decrypted pairs are (0,1), (2,3) up to (12,13); with 15 words the
                        // bound Length - 1 = 14 stops there, so word 14 is returned as read. The
                        // 64-bit path copies each pair into a temporary array and back, while the
                        // 32-bit path decrypts through a ref to dongleData[i] in place.
                        uint[] data = new uint[] { dongleData[i], dongleData[i + 1] };
                        MatrixAPI64.Dongle_DecryptData(USERCODE, data, dongleNr, port);
                        dongleData[i] = data[0];
                        dongleData[i + 1] = data[1];          
                    }
                    else
                    {
                        // dongleData[i] und dongleData[i + 1] ist ein 8 Byte langer Zahlenkomplex 
                        MatrixAPI32.Dongle_DecryptData(USERCODE, ref dongleData[i], dongleNr, port);
                    }
                }

                ReleaseAPI();

                return dongleData;
            }
        }
    }
}
