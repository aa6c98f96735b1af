using System.Diagnostics;
using System.Windows;
using Microsoft.Phone.Scheduler;
using ShortcutTilesUpdateAgent;

namespace ShortcutTilesUpdateAgent
{
    public class ScheduledAgent : ScheduledTaskAgent
    {

        /// <remarks>
        /// ScheduledAgent constructor, initializes the UnhandledException handler
        /// </remarks>
        static volatile bool _classInitialized;
        /// <summary>
        /// The static flag limits the subscription to the first construction in each process. The
        /// flag is set before the handler is attached.
        /// </summary>
        public ScheduledAgent()
        {
            if (!_classInitialized)
            {
                _classInitialized = true;
                // Subscribe to the managed exception handler
                Deployment.Current.Dispatcher.BeginInvoke(delegate
                {                    
                    Application.Current.UnhandledException += ScheduledAgent_UnhandledException;
                });
            }
        }



        /// <remarks>
        /// Code to execute on Unhandled Exceptions
        /// </remarks>
        private void ScheduledAgent_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
        {
            // This only breaks when a debugger is attached. Otherwise the exception is left
            // unhandled.
            if (Debugger.IsAttached)
            {
                // An unhandled exception has occurred; break into the debugger
                Debugger.Break();
            }
        }


        protected override void OnInvoke(ScheduledTask task)
        {
            UIConstants.PinEngineUpdate();
            // This tells the scheduler the run is finished, so it comes after the tile refresh.
            NotifyComplete();
        }

    }
}
