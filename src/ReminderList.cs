/*
 * Defines the data-contract types for reminders. BasicList holds a title, a completion flag and
 * registration and completion timestamps, ReminderList adds a memo and two child collections, and
 * SubList adds nothing to BasicList.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Sce.PlayStation.Core;
using Sce.PlayStation.HighLevel.UI;

namespace SuperReminder
{
    /// <summary>
    /// Data Types
    /// </summary>
    [DataContract]
    public class BasicList
    {
        #region property
        private bool _completed;

        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public bool Completed {
            get { 
				return this._completed; 
			}
            // Every assignment, even one that leaves the value unchanged, stamps CompletedDate
            // with the current time.
            set { 
				this._completed = value; 
                CompletedDate = DateTime.Now;
			}
        }
        /// <summary>
        /// Not a DataMember, so it is not serialized and reads false on a deserialized item.
        /// </summary>
        public bool Focused { get; set; }
        [DataMember]
        public DateTime RegistDate { get; set; }
        [DataMember]
        public DateTime CompletedDate { get; set; }
        #endregion

        public BasicList(string title)
        {
            Title = title;
            Completed = false;
            RegistDate = DateTime.Now;
            CompletedDate = DateTime.Now;
        }

        /// <summary>
        /// Flips the flag; the Completed setter then stamps CompletedDate again, overwriting the
        /// assignment just before it.
        /// </summary>
        public void SwitchToggle() {
            CompletedDate = DateTime.Now;
            Completed = !Completed;
        }

        public void SwitchFocused() {
            Focused = !Focused;
        }
    }

    [DataContract]
    [KnownType(typeof(SubList))]
    [KnownType(typeof(ReminderList))]
    public class ReminderList : BasicList
    {
        #region property
        [DataMember]
        public string Memo { get; set; }
        [DataMember]
        public List<ReminderList> SubList = new List<ReminderList>();
        [DataMember]
        public List<SubList> SubLists = new List<SubList>();
        #endregion

        public ReminderList(string title) : base(title)
        {
            Memo = "";
        }
    }

    [DataContract]
    public class SubList : BasicList
    {
        public SubList(string title) : base(title)
        {
        }
    }
}
