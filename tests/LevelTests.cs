/*
 * Each level is driven through Program.Load and Program.Play, and Host.Run advances the clock
 * between steps. The tests then check what became visible, interactable or enabled, and which
 * level Application reports. Runs are timed to stop just short of or just past an expected change,
 * such as 4.9 s and then 0.2 s more around the splash's switch at 5 s. Before each ingredient
 * chain, the buttons it should unlock are switched off, so each assertion shows that the drop
 * itself turned the next one on.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Each level is loaded as the start loads it and played on the stand-in's clock. The stand-in's state
/// is static, so all of them stay in this one class, which runs its tests one at a time.
/// </summary>
public class LevelTests
{
    /// <summary>
    /// Create puts a Button on every object it makes, so this finds one for any field that Load
    /// filled.
    /// </summary>
    static Button ButtonOf(GameObject item) => item.GetComponent<Button>();

    [Fact]
    public void SplashLoadsTheMainMenuAfterFiveSeconds()
    {
        Program.Load("splash");
        Host.Run(4.9);
        Assert.Equal("splash", Application.loadedLevelName);
        Host.Run(0.2);
        Assert.Equal("MainMenu", Application.loadedLevelName);
    }

    [Fact]
    public void EscapeQuitsWhenStartAppDoesNotTakeThePress()
    {
        var script = Program.Load("CookingRice");
        Host.Run(1);
        Assert.False(Host.HasQuit);
        Program.Play(script, "Escape");
        Host.Run(0.1);
        Assert.True(Host.HasQuit);
    }

    [Fact]
    public void AnUnknownLevelIsRefused() => Assert.Equal(1, Program.Main(new[] { "Kitchen" }));

    [Fact]
    public void ChickenUnlocksEachIngredientInTurnStirsAndLoadsTheRice()
    {
        var s = (VesselColliderS1)Program.Load("CookingChicken");
        var cm = s.cm;
        Host.Run(1);
        // "pepper" names no public method of the script, so Play sends it as a collider tagged
        // pepper. Nothing moves, shows or changes state without writing a line, so the empty
        // capture shows that two seconds after the drop nothing changed.
        var console = Console.Out;
        var log = new StringWriter();
        Console.SetOut(log);
        Program.Play(s, "pepper");
        Host.Run(2);
        Console.SetOut(console);
        Assert.Equal("", log.ToString());

        (string drop, GameObject unlocked)[] steps =
        {
            ("oil", cm.onion), ("onion", cm.tomato), ("tomato", cm.chicken), ("chicken", cm.groundspices),
            ("GSpices", cm.redchilly), ("RChilly", cm.salt), ("salt", null),
        };
        // The salt step has no button to unlock; only the asserts after the loop check its effect.
        foreach (var step in steps)
            if (step.unlocked != null)
                ButtonOf(step.unlocked).interactable = false;
        foreach (var step in steps)
        {
            Program.Play(s, step.drop);
            Host.Run(1.6);
            if (step.unlocked != null)
                Assert.True(ButtonOf(step.unlocked).interactable, step.drop);
        }
        // Create gave each object its own x, so equal positions mean oil was moved onto
        // oilposition and did not start there.
        Assert.Equal(s.oilposition.transform.position, cm.oil.transform.position);
        Assert.False(ButtonOf(cm.chicken).enabled);
        Assert.True(s.hand.activeSelf);

        Program.Play(s, "spoon");
        Host.Run(4.6);
        Assert.True(s.CookedChicken.activeSelf && s.smook.activeSelf && s.nextbtn.activeSelf);
        Program.Play(s, "HandDeactivate");
        Assert.False(s.hand.activeSelf);
        // The switch to rice comes between 0.4 s and 0.6 s after Next: the first check still sees
        // CookingChicken, the second sees CookingRice.
        Program.Play(s, "Next");
        Host.Run(0.4);
        Assert.Equal("CookingChicken", Application.loadedLevelName);
        Host.Run(0.2);
        Assert.Equal("CookingRice", Application.loadedLevelName);
    }

    [Fact]
    public void RiceEnablesTheChickenAfterTheWaterAndShowsNextFourSecondsAfterIt()
    {
        var s = (VesselColliderS2)Program.Load("CookingRice");
        Host.Run(1);
        // Switched off here so the next assert proves the water drop turned it on.
        ButtonOf(s.cm.chicken).enabled = false;
        Program.Play(s, "water");
        Host.Run(1.6);
        Assert.True(ButtonOf(s.cm.chicken).enabled);

        Program.Play(s, "chicken");
        Host.Run(1.6);
        // Next is still hidden 1.6 s after the chicken drop and is shown by 4.1 s.
        Assert.False(s.nextbtn.activeSelf);
        Host.Run(2.5);
        Assert.True(s.nextbtn.activeSelf);
        Program.Play(s, "Next");
        Host.Run(0.6);
        Assert.Equal("CookingBiryani", Application.loadedLevelName);
    }

    [Fact]
    public void BiryaniEnablesEachIngredientInTurnPutsTheLidOnAndLoadsTheFinal()
    {
        var s = (VesselColliderS3)Program.Load("CookingBiryani");
        var cm = s.cm;
        // Load shows every object of cm, so the lid is hidden first to prove that a later step
        // shows it.
        cm.vesselCap.SetActive(false);
        Host.Run(1);
        (string drop, GameObject unlocked)[] steps =
        {
            ("chicken", cm.rice), ("rice", cm.chicken1), ("chicken1", cm.rice1), ("rice1", cm.color), ("color", null),
        };
        foreach (var step in steps)
            if (step.unlocked != null)
                ButtonOf(step.unlocked).enabled = false;
        foreach (var step in steps)
        {
            Program.Play(s, step.drop);
            Host.Run(1.6);
            if (step.unlocked != null)
                Assert.True(ButtonOf(step.unlocked).enabled, step.drop);
        }
        Assert.True(cm.vesselCap.activeSelf && s.smook.activeSelf);
        Assert.False(ButtonOf(cm.chicken1).enabled);
        Assert.False(ButtonOf(cm.rice1).enabled);
        // The smoke clears and Next appears within 1.5 s of the last drop's check.
        Host.Run(1.5);
        Assert.False(s.smook.activeSelf);
        Assert.True(s.nextbtn.activeSelf);
        Program.Play(s, "Next");
        Host.Run(0.6);
        Assert.Equal("Final", Application.loadedLevelName);
    }
}
