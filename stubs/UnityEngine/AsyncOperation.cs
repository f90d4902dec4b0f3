// Stand-in for UnityEngine.AsyncOperation: progress, allowSceneActivation, and isDone.
namespace UnityEngine
{
    public class AsyncOperation : YieldInstruction
    {
        private bool finished;
        internal SceneManagement.LoadSceneMode mode;

        public float progress { get; internal set; }
        public bool allowSceneActivation { get; set; } = true;
        public virtual bool isDone => finished;

        internal void Finish()
        {
            progress = 1f;
            finished = true;
        }
    }
}
