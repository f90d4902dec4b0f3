/*
 * Base for the shuttle models, holding a completion flag and overridable completion hooks.
 */
using UnityEngine;

namespace Evolution.Models
{
    public class BaseCompleting
    {
        public bool isCompleted;
        public bool completed { get; }

        public virtual void cheatCompleted() { }
        protected virtual bool completedAll() { return false; }
    }
}
