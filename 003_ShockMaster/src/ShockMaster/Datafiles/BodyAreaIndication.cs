/*
 * Lists body areas as explicit integer codes. Declaration order differs from numeric order, and
 * Other is zero, the enum default.
 */
namespace ShockMaster.Datafiles
{
    public enum BodyAreaIndication
    {
        Ankle_Foot = 4,
        Elbow = 1,
        Genitalia = 3,
        Hand_Wrist = 2,
        Hip_Back = 6,
        Knee = 8,
        Lower_Leg = 9,
        Other = 0,
        Shoulder = 5,
        Thight = 7
    }
}
