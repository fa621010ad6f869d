/*
 * Takes display scenes from callers and plays them one at a time on a worker thread that the
 * constructor starts. Callers enqueue, clear, cancel or modify scenes while holding the queue
 * lock. The cancel, quit and scene-started flags are passed between threads with Interlocked
 * calls. The worker sleeps on an auto-reset event and then drains the queue. For each scene it
 * keeps drawing frames and calling Show until the scene says it is done, it is cancelled, or Exit
 * is called.
 */
using System;
using System.Threading;
using System.Collections;
using System.Diagnostics;
using XDMD;


namespace UltraDMD
{
    /// <summary>
    /// Runs queued scenes one at a time on its own thread; _queue also serves as the lock for
    /// _currentScene and _cancelById.
    /// </summary>
    public class DMDQueue
    {
        private System.Collections.Queue _queue;
        AutoResetEvent _autoEvent;
        Thread _processingThread;
        /// <summary>
        /// These flags are longs that hold 0 or 1, so both threads can read and swap them
        /// atomically through Interlocked.
        /// </summary>
        long _quit = 0;
        long _cancelCurrent = 0;
        long _sceneStarted = 0;
        string _cancelById = null;
        DisplayScene _currentScene = null;

        public DMDQueue()
        {
            _queue = new System.Collections.Queue();
            _autoEvent = new AutoResetEvent(false);
            _processingThread = new Thread(ProcessQueue);
            _processingThread.Start();
       }

        public void Enqueue(ref DisplayScene d)
        {
            lock (_queue)
            {
                _queue.Enqueue( d);
            }
            _autoEvent.Set(); // signal there is a new object to consume
        }

        // clear all scenes in the queue but do not affect the currently playing scene
        public void ClearQueue()
        {
            lock (_queue)
            {
                while (_queue.Count > 0)
                {
                    _queue.Dequeue();
                }
            }
        }

        // end the currently playing scene and process any queued up scenes
        public void CancelCurrent()
        {
            Interlocked.Exchange(ref _cancelCurrent, 1);
        }

        /// <summary>
        /// Only the head of the queue is checked, so a queued scene with this id further back stays
        /// queued. The id is stored only when the running scene has the same id.
        /// </summary>
        public void CancelCurrent(string id)
        {
            DisplayScene dcs;

            lock (_queue)
            {
                if (_queue.Count > 0)
                {
                    dcs = (DisplayScene)_queue.Peek();

                    if (dcs.GetId() != null && dcs.GetId().Equals(id))
                    {
                        dcs.ModifyWaitTime(0);
                        _queue.Dequeue();
                    }
                }
                // Stored only when the running scene has this id, so it stops; the worker clears it
                // once the scene ends.
                if (_currentScene != null && _currentScene.GetId() != null && _currentScene.GetId().Equals(id))
                {
                    _cancelById = id;
                }
            }
        }

        public void Modify(string id, string textTop, string textBottom)
        {
            DisplayScene dcs;

            lock (_queue)
            {
                if (_currentScene != null)
                {
                    dcs = _currentScene;

                    if (dcs.GetId() != null && dcs.GetId().Equals(id))
                    {
                        dcs.Modify(textTop, textBottom);
                    }
                }
            }
        }

        public void Modify(string id, string textTop, string textBottom, int pauseTime)
        {
            DisplayScene dcs;

            lock (_queue)
            {
                if (_currentScene != null)
                {
                    dcs = _currentScene;

                    if (dcs.GetId() != null && dcs.GetId().Equals(id))
                    {
                        dcs.Modify(textTop, textBottom);
                        dcs.ModifyWaitTime(pauseTime);
                    }
                }
            }
        }

        /// <summary>
        /// Returns true while scenes wait in the queue or one is running. _sceneStarted stays at 1
        /// from dequeue until the scene's video has been stopped.
        /// </summary>
        public bool IsSceneAnimating()
        {
            int count = 0;
            lock (_queue)
            {
                count = _queue.Count;
            }

            return (count > 0 || 0 != Interlocked.Read(ref _sceneStarted));
        }

        /// <summary>
        /// Setting the event after the quit flag wakes a worker that is blocked in WaitOne, so it
        /// sees the flag.
        /// </summary>
        public void Exit()
        {
            Interlocked.Exchange(ref _quit, 1);
            _autoEvent.Set();
        }

        public void ProcessQueue()
        {
            int count;
            DisplayScene dcs;

            // Quit is tested only when the outer loop comes back around; during a scene it is
            // tested after each rendered frame instead.
            while(0 == Interlocked.Read(ref _quit))
            {
                // wait for something to consume
                _autoEvent.WaitOne();
                // Starting at 1 forces at least one queue check after each wake. The inner loop
                // keeps going until the queue is empty, because several Set calls on an
                // AutoResetEvent release only one wait.
                count = 1;
                while(count > 0 )
                {
                    lock (_queue)
                    {
                        count = _queue.Count;
                    }
                    if (count > 0)
                    {
                        dcs = null;
                        lock (_queue)
                        {
                            dcs = (DisplayScene)_queue.Dequeue();
                            _currentScene = dcs;
                            Interlocked.Exchange(ref _sceneStarted, 1);
                        }
                        // Resets the flag, so a CancelCurrent call made before this scene was
                        // dequeued does not end it.
                        Interlocked.Exchange(ref _cancelCurrent, 0);
                        
                        while (0 == Interlocked.Read(ref _cancelCurrent) ) 
                        {
                            lock(_queue)
                            {
                                // The id cancel is checked once per frame. Breaking here leaves
                                // _cancelCurrent at 0, so this scene's wait time is not set to
                                // zero below.
                                if (_cancelById != null && _cancelById.Length > 0)
                                {
                                    if( dcs.GetId() != null && dcs.GetId().Equals( _cancelById) )
                                    {
                                        _cancelById = null;
                                        break;
                                    }
                                }
                            }
                            dcs.DrawVideoFrame();

                            // Show is asked to move on only after the font and surface transitions
                            // have stopped. A true result ends the scene.
                            if (Program.draw.SurfaceFontTransitionState == XDMD.Device.PlayState.PLAY_STATE_STOP)
                            {
                                if(dcs.Show() ) break;
                            }
                            Program.draw.RenderWait();

                            // On quit the worker returns in the middle of the scene, skipping
                            // StopVideo and the clearing of _currentScene.
                            if (1 == Interlocked.Read(ref _quit))
                            {
                                Interlocked.Exchange(ref _sceneStarted, 0);
                                return;
                            }
                        }

                        if( 0 != Interlocked.Read(ref _cancelCurrent) )
                        {
                            dcs.ModifyWaitTime(0);
                        }

                        dcs.StopVideo();

                        Interlocked.Exchange(ref _sceneStarted, 0);
                        // Clears any stored id as well, so a request that was meant for this scene
                        // cannot cancel a later one with the same id.
                        lock (_queue)
                        {
                            _cancelById = null;
                            _currentScene = null;
                        }
                   }
               }
            }
            Trace.WriteLine("DMDScene thread exiting");
        }
    }
}
