/*
 * Removes a stored card on file by its entity id, using the removal activity from the
 * application's factory, and returns that activity's result.
 */
using CyraVel.Activities.Support;

namespace CyraVel.Activities.DataInteraction
{
    public class RemoveManagedPayerDataActivity : IResultActivity<bool>
    {
        private int _managedPayerDataEntityId;

        public bool Execute()
        {
            // An id of zero or less means there is no stored record, so the method reports success
            // without calling the removal activity.
            if (_managedPayerDataEntityId <= 0)
            {
                return true;
            }

            var activity = ApplicationController.GetInstance().GetActivityFactory().BuildRemoveManagedPayerDataFromDatabaseActivity();
            activity.ManagedPayerDataEntityId = _managedPayerDataEntityId;
            return activity.Execute();
        }

        public RemoveManagedPayerDataActivity(int managedPayerDataEntityId)
        {
            _managedPayerDataEntityId = managedPayerDataEntityId;
        }
    }
}
