/*
 * Tracks one save or load job. tryStart marks the job as running and calls the subclass's
 * operation, which must end by calling stop to record success, clear the running flag and notify
 * _callback.
 */
using System;

namespace GameData.Controllers.Operations
{
    public abstract class Operation
    {
        #region Public fields

        public Action<Operation> _callback;

        #endregion

        #region Public properties

        public bool IsSuccessful { get; protected set; }
        public bool IsProcessing { get; private set; }
        public TypeOperation Type { get; }

        #endregion

        protected Operation(TypeOperation inType)
        {
            Type = inType;
        }

        #region Main methods

        protected abstract void operation();

        /// <summary>
        /// An operation that is still running is not started a second time.
        /// </summary>
        protected void tryStart()
        {
            if (IsProcessing)
                return;
            IsProcessing = true;
            operation();
        }

        public void stop(bool inSuccessful)
        {
            IsSuccessful = inSuccessful;
            IsProcessing = false;
            // The callback sees IsSuccessful and IsProcessing already updated. With no callback
            // set, the result is only kept in the properties.
            _callback?.Invoke(this);
        }

        #endregion
    }
}
