/*
 * Holds EFT results, receipts, connectivity state and signature data in one process-wide object,
 * so separate hook steps can pass values to each other without handing them along directly.
 * Callers reach it only through Instance: one step sets a property and a later step reads it from
 * the same object. The Clear methods set their reference to null rather than emptying it, so any
 * reader after a clear must handle null.
 */
using System.Collections.Generic;
using CyraVel.Activities.Support.DTO.Eft;

namespace CyraVel.Activities.Support.DTO.Hooks.Helpers
{
    public class HookDataIntermediary
    {
        #region Members
        /// <summary>
        /// A public field, not a property. It is null until someone assigns it and again after
        /// ClearEftResults.
        /// </summary>
        public LinkedList<EftResult> eftResults;

        private bool _isLordeNixOffLine;

        /// <summary>
        /// Never assigned or used, so nothing here is guarded by a lock.
        /// </summary>
        private object _mInstanceLocker;
        private static HookDataIntermediary _sInstance;

        private ChitReceipts _chitReceipts;
        private bool _isConnectionOnline;

        private EftHandlerResult _eftHandlerResult;
        private IConnectivityQueryActivity _checkConnectivityActivity;
        private List<byte[]> _bitMapVariable;
        private string _signatureVariable;

        #endregion

        #region Properties

        public ChitReceipts ChitReceipts
        {
            get { return _chitReceipts; }
            set { _chitReceipts = value; }
        }

        /// <summary>
        /// Reads and writes _isLordeNixOffLine, so the property and that field are the same state
        /// even though their names differ.
        /// </summary>
        public bool IsRmsDatabaseOffline
        {
            get { return _isLordeNixOffLine; }
            set { _isLordeNixOffLine = value; }
        }

        public EftHandlerResult EftHandlerResult
        {
            get { return _eftHandlerResult; }
            set { _eftHandlerResult = value; }
        }

        public bool ConnectionIsOnline
        { 
            get { return _isConnectionOnline; }
            set { _isConnectionOnline = value; }
        }
        
        public IConnectivityQueryActivity CheckConnectivityActivity
        {
            get { return _checkConnectivityActivity; }
            set { _checkConnectivityActivity = value; }
        }

        /// <summary>
        /// The getter hands back the stored list itself, so a caller that changes the list changes
        /// the shared state.
        /// </summary>
        public List<byte[]> BitMapVariable
        {
            get { return _bitMapVariable; }
            set { _bitMapVariable = value; }
        }

        public string SignatureVariable
        {
            get { return _signatureVariable; }
            set { _signatureVariable = value; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Drops the list instead of emptying it, so the next user must assign a new LinkedList
        /// before adding to it.
        /// </summary>
        public void ClearEftResults()
        {
            eftResults = null;
        }

        public void ClearChitReceipts()
        {
            _chitReceipts = null;
        }

        public void ClearCheckConnectivityActivity()
        {
            _checkConnectivityActivity = null;
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Private, so Instance is the only way to get an object.
        /// </summary>
        private HookDataIntermediary()
        {
        }

        #endregion

        public static HookDataIntermediary Instance
        {
            get
            {
                // The first read creates the object, and every later read returns that same
                // object.
                if (_sInstance == null)
                {
                    _sInstance = new HookDataIntermediary();
                }
                return _sInstance;
            }
        }
    }
}
