/*
 * Defines two flag enums whose values combine bitwise. Each Default is itself a combination:
 * ImplicitUseKindFlags.Default is 1|2|4 = 7, and WithMembers is 1|2 = 3.
 */
using System;

namespace taldario.HotFolder.Properties
{
    [Flags]
    public enum ImplicitUseKindFlags
    {
        Default = Access | Assign | InstantiatedWithFixedConstructorSignature,

        Access = 1,
        Assign = 2,
        InstantiatedWithFixedConstructorSignature = 4,

        InstantiatedNoFixedConstructorSignature = 8
    }

    [Flags]
    public enum ImplicitUseTargetFlags
    {
        Default = Itself,
        Itself = 1,
        Members = 2,
        WithMembers = Itself | Members
    }
}
