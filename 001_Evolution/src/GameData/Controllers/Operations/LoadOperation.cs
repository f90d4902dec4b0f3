/*
 * Base for load operations: subclasses read the stored text and pass it to jsonToData, which fills
 * Data for the caller by the time stop reports the result.
 */
using Evolution.Models;
using Newtonsoft.Json;

namespace GameData.Controllers.Operations
{
    public abstract class LoadOperation : Operation
    {
        #region Public properties
        public PersistentData Data
        {
            get { return _data; }
            protected set { _data = value; }
        }
        #endregion

        #region Private fields
        private PersistentData _data;
        private object _lock = new object();
        #endregion

        protected LoadOperation() : base(TypeOperation.LOAD)
        {
        }


        #region Main methods

        public void start()
        {
            // The lock keeps two threads that call start at the same moment from both passing the
            // IsProcessing check in tryStart and running the load twice.
            lock (_lock)
                tryStart();
        }

        #endregion

        #region Additional methods

        /// <summary>
        /// The file holds the encrypted text that PersistentData.Save put in JsonStore.
        /// </summary>
        protected void jsonToData(string inJson)
        {
            Data = JsonConvert.DeserializeObject<PersistentData>(SaveCrypto.Decrypt(inJson));
        }

        #endregion
    }
}
