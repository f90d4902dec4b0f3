namespace GameData.Controllers.Operations
{
    public abstract class SaveOperation : Operation
    {
        #region Protected fields
        /// <summary>
        /// _json is protected so the subclass operation() can read the text it is meant to write.
        /// </summary>
        protected string _json;
        #endregion

        #region Main methods

        public void start(string inJson)
        {
        }

        #endregion
    }
}
