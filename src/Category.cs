using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperReminder
{

    /// <summary>
    /// Data Types
    /// </summary>
    [DataContract]
    [KnownType(typeof(ReminderList))]
    public class Category
    {
    #region constant
        public static readonly int NONSELECT = -1;
    #endregion

    #region property
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public int OrderedIndex { get; set; }
        [DataMember]
        public List<ReminderList> ReminderLists;
        /// <summary>
        /// Not a data member, so after deserialization this field is not restored and SelectedIndex
        /// rebuilds it on first use.
        /// </summary>
        public List<int> Selects = new List<int>(){0};
        [DataMember]
        public int CategoryIcon { get; set; }
        /// <summary>
        /// Only the first entry counts as the selection. When Selects is missing, the rebuilt list
        /// is {NONSELECT}, so the getter returns NONSELECT, as for a new category.
        /// </summary>
        public int SelectedIndex {
            get {
                if (Selects == null) {
                    Selects = new List<int>(0);
                    Selects.Add (NONSELECT);
                }
                return Selects [0];
            }
            set {
                if (Selects == null) {
                    Selects = new List<int>(){0};
                    Selects.Add (NONSELECT);
                }
                // Setting replaces any multi-selection with a single entry.
                Selects.Clear ();
                Selects.Add (value); 
            }
        }
    #endregion

        public Category(string name, int icon)
        {
            Name = name;
            CategoryIcon = icon;
            ReminderLists = new List<ReminderList>();
            SelectedIndex = NONSELECT;
        }

        public void AllOutFocused() {
            foreach (var reminderList in ReminderLists)
                reminderList.Focused = false;
        }

        /// <summary>
        /// Every entry in Selects is used as an index; with nothing selected the list is empty. An
        /// out-of-range value throws.
        /// </summary>
        public List<ReminderList> GetSelectedList() {
            List<ReminderList> reminderLists = new List<ReminderList>();
            if (SelectedIndex == NONSELECT) return reminderLists;
            foreach (int n in Selects) {
                reminderLists.Add(ReminderLists[n]);
            }
            return reminderLists;
        }

        public int GetCountCompleted() {
            int c = 0;
            foreach (var reminderList in ReminderLists) {
                if (reminderList.Completed)
                    c++;
            }
            return c;
        }

        /// <summary>
        /// Ratio of completed to all tasks, e.g. 3 of 4 gives 0.75. With no tasks the count of
        /// completed is zero, so the NaN from 0/0 is replaced by 0.
        /// </summary>
        public float Progress {
            get {
                float c = (float)GetCountCompleted() / ReminderLists.Count;
                if (GetCountCompleted () == 0)
                    c = 0f;
                return c;
            }
        }
    }
}
