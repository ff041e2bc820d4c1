/*
 * Looks up five types by name in the game's assembly, runs each parameterless instance method they
 * declare on a newly created object, and records the exception type of any that throws; two
 * specific methods are then checked for their results.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Xunit;

// The value classes: each method runs on a fresh object, and a loop whose body
// grows its own count runs the count it started with.
public class ValueClassTests
{
    [Fact]
    public void MethodsRunOnAFreshObject()
    {
        Assembly game = typeof(GameControl).Assembly;
        List<string> failed = new List<string>();
        // Property accessors and methods that take arguments are skipped, and the true flag lets
        // Activator use a non-public constructor.
        foreach (string name in new[] { "GameCoreState", "ScratchValues", "WeightRatioState", "ValueTextState", "ValueState" })
            foreach (MethodInfo m in game.GetType(name).GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                if (!m.IsSpecialName && m.GetParameters().Length == 0)
                    try { m.Invoke(Activator.CreateInstance(m.DeclaringType, true), null); }
                    catch (TargetInvocationException e) { failed.Add(name + "." + m.Name + ": " + e.InnerException.GetType().Name); }
        // Failures are collected rather than asserted on each call, so a single run reports every
        // failing method together with its exception type.
        Assert.Empty(failed);

        object state = Activator.CreateInstance(game.GetType("ValueState"), true);
        state.GetType().GetProperty("Iterations").SetValue(state, 3);
        state.GetType().GetMethod("BuildText").Invoke(state, null);
        Assert.Equal(38, state.GetType().GetProperty("Iterations").GetValue(state));
        object values = Activator.CreateInstance(game.GetType("ScratchValues"), true);
        values.GetType().GetField("intF").SetValue(values, 1);
        values.GetType().GetMethod("Step14").Invoke(values, null);
        Assert.Equal(2, values.GetType().GetField("intF").GetValue(values));
    }
}
