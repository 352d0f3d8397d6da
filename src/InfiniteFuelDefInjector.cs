/*
 * Adds the fuel-use toggle component to each loaded thing def that has a refuelable component,
 * uses a component-holding thing class and lacks the toggle, then logs how many defs received one.
 */
using System.Linq;
using Verse;
namespace InfiniteFuel;
public static class InfiniteFuelDefInjector
{
    public static void InjectToggleComp()
    {
        int injected = 0;
        foreach (var def in DefDatabase<ThingDef>.AllDefsListForReading)
        {
            if (!CanReceiveToggle(def))
             continue;
            def.comps.Add(new CompProperties_InfiniteFuelToggle());
            injected++;
        }
        Log.Message($"[Infinite Fuel] Added fuel-use toggles to {injected} refuelable thing defs.");
    }

    private static bool CanReceiveToggle(ThingDef? def)
    {
        if (def?.comps == null)
         return false;
        if (!typeof(ThingWithComps).IsAssignableFrom(def.thingClass))
         return false;

        bool hasRefuelable = def.comps.Any(props => props is RimWorld.CompProperties_Refuelable);
        // The existing-toggle check keeps a repeated injection from giving one def two toggles.
        bool hasToggle = def.comps.Any(props => props is CompProperties_InfiniteFuelToggle);
        return hasRefuelable && !hasToggle;
    }
}
