using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace BridaFen.PelvetroSDK2.Tests
{
    /// <summary>
    /// Collects the events a test hears, one string each, and waits for one to arrive.
    /// </summary>
    public class Events
    {
        private readonly List<string> _events = new List<string>();

        public void Add(string text)
        {
            lock (_events)
            {
                _events.Add(text);
                // PulseAll, not Pulse: each waiter looks for its own prefix, so all must wake and
                // recheck.
                Monitor.PulseAll(_events);
            }
        }

        public string WaitFor(string prefix, int milliseconds = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            lock (_events)
            {
                while (true)
                {
                    string found = _events.FirstOrDefault(e => e.StartsWith(prefix));
                    if (found != null)
                    {
                        // The match is removed, so waiting twice for one prefix needs two events.
                        // Heard leaves events in place.
                        _events.Remove(found);
                        return found;
                    }
                    TimeSpan left = end - DateTime.Now;
                    if (left <= TimeSpan.Zero)
                    {
                        throw new TimeoutException("no event " + prefix + "; heard: " + string.Join(" | ", _events));
                    }
                    // Wait releases the lock while waiting. After each wake the loop rechecks and
                    // recomputes the time left.
                    Monitor.Wait(_events, left);
                }
            }
        }

        public bool Heard(string prefix)
        {
            lock (_events)
            {
                return _events.Any(e => e.StartsWith(prefix));
            }
        }
    }
}
