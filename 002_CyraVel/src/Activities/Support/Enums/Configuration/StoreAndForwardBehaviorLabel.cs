/*
 * Gives the resource-string label for a StoreAndForwardBehavior value through one shared instance
 * built on first access. It maps only from value to label and offers no lookup in the other
 * direction.
 */
namespace CyraVel.Activities.Support.Enums.Configuration
{
    using System.Collections.Generic;

    public class StoreAndForwardBehaviorLabel
    {
        #region Fields
        /// <summary>
        ///     map from enum to the string value
        /// </summary>
        private readonly Dictionary<StoreAndForwardBehavior, string> storeAndForwardBehaviorToLabelMap = new Dictionary<StoreAndForwardBehavior, string>();
        #endregion Fields

        #region Constructor

        #endregion Constructor

        #region Public Methods

        /// <summary>
        /// Any value other than AlwaysForward is absent from the map and throws
        /// KeyNotFoundException.
        /// </summary>
        public string GetStoreAndForwardBehaviorLabel(StoreAndForwardBehavior storeAndForwardBehavior)
        {
            return this.storeAndForwardBehaviorToLabelMap[storeAndForwardBehavior];
        }

        #endregion Public Methods

        #region Private Methods
        #endregion Private Methods

        #region SingletonDesign
        private StoreAndForwardBehaviorLabel()
        {
            this.storeAndForwardBehaviorToLabelMap.Add(StoreAndForwardBehavior.AlwaysForward, Strings.StoreAndForwardBehavior_AlwaysForward);
        }

        private static StoreAndForwardBehaviorLabel instance = null;

        public static StoreAndForwardBehaviorLabel Instance
        {
            get
            {
                // The constructor fills the map once, on the first read of this property, and
                // every later read returns that same instance.
                return instance ?? (instance = new StoreAndForwardBehaviorLabel());
            }
        }
        #endregion
    }
}
