/*
 * Every test runs against CSTimer.Instance and moves time only through FrameDriver.Step, by
 * default 0.25 s per frame, so each expected callback list follows from counting frames. Cd sets
 * up a cooldown that reports its remaining time every 0.5 s and then finishes, logging both into
 * calls. The last test drives the same API from Lua.
 */
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using XLua;
using Xunit;

// CSTimer's cooldowns and timers, advanced by engine frames.
public class TimerTests
{
    private readonly List<string> calls = new List<string>();

    public TimerTests()
    {
        FrameDriver.Reset();
    }

    private static void Frames(int count, float deltaTime = 0.25f)
    {
        for (int i = 0; i < count; i++)
            FrameDriver.Step(deltaTime);
    }

    private CSTimer.CdTask Cd(string name, float duration, bool isReplace = false)
    {
        return CSTimer.Instance.SetupCoolDown(name, duration,
            (n, remain) => calls.Add(n + " update " + remain.ToString(CultureInfo.InvariantCulture)),
            n => calls.Add(n + " finish"), 0.5f, isReplace);
    }

    [Fact]
    public void CooldownUpdatesEveryIntervalThenFinishesOnce()
    {
        Cd("cd", 2f);
        Frames(10);
        // Ten frames are 2.5 s. Updates come at 0.5, 1 and 1.5 s elapsed, with none at the start
        // or at zero, then one finish, after which the cooldown is removed.
        Assert.Equal(new[] { "cd update 1.5", "cd update 1", "cd update 0.5", "cd finish" }, calls);
        Assert.False(CSTimer.Instance.IsCdExist("cd"));
    }

    [Fact]
    public void AddedAndRemovedHandlersJoinAndLeave()
    {
        Cd("cd", 1f);
        CSTimer.CdTask.OnCdFinish extra = n => calls.Add("extra finish");
        CSTimer.CdTask.OnCdUpdate gone = (n, r) => calls.Add("gone update");
        CSTimer.Instance.AddCdFinishHandler("cd", extra);
        CSTimer.Instance.AddCdUpdateHandler("cd", gone);
        CSTimer.Instance.RemoveCdUpdateHandler("cd", gone);
        Frames(4);
        // The extra finish handler runs after the one given at setup; the removed update handler
        // is never called.
        Assert.Equal(new[] { "cd update 0.5", "cd finish", "extra finish" }, calls);
    }

    [Theory]
    [InlineData(false, 2f)]
    [InlineData(true, 1f)]
    public void ReplaceDecidesWhichCooldownRuns(bool isReplace, float remain)
    {
        CSTimer.CdTask first = Cd("cd", 2f);
        CSTimer.CdTask second = Cd("cd", 1f, isReplace);
        // Without isReplace, the second call returns the running task unchanged, still with 2 s
        // left; with it, a new 1 s task takes the name. Either way 8 frames, 2 s, give a single
        // finish.
        Assert.Equal(isReplace, first != second);
        Assert.Same(second, CSTimer.Instance.GetCdTask("cd"));
        Assert.Equal(remain, CSTimer.Instance.GetRemainTime("cd"));
        Frames(8);
        Assert.Single(calls, "cd finish");
    }

    [Fact]
    public void PausedCooldownKeepsItsRemainingTime()
    {
        Cd("cd", 2f);
        Frames(2);
        Assert.True(CSTimer.Instance.PauseCd("cd"));
        Frames(10);
        // The two frames took 0.5 s off; the ten paused frames take nothing.
        Assert.Equal(1.5, CSTimer.Instance.GetRemainTime("cd"));
        Assert.True(CSTimer.Instance.ResumeCd("cd"));
        Frames(6);
        Assert.Equal(new[] { "cd update 1.5", "cd update 1", "cd update 0.5", "cd finish" }, calls);
        // After finishing, the cooldown is gone: pausing fails and its remaining time reads 0.
        Assert.False(CSTimer.Instance.PauseCd("cd"));
        Assert.Equal(0, CSTimer.Instance.GetRemainTime("cd"));
    }

    [Fact]
    public void CancelledCooldownNeverFinishes()
    {
        Cd("cd", 1f);
        // One frame is 0.25 s, before the first update at 0.5 s, so calls stays empty.
        Frames(1);
        CSTimer.Instance.CancelCd("cd");
        Frames(8);
        Assert.Empty(calls);
        Assert.Null(CSTimer.Instance.GetCdTask("cd"));
    }

    [Fact]
    public void TimerRepeatsWhileRunning()
    {
        CSTimer.Instance.SetupTimer("t", n => calls.Add(n), 0.5f);
        Frames(6);
        // Six frames are 1.5 s, which is three 0.5 s intervals.
        Assert.Equal(3, calls.Count);
        CSTimer.Instance.PauseTimer("t");
        Frames(6);
        Assert.Equal(3, calls.Count);
        CSTimer.Instance.ResumeTimer("t");
        Frames(2);
        // The pause came just at a tick, so two frames, 0.5 s, after resuming give exactly one
        // call.
        Assert.Equal(4, calls.Count);
        CSTimer.Instance.CancelTimer("t");
        Frames(6);
        Assert.Equal(4, calls.Count);
        Assert.False(CSTimer.Instance.IsTimerExist("t"));
    }

    [Fact]
    public void CallbackMayCancelAnotherTaskInTheSameFrame()
    {
        // a is set up first and runs first in each frame, so b is cancelled before it ever fires.
        CSTimer.Instance.SetupTimer("a", n => CSTimer.Instance.CancelTimer("b"), 0.25f);
        CSTimer.Instance.SetupTimer("b", n => calls.Add(n), 0.25f);
        Frames(3);
        Assert.Empty(calls);
    }

    [Fact]
    public void DisposeStopsEveryTask()
    {
        CSTimer timer = CSTimer.Instance;
        Cd("cd", 1f);
        timer.SetupTimer("t", n => calls.Add(n), 0.25f);
        timer.Dispose();
        Frames(8);
        Assert.Empty(calls);
        // Dispose also drops the instance, so the next access makes a new CSTimer.
        Assert.NotSame(timer, CSTimer.Instance);
    }

    [Fact]
    public void LuaRunsCooldownsAndTimersThroughTheWrapper()
    {
        using (LuaEnv env = new LuaEnv())
        {
            object[] result = env.DoString(@"
                log = {}
                local timer = CS.CSTimer.Instance
                timer:SetupCoolDown('cd', 1.25, function(n, remain) log[#log + 1] = n .. ' ' .. remain end,
                    function(n) log[#log + 1] = n .. ' finish' end, 0.5)
                timer:SetupTimer('t', function(n) log[#log + 1] = n end, 0.5, true)
                local _, err = pcall(timer.SetupTimer, timer, 't', 'not a function')
                local other = CS.CSTimer()
                other:Dispose()
                return timer:IsCdExist('cd'), timer:GetRemainTime('cd'), timer:PauseCd('none'), timer.CdTasks.Count, other ~= timer, err");
            // The cooldown counts in CdTasks and the timer does not, so Count is 1. GetRemainTime
            // returns 1.25 before any frame, and disposing the separately made CSTimer leaves the
            // instance running.
            Assert.Equal(new object[] { true, 1.25, false, 1L, true }, result[..5]);
            Assert.StartsWith("invalid arguments to CSTimer.SetupTimer!", (string)result[5]);

            Frames(6);
            env.DoString("CS.CSTimer.Instance:CancelTimer('t')");
            Frames(4);
            // Six frames are 1.5 s. The cooldown reports 0.75 at 0.5 s and 0.25 at 1 s, then
            // finishes at 1.25 s. The timer fires at 0.5, 1 and 1.5 s, after the cooldown in any
            // shared frame. After the cancel, nothing more comes.
            Assert.Equal("cd 0.75,t,cd 0.25,t,cd finish,t", env.DoString("return table.concat(log, ',')")[0]);
        }
    }
}
