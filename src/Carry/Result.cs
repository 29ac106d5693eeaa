/*
 * Holds a tracking reply that Newtonsoft.Json deserializes in aikdiAPI.GetOrderInfo: top-level
 * identifiers, a message, error and status values, a success flag and an array of dated progress
 * entries. Each property simply wraps its private field.
 */
namespace Dalvovia.Carry
{
    public class Result
    {
        //由获取的Json 转为对象

        private string iDField;

        private string nameField;

        private string numField;

        private string updateTimeField;

        private string messageField;

        private ErrorCode errorCodeField;

        private Status statusField;

        private DataObj[] dataField;

        private bool successField;

        /// <summary>
        /// With no JsonProperty attribute, Newtonsoft.Json binds this and the other plain
        /// properties by name, falling back to a case-insensitive match, so an id key fills ID.
        /// </summary>
        public string ID
        {
            get
            {
                return this.iDField;
            }
            set
            {
                this.iDField = value;
            }
        }

        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        public string Num
        {
            get
            {
                return this.numField;
            }
            set
            {
                this.numField = value;
            }
        }


        public string UpdateTime
        {
            get
            {
                return this.updateTimeField;
            }
            set
            {
                this.updateTimeField = value;
            }
        }

        public string Message
        {
            get
            {
                return this.messageField;
            }
            set
            {
                this.messageField = value;
            }
        }

        /// <summary>
        /// The reply names this key errCode, so the attribute is what maps it; without it ErrorCode
        /// would stay at its default.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("errCode")]
        public ErrorCode ErrorCode
        {
            get
            {
                return this.errorCodeField;
            }
            set
            {
                this.errorCodeField = value;
            }
        }

        public Status Status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
            }
        }
        /// <summary>
        /// Stays null when the reply has no data key; a JSON array fills it with one DataObj per
        /// element.
        /// </summary>
        public DataObj[] Data
        {
            get
            {
                return this.dataField;
            }
            set
            {
                this.dataField = value;
            }
        }

        /// <summary>
        /// A missing success key leaves this false, the bool default.
        /// </summary>
        public bool Success
        {
            get
            {
                return this.successField;
            }
            set
            {
                this.successField = value;
            }
        }
    }
    /// <summary>
    /// One progress entry of the tracking array, with its time and description kept as text exactly
    /// as received.
    /// </summary>
    public class DataObj
    {

        private string timeField;

        private string contentField;

        /// <remarks/>
        public string Time
        {
            get
            {
                return this.timeField;
            }
            set
            {
                this.timeField = value;
            }
        }

        /// <remarks/>
        public string Content
        {
            get
            {
                return this.contentField;
            }
            set
            {
                this.contentField = value;
            }
        }
    }
}
