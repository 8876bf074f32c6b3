/*
 * Checks small helpers: Coroutine_Runner chaining a callback after a yield, time and Unix
 * timestamp formatting, RandomUtil's integer range, Converter's byte-order swaps, and
 * LuaGenConfig's exclusion rule and DOTween export list. Only the coroutine test advances frames;
 * the rest call static or extension methods directly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class UtilTests
{
    static IEnumerator TwoFrames(List<string> log)
    {
        yield return null;
        yield return null;
        log.Add("inner done");
    }

    [Fact]
    public void YieldAndCallbackRunsTheCallbackAfterWhatItYields()
    {
        FrameDriver.Reset();
        var runner = new GameObject("runner").AddComponent<Coroutine_Runner>();
        var log = new List<string>();
        // Both chains start together: the nested enumerator finishes after two yields, so by 0.75
        // s its line and callback are logged, while the one-second wait completes only on the
        // fifth step at 1.25 s.
        runner.YieldAndCallback(TwoFrames(log), () => log.Add("callback"));
        runner.YieldAndCallback(new WaitForSeconds(1f), () => log.Add("after 1s"));
        for (int i = 0; i < 3; i++)
        {
            FrameDriver.Step(0.25f);
        }
        Assert.Equal(new[] { "inner done", "callback" }, log);
        for (int i = 0; i < 2; i++)
        {
            FrameDriver.Step(0.25f);
        }
        Assert.Equal(new[] { "inner done", "callback", "after 1s" }, log);
    }

    [Theory]
    [InlineData(5.9, "5秒")]
    [InlineData(65, "1分钟05秒")]
    [InlineData(3725, "1小时02分钟05秒")]
    [InlineData(90061, "1天1小时01分钟01秒")]
    public void ToTimeStringShowsTheLeadingUnits(double seconds, string expected)
    {
        // Output starts at the largest nonzero unit and includes every smaller one; minutes and
        // seconds after a larger unit are padded to two digits, and fractions are dropped, so 5.9
        // gives 5 and 3725 gives 1, 02, 05.
        Assert.Equal(expected, seconds.ToTimeString());
    }

    [Fact]
    public void UnixTimestampsRoundTripInLocalTime()
    {
        var now = new DateTime(2026, 12, 13, 10, 20, 30, DateTimeKind.Local);
        // The stamp must match the framework's seconds for the same local time, and converting
        // back must give the same local DateTime.
        long stamp = now.ToUnixTimestamp();
        Assert.Equal(new DateTimeOffset(now).ToUnixTimeSeconds(), stamp);
        Assert.Equal(now, stamp.ToDateTime());
        Assert.Equal(DateTimeOffset.FromUnixTimeSeconds(stamp).LocalDateTime.ToString("yyyy-MM-dd"), DateUtil.GetUnixTimestampStr(stamp));
    }

    [Fact]
    public void RangeIntExcludesMax()
    {
        var seen = new HashSet<int>();
        for (int i = 0; i < 300; i++)
        {
            // With 300 draws every value in 0..2 is all but certain to appear, and any 3 would
            // fail the test.
            seen.Add(RandomUtil.RangeInt(0, 3));
        }
        Assert.Equal(new[] { 0, 1, 2 }, seen.OrderBy(v => v));
    }

    [Fact]
    public void ConverterSwapsEachWidthAndTwiceRestoresIt()
    {
        // On a little-endian host GetBigEndian reverses the four bytes; otherwise it returns the
        // value unchanged.
        Assert.Equal(BitConverter.IsLittleEndian ? 0x44332211 : 0x11223344, Converter.GetBigEndian(0x11223344));
        // Swapping twice must restore the value for every width, signed, unsigned and floating.
        Assert.Equal(-123456789, Converter.GetBigEndian(Converter.GetBigEndian(-123456789)));
        Assert.Equal((ushort)0xABCD, Converter.GetBigEndian(Converter.GetBigEndian((ushort)0xABCD)));
        Assert.Equal(0xDEADBEEFu, Converter.GetBigEndian(Converter.GetBigEndian(0xDEADBEEFu)));
        Assert.Equal(-1234567890123L, Converter.GetBigEndian(Converter.GetBigEndian(-1234567890123L)));
        Assert.Equal(1.5, Converter.GetBigEndian(Converter.GetBigEndian(1.5)));
        Assert.Equal(1.5f, Converter.GetBigEndian(Converter.GetBigEndian(1.5f)));
        Assert.Equal(BitConverter.ToSingle(BitConverter.GetBytes(1.5f).Reverse().ToArray(), 0), Converter.GetBigEndian(1.5f));
        Assert.Equal(0x11223344, Converter.GetLittleEndian(Converter.GetLittleEndian(0x11223344)));
        Assert.Equal(2.25, Converter.GetLittleEndian(2.25));
    }

    [Theory]
    [InlineData(typeof(UnityEngine.Renderer), true)]
    [InlineData(typeof(UnityEngine.Networking.UnityWebRequest), true)]
    [InlineData(typeof(UISlider), true)]
    [InlineData(typeof(CSTimer), false)]
    [InlineData(typeof(UnityEngine.Transform), false)]
    public void IsExcludedMatchesSubstringsOfTheFullName(Type type, bool excluded)
    {
        // Renderer and Transform share a namespace yet differ, so the match depends on more than
        // the namespace.
        Assert.Equal(excluded, LuaGenConfig.isExcluded(type));
    }

    [Fact]
    public void DoTweenExportedListHoldsTheCoreTypesAndTheListedExtensions()
    {
        var core = typeof(DG.Tweening.DOTween).Assembly.GetExportedTypes().Where(t => !t.IsNested && !t.IsGenericTypeDefinition).ToList();
        var list = LuaGenConfig.DoTweenExportedList;
        Assert.Contains(typeof(DG.Tweening.DOTween), list);
        Assert.Contains(typeof(DG.Tweening.DOTweenNGUIExt), list);
        Assert.Contains(typeof(DG.Tweening.Core.ABSAnimationComponent), list);
        // The list is every top-level, non-generic exported type of DOTween's assembly plus
        // exactly ten others.
        Assert.Equal(core.Count + 10, list.Count);
        Assert.All(core, t => Assert.Contains(t, list));
        Assert.DoesNotContain(list, t => t.IsNested || t.IsGenericTypeDefinition);
    }
}
