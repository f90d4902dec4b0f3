/*
 * Saves and loads the game's JSON text as a file under Unity's persistent data path, wrapping each
 * call's work in a new operation object. The work runs inside start, so the operation returned has
 * already finished and holds its result.
 */
using System.IO;
using GameData.Controllers.Operations;
using UnityEngine;

namespace GameData.Controllers
{
    public class LocalController : AGameDataController
    {
        #region Const

        private static readonly string _fileName = SaveFileNames.FILE_NAME;
        private static readonly string _tempFileName = SaveFileNames.TEMP_FILE_NAME;

        #endregion

        public override Operation save(string inJson)
        {
            Save operation = new Save();
            operation.start(inJson);
            return operation;
        }

        public override LoadOperation load()
        {
            Load operation = new Load();
            operation.start();
            return operation;
        }

        private static string pathOf(string inFileName)
        {
            // Both file names resolve under the same persistent folder, which Save creates before
            // it writes.
            return Path.Combine(Application.persistentDataPath, inFileName);
        }

        /// <summary>
        /// The text goes to the temp file first and then replaces the save, so a failed write
        /// leaves the last save whole.
        /// </summary>
        private class Save : SaveOperation
        {
            protected override void operation()
            {
                try
                {
                    Directory.CreateDirectory(Application.persistentDataPath);
                    File.WriteAllText(pathOf(_tempFileName), _json);
                    // Overwrites any existing save with the finished temp file. Only an
                    // IOException is caught, and it is reported as a failed save.
                    File.Move(pathOf(_tempFileName), pathOf(_fileName), true);
                    stop(true);
                }
                catch (IOException e)
                {
                    Debug.LogException(e);
                    stop(false);
                }
            }
        }

        private class Load : LoadOperation
        {
            protected override void operation()
            {
                // Reports success only when the save file exists and its text decrypts and
                // deserializes to non-null data. A missing file gives false.
                stop(loadFile(pathOf(_fileName)));
            }

            private bool loadFile(string pathFileName)
            {
                bool result = false;
                if (File.Exists(pathFileName))
                {
                    jsonToData(File.ReadAllText(pathFileName));
                    result = Data != null;
                }
                return result;
            }
        }
    }
}
