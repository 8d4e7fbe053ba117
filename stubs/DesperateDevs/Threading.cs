// Stand-in for DesperateDevs.Threading: Dispatcher, written for this project.
using System;
using System.Collections.Generic;
using System.Threading;

namespace DesperateDevs.Threading {

    /// <summary>
    /// Queue runs the action at once when called on the dispatcher's thread, otherwise keeps it
    /// until Run is called on that thread.
    /// </summary>
    public class Dispatcher {

        readonly Thread _thread;
        readonly object _lock = new object();
        readonly Queue<Action> _actions = new Queue<Action>();

        public Dispatcher(Thread thread) {
            _thread = thread;
        }

        bool isOnThread { get { return Thread.CurrentThread == _thread; } }

        public void Queue(Action action) {
            if (isOnThread) {
                action();
            } else {
                lock (_lock) {
                    _actions.Enqueue(action);
                }
            }
        }

        public void Run() {
            if (!isOnThread) {
                return;
            }
            Action[] actions;
            lock (_lock) {
                actions = _actions.ToArray();
                _actions.Clear();
            }
            foreach (var action in actions) {
                action();
            }
        }
    }
}
