using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Named cooldowns and named repeating timers, advanced by Time.deltaTime once a frame. Each
/// CSTimer is driven by its own DontDestroyOnLoad object until Dispose; Instance is the shared one.
/// </summary>
public class CSTimer
{
    public class CdTask
    {
        /// <summary>
        /// Called every interval seconds while the cooldown runs, with the seconds left.
        /// </summary>
        public delegate void OnCdUpdate(string taskName, float remainTime);

        public delegate void OnCdFinish(string taskName);

        public string taskName;
        public float duration;
        public float remainTime;
        public float interval;
        public bool isPaused;
        public OnCdUpdate onUpdate;
        public OnCdFinish onFinish;

        /// <summary>
        /// Seconds since onUpdate was last called.
        /// </summary>
        internal float sinceUpdate;
    }

    public class TimerTask
    {
        public delegate void OnTimerUpdate(string taskName);

        public string taskName;
        public float interval;
        public bool isPaused;
        public OnTimerUpdate onTimer;

        /// <summary>
        /// Seconds since onTimer was last called.
        /// </summary>
        internal float sinceTimer;
    }

    /// <summary>
    /// Hands each frame's Update to its CSTimer.
    /// </summary>
    private class Runner : MonoBehaviour
    {
        public CSTimer timer;

        void Update()
        {
            timer.Tick(Time.deltaTime);
        }
    }

    private static CSTimer _instance;

    public static CSTimer Instance
    {
        get
        {
            // A runner destroyed with the scene leaves a timer that no longer advances, so a new
            // one takes its place.
            if (_instance == null || _instance.runner == null)
            {
                _instance = new CSTimer();
            }
            return _instance;
        }
    }

    private Dictionary<string, CdTask> cdTasks = new Dictionary<string, CdTask>();
    public Dictionary<string, CdTask> CdTasks
    {
        get
        {
            return cdTasks;
        }
    }

    private Dictionary<string, TimerTask> timerTasks = new Dictionary<string, TimerTask>();
    public Dictionary<string, TimerTask> TimerTasks
    {
        get
        {
            return timerTasks;
        }
    }

    private Runner runner;

    public CSTimer()
    {
        GameObject obj = new GameObject("CSTimer");
        UnityEngine.Object.DontDestroyOnLoad(obj);
        runner = obj.AddComponent<Runner>();
        runner.timer = this;
    }

    #region CoolDown
    /// <summary>
    /// Starts a cooldown of duration seconds. onUpdate is called every interval seconds (every
    /// frame when interval is not positive) and onFinish once when it runs out. A running cooldown
    /// of the same name is kept and returned unless isReplace, which drops it without onFinish.
    /// </summary>
    public CdTask SetupCoolDown(string taskName, float duration, CdTask.OnCdUpdate onUpdate, CdTask.OnCdFinish onFinish, float interval = 1f, bool isReplace = false)
    {
        CdTask task;
        if (cdTasks.TryGetValue(taskName, out task) && !isReplace)
        {
            return task;
        }
        task = new CdTask()
        {
            taskName = taskName,
            duration = duration,
            remainTime = duration,
            interval = interval,
            onUpdate = onUpdate,
            onFinish = onFinish
        };
        cdTasks[taskName] = task;
        return task;
    }

    public CdTask GetCdTask(string taskName)
    {
        CdTask task;
        cdTasks.TryGetValue(taskName, out task);
        return task;
    }

    public bool IsCdExist(string taskName)
    {
        return cdTasks.ContainsKey(taskName);
    }

    /// <summary>
    /// False when no cooldown has the name.
    /// </summary>
    public bool PauseCd(string taskName)
    {
        CdTask task = GetCdTask(taskName);
        if (task == null)
            return false;
        task.isPaused = true;
        return true;
    }

    public bool ResumeCd(string taskName)
    {
        CdTask task = GetCdTask(taskName);
        if (task == null)
            return false;
        task.isPaused = false;
        return true;
    }

    /// <summary>
    /// Drops the cooldown without calling onFinish.
    /// </summary>
    public void CancelCd(string taskName)
    {
        cdTasks.Remove(taskName);
    }

    /// <summary>
    /// Seconds left, or 0 when no cooldown has the name.
    /// </summary>
    public double GetRemainTime(string taskName)
    {
        CdTask task = GetCdTask(taskName);
        if (task == null)
            return 0;
        return task.remainTime;
    }

    public void AddCdUpdateHandler(string taskName, CdTask.OnCdUpdate handler)
    {
        CdTask task = GetCdTask(taskName);
        if (task != null)
            task.onUpdate += handler;
    }

    public void RemoveCdUpdateHandler(string taskName, CdTask.OnCdUpdate handler)
    {
        CdTask task = GetCdTask(taskName);
        if (task != null)
            task.onUpdate -= handler;
    }

    public void AddCdFinishHandler(string taskName, CdTask.OnCdFinish handler)
    {
        CdTask task = GetCdTask(taskName);
        if (task != null)
            task.onFinish += handler;
    }

    public void RemoveCdFinishHandler(string taskName, CdTask.OnCdFinish handler)
    {
        CdTask task = GetCdTask(taskName);
        if (task != null)
            task.onFinish -= handler;
    }
    #endregion

    #region Timer
    /// <summary>
    /// Calls onTimer every interval seconds (every frame when interval is not positive) until
    /// cancelled. A running timer of the same name is kept and returned unless isReplace.
    /// </summary>
    public TimerTask SetupTimer(string taskName, TimerTask.OnTimerUpdate onTimer, float interval = 1f, bool isReplace = false)
    {
        TimerTask task;
        if (timerTasks.TryGetValue(taskName, out task) && !isReplace)
        {
            return task;
        }
        task = new TimerTask()
        {
            taskName = taskName,
            interval = interval,
            onTimer = onTimer
        };
        timerTasks[taskName] = task;
        return task;
    }

    public TimerTask GetTimerTask(string taskName)
    {
        TimerTask task;
        timerTasks.TryGetValue(taskName, out task);
        return task;
    }

    public bool IsTimerExist(string taskName)
    {
        return timerTasks.ContainsKey(taskName);
    }

    public bool PauseTimer(string taskName)
    {
        TimerTask task = GetTimerTask(taskName);
        if (task == null)
            return false;
        task.isPaused = true;
        return true;
    }

    public bool ResumeTimer(string taskName)
    {
        TimerTask task = GetTimerTask(taskName);
        if (task == null)
            return false;
        task.isPaused = false;
        return true;
    }

    public void CancelTimer(string taskName)
    {
        timerTasks.Remove(taskName);
    }

    public void AddTimerUpdateHandler(string taskName, TimerTask.OnTimerUpdate handler)
    {
        TimerTask task = GetTimerTask(taskName);
        if (task != null)
            task.onTimer += handler;
    }

    public void RemoveTimerUpdateHandler(string taskName, TimerTask.OnTimerUpdate handler)
    {
        TimerTask task = GetTimerTask(taskName);
        if (task != null)
            task.onTimer -= handler;
    }
    #endregion

    /// <summary>
    /// Drops every task and stops this timer's runner.
    /// </summary>
    public void Dispose()
    {
        cdTasks.Clear();
        timerTasks.Clear();
        if (runner != null)
        {
            UnityEngine.Object.Destroy(runner.gameObject);
        }
        runner = null;
        if (_instance == this)
        {
            _instance = null;
        }
    }

    private void Tick(float deltaTime)
    {
        // Callbacks may set up or cancel tasks, so the frame works on copies and skips any task
        // that was cancelled or replaced meanwhile.
        foreach (CdTask task in new List<CdTask>(cdTasks.Values))
        {
            if (task.isPaused || GetCdTask(task.taskName) != task)
                continue;
            task.remainTime -= deltaTime;
            if (task.remainTime <= 0)
            {
                task.remainTime = 0;
                cdTasks.Remove(task.taskName);
                if (task.onFinish != null)
                    task.onFinish(task.taskName);
                continue;
            }
            task.sinceUpdate += deltaTime;
            if (task.sinceUpdate >= task.interval)
            {
                task.sinceUpdate = task.interval > 0 ? task.sinceUpdate - task.interval : 0;
                if (task.onUpdate != null)
                    task.onUpdate(task.taskName, task.remainTime);
            }
        }
        foreach (TimerTask task in new List<TimerTask>(timerTasks.Values))
        {
            if (task.isPaused || GetTimerTask(task.taskName) != task)
                continue;
            task.sinceTimer += deltaTime;
            if (task.sinceTimer >= task.interval)
            {
                task.sinceTimer = task.interval > 0 ? task.sinceTimer - task.interval : 0;
                if (task.onTimer != null)
                    task.onTimer(task.taskName);
            }
        }
    }
}
