using System;

namespace GameData.Controllers.Operations
{
    public abstract class Operation
    {
        #region Public fields

        /// <summary>
        /// The callback receives the Operation itself, so one handler can read Type and
        /// IsSuccessful from it.
        /// </summary>
        public Action<Operation> _callback;

        #endregion

        #region Public properties

        public bool IsSuccessful { get; protected set; }
        /// <summary>
        /// Only Operation can change IsProcessing, while subclasses can set IsSuccessful.
        /// </summary>
        public bool IsProcessing { get; private set; }
        /// <summary>
        /// Type has no setter, so it can only be assigned in a constructor.
        /// </summary>
        public TypeOperation Type { get; }

        #endregion

        #region Main methods

        protected abstract void operation();

        protected void tryStart()
        {
            
        }

        public void stop(bool inSuccessful)
        {
        }

        #endregion
    }
}
