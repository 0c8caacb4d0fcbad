/*
 * Holds one chart configuration record as a serializable data contract. Each public property wraps
 * a private nullable backing field, and each setter writes the field only when the new value
 * differs from the stored one. The record carries its own ID, a parent ID and a chart ID; a name,
 * value, sub-value, description, state, array flag and index; and the operating staff member and
 * operation date.
 */
using System;
using System.Runtime.Serialization;

namespace SuperMap.RealEstate.FrameWork.Platform.Business.Models
{
    /// <summary>
    /// DataContractSerializer is opt-in here, so only members marked DataMember are serialized.
    /// That means the public properties travel and the private backing fields do not, and
    /// deserialization goes through each setter.
    /// </summary>
    [DataContract]
    public class CHARTCONFIGModel
    {
        private int? _CHARTCONFIG_ID;
        [DataMember]
        public int? CHARTCONFIG_ID
        {
            get { return _CHARTCONFIG_ID; }
            set
            {
                // The lifted int? comparison treats two nulls as equal and null versus any number
                // as different, so setting 5 over null stores 5, while setting null over null
                // leaves the field untouched.
                if (_CHARTCONFIG_ID != value)
                {
                    _CHARTCONFIG_ID = value;
                }
            }
        }

        private int? _CHARTCONFIG_PID;
        [DataMember]
        public int? CHARTCONFIG_PID
        {
            get { return _CHARTCONFIG_PID; }
            set
            {
                if (_CHARTCONFIG_PID != value)
                {
                    _CHARTCONFIG_PID = value;
                }
            }
        }

        private int? _CHART_ID;
        [DataMember]
        public int? CHART_ID
        {
            get { return _CHART_ID; }
            set
            {
                if (_CHART_ID != value)
                {
                    _CHART_ID = value;
                }
            }
        }

        private string _CHARTCONFIG_NAME;
        [DataMember]
        public string CHARTCONFIG_NAME
        {
            get { return _CHARTCONFIG_NAME; }
            set
            {
                // String != compares content, not references, so assigning an equal string built
                // elsewhere skips the write. Null and the empty string count as different values.
                if (_CHARTCONFIG_NAME != value)
                {
                    _CHARTCONFIG_NAME = value;
                }
            }
        }

        private string _CHARTCONFIG_VALUE;
        [DataMember]
        public string CHARTCONFIG_VALUE
        {
            get { return _CHARTCONFIG_VALUE; }
            set
            {
                if (_CHARTCONFIG_VALUE != value)
                {
                    _CHARTCONFIG_VALUE = value;
                }
            }
        }
        private string _CHARTCONFIG_SUBVALUE;
        [DataMember]
        public string CHARTCONFIG_SUBVALUE
        {
            get { return _CHARTCONFIG_SUBVALUE; }
            set
            {
                if (_CHARTCONFIG_SUBVALUE != value)
                {
                    _CHARTCONFIG_SUBVALUE = value;
                }
            }
        }

        private short? _CHARTCONFIG_STATE;
        [DataMember]
        public short? CHARTCONFIG_STATE
        {
            get { return _CHARTCONFIG_STATE; }
            set
            {
                // Both sides are cast to int? before comparing, so the short values are compared
                // as integers with nullable semantics; for example, stored null against incoming 2
                // differs and is written, while 2 against 2 is skipped.
                if ((int?)_CHARTCONFIG_STATE != (int?)value)
                {
                    _CHARTCONFIG_STATE = value;
                }
            }
        }

        private int? _STAFF_ID;
        [DataMember]
        public int? STAFF_ID
        {
            get { return _STAFF_ID; }
            set
            {
                if (_STAFF_ID != value)
                {
                    _STAFF_ID = value;
                }
            }
        }

        private string _STAFF_NAME;
        [DataMember]
        public string STAFF_NAME
        {
            get { return _STAFF_NAME; }
            set
            {
                if (_STAFF_NAME != value)
                {
                    _STAFF_NAME = value;
                }
            }
        }

        private DateTime? _OPERATE_DATE;
        [DataMember]
        public DateTime? OPERATE_DATE
        {
            get { return _OPERATE_DATE; }
            set
            {
                // The lifted DateTime? comparison counts two values as equal only when both are
                // null or their ticks match; the Kind is ignored, so an equal instant with a
                // different Kind is not written.
                if (_OPERATE_DATE != value)
                {
                    _OPERATE_DATE = value;
                }
            }
        }

        private string _CHARTCONFIG_DESC;
        [DataMember]
        public string CHARTCONFIG_DESC
        {
            get { return _CHARTCONFIG_DESC; }
            set
            {
                if (_CHARTCONFIG_DESC != value)
                {
                    _CHARTCONFIG_DESC = value;
                }
            }
        }

        private short? _CHARTCONFIG_ARRAY;
        [DataMember]
        public short? CHARTCONFIG_ARRAY
        {
            get { return _CHARTCONFIG_ARRAY; }
            set
            {
                // Uses the same int? cast comparison as the state setter, so null and numeric
                // values are handled identically here.
                if ((int?)_CHARTCONFIG_ARRAY != (int?)value)
                {
                    _CHARTCONFIG_ARRAY = value;
                }
            }
        }

        private int? _CHARTCONFIG_INDEX;
        [DataMember]
        public int? CHARTCONFIG_INDEX
        {
            get { return _CHARTCONFIG_INDEX; }
            set
            {
                if (_CHARTCONFIG_INDEX != value)
                {
                    _CHARTCONFIG_INDEX = value;
                }
            }
        }
    }
}
