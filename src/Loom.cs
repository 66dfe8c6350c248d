using System.Collections;
using System.Collections.Generic;
using System;
using System.Threading;
using UnityEngine;

/// <summary>
/// 协程管理 主线程
/// </summary>
public class Loom : MonoBehaviour
{
    public static int Fps;

    public static int maxThreads = 10;

    private static int numThreads;

    /// <summary>
    /// One dispatcher per scene: Awake or Initialize sets _current, and OnDisable clears it so the
    /// next Current call creates a new one.
    /// </summary>
    private static Loom _current;
    private static bool initialized;

    int count;

    // Time.time as of Awake or the latest Update, since Time.time may only be read on the main thread.
    float frameTime;

    private Queue<Action> _actions;

    DateTime currentTime;

    public struct DelayedQueueItem
    {
        public float time;
        public Action action;
    }

    private List<DelayedQueueItem> _delayed;

    private List<DelayedQueueItem> _currentDelayed;

    public Loom()
    {
        this._actions = new Queue<Action>();
        this._delayed = new List<DelayedQueueItem>();
        this._currentDelayed = new List<DelayedQueueItem>();
    }

    private Queue<Action> AsyncActions = new Queue<Action>();
    private Queue<Action> OneActionQueue = new Queue<Action>();     //低性能  快速高频立即执行
    private Queue<Action> DataActionQueue = new Queue<Action>();    //不做帧时间断点  紧急响应重大数据变更

    /// <summary>
    /// 协程管理
    /// </summary>
    /// <returns></returns>
    public static Loom Current
    {

        get
        {
            Initialize();
            return _current;
        }
    }

    void Awake()
    {
        _current = this;
        initialized = true;
        frameTime = Time.time;
    }

    public static void Initialize()
    {

        if (!initialized)
        {
            // Returns without creating anything outside play mode, so Current can be null in the
            // editor.
            if (!Application.isPlaying)
                return;
            initialized = true;
            var g = new GameObject("Loom");

            _current = g.AddComponent<Loom>();
            // The thread pool is sized on each lazy initialization; an instance created by Awake
            // skips this.
            ThreadPool.SetMaxThreads(20, 20);
            ThreadPool.SetMinThreads(10, 10);
        }

    }

    public static void QueueOnMainThread(Action action)
    {
        QueueOnMainThread(action, 0f);
    }

    public static void QueueOnMainThread(Action action, float time)
    {
        // A delay greater than zero schedules the action on the Time.time clock (as the dispatcher
        // last read it, so worker threads may queue too), so it also waits while timeScale pauses
        // game time.
        if (time > 0)
        {
            lock (Current._delayed)
            {
                Current._delayed.Add(new DelayedQueueItem { time = Current.frameTime + time, action = action });
            }
        }
        else
        {
            lock (Current._actions)
            {
                Current._actions.Enqueue(action);
            }
        }
    }

    /// <summary>
    /// 异步执行
    /// </summary>
    /// <returns></returns>
    public static void RunAsync(Action action)
    {
        Initialize();

        //最大不超过10条并发线程  超过的添加到队列
        if (numThreads < maxThreads)
        {
            Interlocked.Increment(ref numThreads);
            ThreadPool.QueueUserWorkItem(RunAction, action);
        }
        else
            Current.AsyncActions.Enqueue(action);
    }

    /// <summary>
    /// 线程方法调用
    /// </summary>
    /// <returns></returns>
    static void RunAction(object action)
    {
        // Exceptions from worker actions are logged, and the running thread count is always
        // released even when an action fails.
        try
        {
            ((Action)action)();
        }
        catch (Exception e)
        {
            Debug.LogException(e);
        }
        finally
        {
            Interlocked.Decrement(ref numThreads);
        }

    }

    public static void Clear()
    {
        if (_current == null) return;
        lock (_current._actions)
            _current._actions.Clear();
        lock (_current._delayed)
            _current._delayed.Clear();

    }

    void OnDisable()
    {
        if (_current == this)
        {
            _current = null;
            initialized = false;
        }

    }


    /// <summary>
    /// 一次请求事物【最多每帧顶0.002秒】
    /// </summary>
    public static void QueueOnOneAction(Action ac, bool isNow = false)
    {
        if (isNow && ac != null)
        {
            ac();
            return;
        }

        Initialize();
        if (Current != null)
            Current.OneActionQueue.Enqueue(ac);
    }

    /// <summary>
    /// 不做时间断点 按顺序执行数据事件
    /// </summary>
    public static void DataOnOneAction(Action ac)
    {
        Initialize();
        if (Current != null)
            Current.DataActionQueue.Enqueue(ac);
    }


    public static void ClearDataAction()
    {
        Initialize();
        if (Current != null)
            Current.DataActionQueue.Clear();
    }

    void Update()
    {
        Fps = (int)(1f / Time.unscaledDeltaTime);
        frameTime = Time.time;

        if (_actions.Count > 0)
        {
            lock (_actions)
            {
                // Only the actions present at this point run, so an action that queues another
                // runs the new one next frame; holding the lock blocks producers meanwhile.
                count = _actions.Count;
                while (count-- > 0)
                {
                    _actions.Dequeue()();
                }
            }
        }

        if (_delayed.Count > 0)
        {
            lock (_delayed)
            {
                _currentDelayed.Clear();
                count = _delayed.Count;

                // Walks backwards so RemoveAt does not shift indices that have not been checked
                // yet; due actions then run in reverse insertion order.
                while (count-- > 0)
                {
                    if (_delayed[count].time <= Time.time)
                    {
                        _currentDelayed.Add(_delayed[count]);
                        _delayed.RemoveAt(count);
                    }
                }

                count = _currentDelayed.Count;
                while (count-- > 0)
                {
                    _currentDelayed[count].action();
                }
            }
        }

        //最大不超过10条并发线程  超过的添加到队列
        while (AsyncActions.Count > 0 && numThreads < maxThreads)
        {
            Interlocked.Increment(ref numThreads);
            ThreadPool.QueueUserWorkItem(RunAction, AsyncActions.Dequeue());
        }

        //最多执行2毫秒就弹出，剩余集中执行在下一帧
        currentTime = DateTime.Now;
        // The one-action queue runs for at most 2 ms per frame; at least one action runs whenever
        // the queue is not empty.
        while ((DateTime.Now - currentTime).TotalSeconds < 0.002)
        {
            if (OneActionQueue.Count > 0)
            {
                OneActionQueue.Dequeue()();
            }
            else
                break;
        }

        // Data actions run one per frame, in order, with no time budget.
        if (DataActionQueue.Count > 0)
            DataActionQueue.Dequeue()();
    }
}
