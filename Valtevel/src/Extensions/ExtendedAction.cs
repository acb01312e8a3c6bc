/*
 * Extension methods that wrap a delegate in a new delegate of the same shape, adding thread
 * dispatch, UI-thread dispatch, exception handlers, a follow-up call or retries. The Error,
 * Success and Retry wrappers run nothing when they are built. The wrapped action runs only when
 * the returned delegate is invoked. The thread helpers hand the work to MultiTasker.AddJob and
 * return its TaskJob. The control helpers pass the action on to ExtendedControl.
 */
using Valtevel.Tools.Tasker;
using System;

namespace Valtevel.Extensions {
    public static class ExtendedAction {

        public static TaskJob InvokeInThread(this Action<TaskJob> action, string name = "Task", string group = "general", TaskPacket packet = null, bool isPrivileged = false)
        {
            return MultiTasker.AddJob(action, name, group, packet, isPrivileged);
        }

        /// <summary>
        /// Adapts a plain action to the Action&lt;TaskJob&gt; that AddJob takes by ignoring the job
        /// argument. Jobs queued through this overload are never privileged.
        /// </summary>
        public static TaskJob InvokeInThread(this Action action, string name = "Task", string group = "general", TaskPacket packet = null)
        {
            return MultiTasker.AddJob((t) => action(), name, group, packet, false);
        }

        public static void InvokeIfRequired(this Action action, System.Windows.Forms.Control control) => Valtevel.Extensions.ExtendedControl.InvokeIfRequired(control, () => action());

        public static void BeginInvokeIfRequired(this Action action, System.Windows.Forms.Control control) => Valtevel.Extensions.ExtendedControl.BeginInvokeIfRequired(control, () => action());

        /// <summary>
        /// Exceptions from the action are caught and passed to onException rather than propagated,
        /// so whoever invokes the wrapper sees a normal return. An exception thrown by onException
        /// itself still propagates.
        /// </summary>
        public static Action Error(this Action action, Action onException)
        {
            Action result = () => {
                try {
                    action();
                }
                catch {
                    onException();
                }
            };

            return result;
        }

        public static Action Error(this Action action, Action<Exception> onException) {
            Action result = () => {
                try {
                    action();
                } catch (Exception ex) {
                    onException(ex);
                }
            };

            return result;
        }

        /// <summary>
        /// Forwards the argument to the wrapped action. This handler receives no exception details.
        /// </summary>
        public static Action<T1> Error<T1>(this Action<T1> action, Action onException) {
            Action<T1> result = (t1) => {
                try {
                    action(t1);
                } catch {
                    onException();
                }
            };

            return result;
        }

        public static Action<T1> Error<T1>(this Action<T1> action, Action<Exception> onException) {
            Action<T1> result = (t1) => {
                try {
                    action(t1);
                } catch (Exception ex) {
                    onException(ex);
                }
            };
            return result;
        }

        /// <summary>
        /// onSuccess runs only if the action returns normally. If the action throws, the exception
        /// propagates and onSuccess is skipped.
        /// </summary>
        public static Action Success(this Action action, Action onSuccess)
        {
            Action result = () => {
                action();

                onSuccess();
            };

            return result;
        }

        public static Action<T1> Success<T1>(this Action<T1> action, Action onSuccess)
        {
            Action<T1> result = (t1) => {
                action(t1);

                onSuccess();
            };

            return result;
        }

        /// <summary>
        /// A reattempts value of n allows n + 1 calls in total. With 2, failures take the counter
        /// to 1, then 0, and a third failure takes it to -1, which ends the loop and throws.
        /// Exceptions from individual attempts are discarded, and the last one is replaced by a
        /// generic Exception.
        /// </summary>
        public static Action Retry(this Action action, int reattempts)
        {
            Action result = () => {
                // Each call counts down its own copy, so a reused wrapper starts with the full count.
                int remaining = reattempts;
                do {
                    try {
                        action();
                        break;
                    }
                    catch {
                        remaining--;
                        continue;
                    }
                } while (remaining >= 0);
                
                // For a non-negative reattempts, the counter drops below zero only when the last
                // allowed attempt failed. A successful attempt breaks out with the counter still
                // at zero or above.
                if(remaining < 0) {
                    throw new Exception("All attempts failed");
                }
            };

            return result;
        }

        /// <summary>
        /// Passes the same argument to every attempt.
        /// </summary>
        public static Action<T1> Retry<T1>(this Action<T1> action, int reattempts)
        {
            Action<T1> result = (t1) => {
                int remaining = reattempts;
                do {
                    try {
                        action(t1);
                        break;
                    } catch {
                        remaining--;
                        continue;
                    }
                } while (remaining >= 0);

                if (remaining < 0) {
                    throw new Exception("All attempts failed");
                }
            };

            return result;
        }

        
    }
}
