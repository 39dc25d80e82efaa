/*
 * Holds one on/off flag per indication type and answers whether a given type passes the filter.
 * Every flag starts true, so a new filter lets everything through. SetAll and ClearAll switch all
 * flags through the properties, and Select builds an exclusive choice on top of ClearAll and
 * SetState. SetState and IsActive each map an IndicationType value to its flag, the first by enum
 * case and the second by the value's name. The properties and SetState write the same fields, so a
 * change made through either path is seen by both.
 */
using ShockMaster.Datafiles;

namespace ShockMaster.Datafiles
{
    public class IndicationFilter
    {
        /// <summary>
        /// Each flag defaults to true and is changed only by SetState, ClearAll, SetAll or the
        /// property setters.
        /// </summary>
        private bool m_normal = true;
        private bool m_triggerpoints = true;
        private bool m_sports = true;
        private bool m_custom = true;
        private bool m_tendon = true;
        private bool m_muscle = true;
        private bool m_bone = true;
        private bool m_connective = true;
        private bool m_neurological = true;
        private bool m_cellulite_and_Tightening = true;
        private bool m_scars = true;
        private bool m_stretch_Marks_and_Wrinkels = true;
        private bool m_post_CryoLipo = true;

        /// <summary>
        /// Turns every flag on, which returns the filter to its initial pass-everything state.
        /// </summary>
        public void SetAll()
        {
            Normal = true;
            Triggerpoints = true;
            Sports = true;
            Custom = true;
            Tendon = true;
            Muscle = true;
            Bone = true;
            Connective = true;
            Neurological = true;
            Cellulite_and_Tightening = true;
            Scars = true;
            Stretch_Marks_and_Wrinkels = true;
            Post_CryoLipo = true;
        }

        /// <summary>
        /// Turns every flag off, after which IsActive returns false for any type until a flag is
        /// set again.
        /// </summary>
        public void ClearAll()
        {
            Normal = false;
            Triggerpoints = false;
            Sports = false;
            Custom = false;
            Tendon = false;
            Muscle = false;
            Bone = false;
            Connective = false;
            Neurological = false;
            Cellulite_and_Tightening = false;
            Scars = false;
            Stretch_Marks_and_Wrinkels = false;
            Post_CryoLipo = false;
        }

        /// <summary>
        /// Clearing first makes the choice exclusive, because only the given type is switched back
        /// on. For example, after Select(IndicationType.Bone), IsActive(Bone) is true and
        /// IsActive(Muscle) is false. A type that SetState does not handle leaves every flag off.
        /// </summary>
        public void Select(IndicationType type)
        {
            ClearAll();
            SetState(type, true);
        }

        public void SetState(IndicationType type, bool state)
        {
            // A value with no matching case, such as a number cast to IndicationType, falls
            // through and leaves every flag unchanged.
            switch (type)
            {
                case IndicationType.Normal:
                    m_normal = state;
                    break;
                case IndicationType.Triggerpoints:
                    m_triggerpoints = state;
                    break;
                case IndicationType.Sports:
                    m_sports = state;
                    break;
                case IndicationType.Custom:
                    m_custom = state;
                    break;
                case IndicationType.Tendon:
                    m_tendon = state;
                    break;
                case IndicationType.Muscle:
                    m_muscle = state;
                    break;
                case IndicationType.Bone:
                    m_bone = state;
                    break;
                case IndicationType.Connective:
                    m_connective = state;
                    break;
                case IndicationType.Neurological:
                    m_neurological = state;
                    break;
                case IndicationType.Cellulite_and_Tightening:
                    m_cellulite_and_Tightening = state;
                    break;
                case IndicationType.Scars:
                    m_scars = state;
                    break;
                case IndicationType.Stretch_Marks_and_Wrinkels:
                    m_stretch_Marks_and_Wrinkels = state;
                    break;
                case IndicationType.Post_CryoLipo:
                    m_post_CryoLipo = state;
                    break;
            }
        }
        /// <summary>
        /// Matches by the enum value's name rather than its value, so each string literal below
        /// must equal an IndicationType member name exactly, including case and underscores. A
        /// renamed member would no longer be found. A value without a defined name formats as its
        /// number and matches nothing. Example: with Sports cleared,
        /// IsActive(IndicationType.Sports) fails the Sports check because its flag is false and
        /// reaches the final return false.
        /// </summary>
        public bool IsActive(IndicationType type)
        {
            if (Normal && type.ToString() == "Normal") return true;

            if (Triggerpoints && type.ToString() == "Triggerpoints") return true;

            if (Sports && type.ToString() == "Sports") return true;

            if (Custom && type.ToString() == "Custom") return true;

            if (Tendon && type.ToString() == "Tendon") return true;

            if (Muscle && type.ToString() == "Muscle") return true;

            if (Bone && type.ToString() == "Bone") return true;

            if (Connective && type.ToString() == "Connective") return true;

            if (Neurological && type.ToString() == "Neurological") return true;

            if (Cellulite_and_Tightening && type.ToString() == "Cellulite_and_Tightening") return true;

            if (Scars && type.ToString() == "Scars") return true;

            if (Stretch_Marks_and_Wrinkels && type.ToString() == "Stretch_Marks_and_Wrinkels") return true;

            if (Post_CryoLipo && type.ToString() == "Post_CryoLipo") return true;

            // Reached when the type's flag is off or when its name matches none of the checks.
            return false;
        }
        /// <summary>
        /// Each property is a plain read and write of its backing field with no side effects, so
        /// SetState and the setters can be used interchangeably to change state.
        /// </summary>
        public bool Normal
        {
            get
            {
                return m_normal;
            }
            set
            {
                m_normal = value;
            }
        }
        public bool Triggerpoints
        {
            get
            {
                return m_triggerpoints;
            }
            set
            {
                m_triggerpoints = value;
            }
        }
        public bool Sports
        {
            get
            {
                return m_sports;
            }
            set
            {
                m_sports = value;
            }
        }

        public bool Custom
        {
            get
            {
                return m_custom;
            }
            set
            {
                m_custom = value;
            }
        }

        public bool Tendon
        {
            get
            {
                return m_tendon;
            }
            set
            {
                m_tendon = value;
            }
        }

        public bool Muscle
        {
            get
            {
                return m_muscle;
            }
            set
            {
                m_muscle = value;
            }
        }

        public bool Bone
        {
            get
            {
                return m_bone;
            }
            set
            {
                m_bone = value;
            }
        }

        public bool Connective
        {
            get
            {
                return m_connective;
            }
            set
            {
                m_connective = value;
            }
        }

        public bool Neurological
        {
            get
            {
                return m_neurological;
            }
            set
            {
                m_neurological = value;
            }
        }

        public bool Cellulite_and_Tightening
        {
            get
            {
                return m_cellulite_and_Tightening;
            }
            set
            {
                m_cellulite_and_Tightening = value;
            }
        }

        public bool Scars
        {
            get
            {
                return m_scars;
            }
            set
            {
                m_scars = value;
            }
        }

        public bool Stretch_Marks_and_Wrinkels
        {
            get
            {
                return m_stretch_Marks_and_Wrinkels;
            }
            set
            {
                m_stretch_Marks_and_Wrinkels = value;
            }
        }

        public bool Post_CryoLipo
        {
            get
            {
                return m_post_CryoLipo;
            }
            set
            {
                m_post_CryoLipo = value;
            }
        }
        
    }
}
