/*
 * Tests each job of the mod after its startup has run as in the game.
 */
using System.Linq;
using System.Runtime.CompilerServices;
using RimWorld;
using Verse;
using Xunit;
namespace InfiniteFuel.Tests;
public class JobTests
{
    // Eligible, null comps, not a ThingWithComps, no refuelable, already toggled.
    private static readonly ThingDef[] Defs = { Refuelable(), new() { comps = null! }, Refuelable(), new(), Refuelable() };

    /// <summary>
    /// The def edits come before the DefDatabase add and Startup's class constructor, which runs
    /// once per process, so every test shares the defs as Startup left them.
    /// </summary>
    static JobTests()
    {
        Defs[2].thingClass = typeof(object);
        Defs[4].comps.Add(new CompProperties_InfiniteFuelToggle());
        DefDatabase<ThingDef>.AllDefsListForReading.AddRange(Defs);
        RuntimeHelpers.RunClassConstructor(typeof(Startup).TypeHandle);
    }

    private static ThingDef Refuelable() => new() { comps = { new CompProperties_Refuelable() } };

    /// <summary>
    /// Always builds from Defs[0], the eligible def, so the thing carries whatever comps Startup
    /// added.
    /// </summary>
    private static CompRefuelable Refueled(float fuel)
    {
        var refuelable = new ThingWithComps(Defs[0]).GetComp<CompRefuelable>()!;
        refuelable.Refuel(fuel);
        return refuelable;
    }

    [Fact]
    public void StartupInjectsOneToggleIntoEachEligibleDef()
    {
        // Defs[0] gains a toggle beside its refuelable (2). Null comps stay null through ?. and
        // the non-ThingWithComps def keeps 1. The empty def keeps 0, and the pre-toggled def stays
        // 2, with no duplicate.
        Assert.Equal(new int?[] { 2, null, 1, 0, 2 }, Defs.Select(def => def.comps?.Count));
    }

    [Fact]
    public void ConsumeFuelIsCancelledWhileToggleIsOn()
    {
        var refuelable = Refueled(10);
        refuelable.ConsumeFuel(4);
        // The stub would take 10 down to 6, so keeping 10 shows the toggle starts on.
        Assert.Equal(10, refuelable.Fuel);
    }

    [Fact]
    public void FuelTickIsSkippedOnlyWhileFuelRemains()
    {
        var refuelable = Refueled(10);
        refuelable.parent.Tick();
        // The stub's CompTick would otherwise drop this to 9.
        Assert.Equal(10, refuelable.Fuel);
        Assert.False(InfiniteFuelUtility.ShouldSkipFuelTick(Refueled(0)));
    }

    [Fact]
    public void GizmoSwitchesToggleOffAndOn()
    {
        var refuelable = Refueled(10);
        var gizmo = refuelable.parent.GetGizmos().OfType<Command_Toggle>().Single();
        gizmo.toggleAction();
        refuelable.parent.Tick();
        Assert.False(gizmo.isActive());
        gizmo.toggleAction();
        refuelable.parent.Tick();
        // The first press turned it off, so that tick cost 1 (10 to 9). The second press turned it
        // back on, so this tick was skipped.
        Assert.Equal(9, refuelable.Fuel);
    }

    [Fact]
    public void ToggleStateIsSavedAndLoadedDefaultingToOn()
    {
        var building = new ThingWithComps(Defs[0]);
        Scribe.mode = LoadSaveMode.LoadingVars;
        Scribe.values = new() { ["InfiniteFuel_preventFuelConsumption"] = false };
        building.ExposeData();
        Scribe.mode = LoadSaveMode.Saving;
        Scribe.values = new();
        building.ExposeData();
        Assert.Equal(false, Scribe.values["InfiniteFuel_preventFuelConsumption"]);
        Scribe.mode = LoadSaveMode.LoadingVars;
        Scribe.values = new();
        // Nothing is stored under the label, so loading falls back to the default, which must be
        // on.
        building.ExposeData();
        Assert.True(building.GetComp<CompInfiniteFuelToggle>()!.PreventFuelConsumption);
    }
}
