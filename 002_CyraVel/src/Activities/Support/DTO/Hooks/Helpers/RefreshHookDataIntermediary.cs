using System;
using System.Collections.Generic;
using CyraVel.Activities.Support.Collection;
using CyraVel.Activities.Support.Models;

namespace CyraVel.Activities.Support.DTO.Hooks.Helpers
{
    /// <summary>
    /// Process-wide state for refreshing the customer line display: a bounded queue of lines to
    /// show, lookups of POS items, and flags for the send loop.
    /// </summary>
    public class RefreshHookDataIntermediary
    {
        /// <summary>
        /// FixedSizeQueue to contain lines displayed on line display
        /// </summary>
        public FixedSizeQueue<string> LineItemToDisplayQueue;

        /// <summary>
        /// Never read or set. The queue size comes from the literal in the
        /// constructor, not from this field.
        /// </summary>
        private int _queueCapacity;

        /// <summary>
        /// Store pos items to be refreshed/voided.
        /// </summary>
        private Dictionary<string, TransactionEntryDisplay> _posItems;


        /// <summary>
        /// Maps a POS item key to the Guid of its display entry. It starts as null until a caller
        /// assigns it, and the same holds for PosItemsLookup.
        /// </summary>
        private Dictionary<string, Guid> _posItemIdWithUniqueObjectGuid;

        private int _displayLineCounter;
        private bool _startCommand;
        private bool _newItemAdded;

        #region Singleton instance of the RefreshHookDataIntermediary Class

        private static RefreshHookDataIntermediary _sInstance;

        #endregion

        #region Public Properties

        public Dictionary<string, TransactionEntryDisplay> PosItemsLookup
        {
            get { return _posItems; }
            set { _posItems = value; }
        }

        public Dictionary<string, Guid> PosItemEntryGuidLookup
        {
            get { return _posItemIdWithUniqueObjectGuid; }
            set { _posItemIdWithUniqueObjectGuid = value; }
        }

        public int DisplayLineCounter
        {
            get { return _displayLineCounter; }
            set { _displayLineCounter = value; }
        }

        public bool CommandStarted
        {
            get { return _startCommand; }
            set { _startCommand = value; }
        }

        public bool NewItemAdded
        {
            get { return _newItemAdded; }
            set { _newItemAdded = value; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Adds a line item to the queue. This will be displayed on the line display
        /// </summary>
        /// <param name="line">The line item to add to the queue</param>
        public void AddDisplayItem(string line)
        {
            LineItemToDisplayQueue.Enqueue(line);
        }
        
        /// <summary>
        /// Returns null instead of throwing when the queue is empty, so callers can poll it. A null
        /// line in the queue is indistinguishable from an empty queue.
        /// </summary>
        public string RemoveDisplayItem()
        {
            string returnString = null;

            if (LineItemToDisplayQueue.Count() > 0)
            {

                returnString = LineItemToDisplayQueue.Dequeue();
            }

            return returnString;
        }

        public void ClearDisplayItem()
        {
            LineItemToDisplayQueue.Clear();
        }


        public int DisplayQueueCount()
        {
            return LineItemToDisplayQueue.Count();
        }

        /// <summary>
        /// CommandStarted shares this flag, so setting the property and calling this method have
        /// the same effect.
        /// </summary>
        public void StartSendCommand()
        {
            _startCommand = true;
        }

        public void StopSendCommand()
        {
            _startCommand = false;
        }

        #endregion


        #region Constructor

        private RefreshHookDataIntermediary()
        {
            // The queue holds at most 20 lines; adding a 21st drops the oldest.
            LineItemToDisplayQueue = new FixedSizeQueue<string>(20);
        }
        #endregion

        /// <summary>
        /// Lazy and unsynchronised, like HookDataIntermediary.Instance: the first concurrent reads
        /// may each create an instance.
        /// </summary>
        public static RefreshHookDataIntermediary Instance
        {
            get
            {
                if (_sInstance == null)
                {
                    _sInstance = new RefreshHookDataIntermediary();
                }
                return _sInstance;
            }
        }
    }
}
