// Stand-in for Microsoft.Phone.Scheduler of Windows Phone 7.1: the phone's list of scheduled actions and the
// background agent's base class; the stand-in phone runs the agent that the app's manifest declares.
using System;

namespace Microsoft.Phone.Scheduler
{
    public abstract class ScheduledAction
    {
        protected ScheduledAction(string name) { Name = name; }
        public string Name { get; private set; }
        public string Description { get; set; }
    }

    public abstract class ScheduledTask : ScheduledAction
    {
        protected ScheduledTask(string name) : base(name) { }
    }

    public sealed class PeriodicTask : ScheduledTask
    {
        public PeriodicTask(string name) : base(name) { }
    }

    public static class ScheduledActionService
    {
        public static ScheduledAction Find(string name)
        {
            ScheduledAction action;
            Phone.Current.Actions.TryGetValue(name, out action);
            return action;
        }

        /// <summary>
        /// An action whose Description is not set is accepted by this stub, while the phone's Add
        /// rejects a PeriodicTask that has no Description.
        /// </summary>
        public static void Add(ScheduledAction action)
        {
            if (Phone.Current.AgentsBlocked)
                throw new InvalidOperationException("BNS Error: The action is disabled\r\n");
            if (Find(action.Name) != null)
                throw new InvalidOperationException("BNS Error: The action with the same name already exists\r\n");
            Phone.Current.Actions.Add(action.Name, action);
        }

        public static void Remove(string name)
        {
            if (!Phone.Current.Actions.Remove(name))
                throw new InvalidOperationException("BNS Error: The action doesn't exist\r\n");
        }
    }

    public abstract class ScheduledTaskAgent
    {
        internal bool Completed { get; private set; }

        protected abstract void OnInvoke(ScheduledTask task);

        protected void NotifyComplete()
        {
            Completed = true;
        }

        internal void Invoke(ScheduledTask task)
        {
            OnInvoke(task);
        }
    }
}
