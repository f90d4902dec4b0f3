/*
 * Base for save operations: start stores the JSON for the subclass, then runs it unless it is
 * already processing.
 */
namespace GameData.Controllers.Operations
{
    public abstract class SaveOperation : Operation
    {
        #region Protected fields
        protected string _json;
        #endregion

        protected SaveOperation() : base(TypeOperation.SAVE)
        {
        }

        #region Main methods

        public void start(string inJson)
        {
            _json = inJson;
            tryStart();
        }

        #endregion
    }
}
