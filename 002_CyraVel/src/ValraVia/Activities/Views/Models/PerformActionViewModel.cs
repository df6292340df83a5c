/*
 * Wraps one activity that yields a value of type T, along with a caption and message for a view to
 * show while it runs. A caller assigns Action, then calls PerformAction, which runs the activity
 * synchronously and stores what it returns in Result. Only Caption and Message raise
 * PropertyChanged, so a view bound to Result is not told when it changes.
 */
using CyraVel.Activities.Support;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace ValraVia.Activities.Views.Models
{
    public class PerformActionViewModel<T> : INotifyPropertyChanged, IPerformAction, IPerformActionViewModel<T>
    {
        private string _caption;
        private string _message;
        private T _result;
        private IResultActivity<T> _action;

        public string Caption
        {
            get { return _caption; }
            set { _caption = value; OnPropertyChanged("Caption"); }
        }

        public string Message
        {
            get { return _message; }
            set { _message = value; OnPropertyChanged("Message"); }
        }

        public T Result
        {
            get { return _result; }
            // The private setter means only PerformAction can write Result.
            private set { _result = value; }
        }

        public IResultActivity<T> Action
        {
            get { return _action; }
            set { _action = value; }
        }

        /// <summary>
        /// Action must be assigned first; if it is null, this throws a NullReferenceException and
        /// Result keeps its previous value.
        /// </summary>
        public void PerformAction()
        {
            this.Result = this.Action.Execute();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
