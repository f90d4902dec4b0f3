using GameData.Controllers.Operations;
using UnityEngine;

namespace GameData.Controllers
{
    /// <summary>
    /// Save and Load are private nested types, so only this controller can create its file
    /// operations.
    /// </summary>
    public class LocalController : AGameDataController
    {
        #region Const

        private static readonly string _fileName;
        private static readonly string _tempFileName;

        #endregion

        private class Save : SaveOperation
        {
            protected override void operation() { }
        }

        private class Load : LoadOperation
        {
            protected override void operation() {  }

            private bool loadFile(string pathFileName)
            {
                bool result = false;

                return result;
            }
        }
    }
}
