/*
 * A plain stand-in for the game (Verse), not the game: only what the mod and example call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace Verse;
public class StaticConstructorOnStartup : Attribute { }
public class ThingDef
{
    public Type thingClass = typeof(ThingWithComps);
    public List<CompProperties> comps = new();
}
public static class DefDatabase<T>
{
    public static List<T> AllDefsListForReading { get; } = new();
}
public class CompProperties
{
    public Type compClass = null!;
}
public abstract class ThingComp
{
    public ThingWithComps parent = null!;
    public virtual void PostExposeData() { }
    public virtual IEnumerable<Gizmo> CompGetGizmosExtra() => new Gizmo[0];
    public virtual void CompTick() { }
}
public class ThingWithComps
{
    private readonly List<ThingComp> comps;
    public ThingWithComps(ThingDef def)
    {
        // Comps are made in the constructor here, while the game makes them in InitializeComps.
        comps = def.comps.Select(props => (ThingComp)Activator.CreateInstance(props.compClass)).ToList();
        comps.ForEach(comp => comp.parent = this);
    }
    public T? GetComp<T>() where T : ThingComp => comps.OfType<T>().FirstOrDefault();
    public void Tick() => comps.ForEach(comp => comp.CompTick());
    public void ExposeData() => comps.ForEach(comp => comp.PostExposeData());
    public IEnumerable<Gizmo> GetGizmos() => comps.SelectMany(comp => comp.CompGetGizmosExtra());
}
public abstract class Gizmo { }
public class Command_Toggle : Gizmo
{
    public string? defaultLabel, defaultDesc;
    public Func<bool> isActive = null!;
    public Action toggleAction = null!;
}
public enum LoadSaveMode { Saving, LoadingVars }
public static class Scribe
{
    public static LoadSaveMode mode;
    public static Dictionary<string, object?> values = new();
}
public static class Scribe_Values
{
    /// <summary>
    /// Saving stores even a value equal to defaultValue here, unlike the game, which skips defaults
    /// unless forced.
    /// </summary>
    public static void Look<T>(ref T value, string label, T defaultValue)
    {
        if (Scribe.mode == LoadSaveMode.Saving)
         Scribe.values[label] = value;
        else
         value = Scribe.values.TryGetValue(label, out var saved) ? (T)saved! : defaultValue;
    }
}
public static class Log
{
    public static void Message(string text) => Console.WriteLine(text);
}
