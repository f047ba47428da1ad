/*
 * Defines the data shapes for a body-composition step: whether input is given in percent or
 * kilograms, a result for the input phase and one for the output phase, and
 * BodyMetrixProcessResult, which pairs the two into one value.
 */
using EvmeVio.Application;
using System;
using System.Collections.Generic;
namespace EvmeVio.Modules.RequiredModules.Koerperfett
{
    /// <summary>
    /// Gender is passed here as an int, whereas ExternalBMIValueCalculator takes
    /// Customer.GenderType.
    /// </summary>
    public delegate double FaltenFormelDelegate(int gender, int age);

    public enum BodyCompositionInputType
    {
        Percent,

        Kg
    }

    public struct BodyMetrixInputResult
    {
        public bool Success;

        public Exception Error;

        public bool ApplicationAvailable;

        public string ApplicationPath;
    }

    public struct BodyMetrixOutpuResult
    {
        public bool Success;

        public Exception error;

        public int ExitCode;

        public double BFR;

        public KeyValuePair<string, int>[] MeasuringPoints;
    }

    public struct BodyMetrixProcessResult
    {
        public BodyMetrixInputResult InputResult;

        public BodyMetrixOutpuResult OutputResult;
    }
}
