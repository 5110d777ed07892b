/*
 * Races a task against a millisecond delay, yielding the task's result if it finishes first, else
 * default(T).
 */
using System;
using System.Threading.Tasks;

namespace Parse.Internal
{
    public static class SOExtensions
    {
        public static async Task<T> WithTimeout<T>(this Task<T> task, int duration)
        {
            // Task.Delay gives a plain Task, so only the original task passes this type test.
            if (await Task.WhenAny(task, Task.Delay(new TimeSpan(0, 0, 0, 0, duration))).ConfigureAwait(false) is Task<T>)
            {
                return task.Result;  // Very important in order to propagate exceptions
            }
            return default(T);  // Timeout
        }
    }
}
