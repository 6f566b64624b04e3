/*
 * Describes a notification as destinations, event types, an id, and subject and message templates.
 * A new instance starts with empty arrays, empty templates and a fresh GUID string as its id. Copy
 * produces a second instance with the same id that shares its arrays with the original.
 */
using System;
using System.Xml.Serialization;

namespace Elvizo.IXNEDEX.SAL.DataTypes
{
    public class NotificationDefinition
    {
        /// <summary>
        /// This is an empty array, not null, until something is assigned; the setter accepts null
        /// as given.
        /// </summary>
        private string[] destinationsField = new string[0];

        private EventType[] eventTypesField = new EventType[0];

        private string idField;

        private string messageTemplateField = string.Empty;

        private string subjectTemplateField = string.Empty;

        public string[] destinations
        {
            get
            {
                return this.destinationsField;
            }
            set
            {
                this.destinationsField = value;
            }
        }

        public EventType[] eventTypes
        {
            get
            {
                return this.eventTypesField;
            }
            set
            {
                this.eventTypesField = value;
            }
        }

        public string id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        public string messageTemplate
        {
            get
            {
                return this.messageTemplateField;
            }
            set
            {
                this.messageTemplateField = value;
            }
        }

        public string subjectTemplate
        {
            get
            {
                return this.subjectTemplateField;
            }
            set
            {
                this.subjectTemplateField = value;
            }
        }

        /// <summary>
        /// The GUID is only the default id; Copy overwrites it, so a copy and its source carry
        /// equal ids.
        /// </summary>
        public NotificationDefinition()
        {
            this.idField = System.Guid.NewGuid().ToString();
        }

        /// <summary>
        /// The array fields are copied by reference, so changing an element of destinations or
        /// eventTypes on the copy also changes it on the original. Assigning a whole new array on
        /// either instance does not affect the other.
        /// </summary>
        public NotificationDefinition Copy()
        {
            NotificationDefinition notBase = new NotificationDefinition();
            
            notBase.destinationsField = this.destinationsField;
            notBase.eventTypesField = this.eventTypesField;
            notBase.idField = this.idField;
            notBase.messageTemplateField = this.messageTemplateField;
            notBase.subjectTemplateField = this.subjectTemplateField;
            
            return notBase;
        }
    }
}
