/*
 * Bit-flag enums telling how something is used implicitly, and whether that applies to the item
 * itself, its members or both.
 */
using System;

// ReSharper disable CheckNamespace
namespace EvmeVio.GUI.Controls.Annotations
{
    [Flags]
    public enum ImplicitUseKindFlags
    {
        /// <summary>
        /// Default is 1 | 2 | 4 = 7, leaving out flag 8.
        /// </summary>
        Default = Access | Assign | InstantiatedWithFixedConstructorSignature,
        Access = 1,
        Assign = 2,
        InstantiatedWithFixedConstructorSignature = 4,
        InstantiatedNoFixedConstructorSignature = 8,
    }

    [Flags]
    public enum ImplicitUseTargetFlags
    {
        Default = Itself,
        Itself = 1,
        Members = 2,
        /// <summary>
        /// Itself | Members = 1 | 2 = 3.
        /// </summary>
        WithMembers = Itself | Members
    }
}
