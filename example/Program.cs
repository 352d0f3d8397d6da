/*
 * The start: does the game's part, then shows fuel over ticks and toggle presses, and a save.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using InfiniteFuel;
using RimWorld;
using Verse;

// Sets up four defs (two refuelable, one without comps, one refuelable whose thingClass is not
// ThingWithComps) in DefDatabase, then runs the class constructor of each
// StaticConstructorOnStartup type in Startup's assembly, as the game does at startup. Two things
// built from the first two defs get 20 fuel each. Three rounds follow: each ticks both five times,
// prints the first toggle and both fuels, then presses only the first toggle. Last, the first
// thing's state is saved and loaded into a fresh thing.
static ThingDef Refuelable() => new() { comps = { new CompProperties_Refuelable() } };
var defs = new[] { Refuelable(), Refuelable(), new(), Refuelable() };
defs[3].thingClass = typeof(object);
DefDatabase<ThingDef>.AllDefsListForReading.AddRange(defs);
foreach (var type in typeof(Startup).Assembly.GetTypes().Where(type => type.IsDefined(typeof(StaticConstructorOnStartup), false)))
 RuntimeHelpers.RunClassConstructor(type.TypeHandle);

var refuelables = defs.Take(2).Select(def => new ThingWithComps(def).GetComp<CompRefuelable>()!).ToList();
refuelables.ForEach(refuelable => refuelable.Refuel(20));
var gizmo = refuelables[0].parent.GetGizmos().OfType<Command_Toggle>().Single();
for (int press = 0; press < 3; press++)
{
    for (int tick = 0; tick < 5; tick++)
     refuelables.ForEach(refuelable => refuelable.parent.Tick());
    Console.WriteLine($"5 ticks, first toggle on: {gizmo.isActive()}, fuel: {refuelables[0].Fuel}, {refuelables[1].Fuel}");
    gizmo.toggleAction();
}
// Built before saving so its comps already exist when loading reads the values the save step
// stored.
var loaded = new ThingWithComps(defs[0]);
Scribe.mode = LoadSaveMode.Saving;
refuelables[0].parent.ExposeData();
Scribe.mode = LoadSaveMode.LoadingVars;
loaded.ExposeData();
Console.WriteLine($"First saved and loaded, on: {loaded.GetComp<CompInfiniteFuelToggle>()!.PreventFuelConsumption}");
