/*
 * Lists indication categories as explicit integer codes from 0 to 12. The members are declared by
 * name, not by value, and Normal is zero, the default.
 */
namespace ShockMaster.Datafiles
{
    public enum IndicationType
    {
        Bone = 6,
        Cellulite_and_Tightening = 9,
        Connective = 7,
        Custom = 3,
        Muscle = 5,
        Neurological = 8,
        Normal = 0,
        Post_CryoLipo = 12,
        Scars = 10,
        Sports = 2,
        Stretch_Marks_and_Wrinkels = 11,
        Tendon = 4,
        Triggerpoints = 1
    }
}
