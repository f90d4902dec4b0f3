// Stand-in for UnityEngine.AsyncOperation: progress, allowSceneActivation, isDone and completed.
using System;

namespace UnityEngine
{
    public class AsyncOperation : YieldInstruction
    {
        private bool finished;
        internal SceneManagement.LoadSceneMode mode;

        public float progress { get; internal set; }
        public bool allowSceneActivation { get; set; } = true;
        public virtual bool isDone => finished;
        public event Action<AsyncOperation> completed;

        internal void Finish()
        {
            progress = 1f;
            finished = true;
            completed?.Invoke(this);
        }
    }
}
