/*
 * Decides, for both fuel patches, whether a refuelable's building has its toggle switched on.
 */
namespace InfiniteFuel;
public static class InfiniteFuelUtility
{
    public static bool ShouldPreventFuelConsumption(RimWorld.CompRefuelable? refuelable)
    {
        var parent = refuelable?.parent;
        if (parent == null)
         return false;
        var toggle = parent.GetComp<CompInfiniteFuelToggle>();
        // A missing parent or missing toggle gives false, so the original fuel logic runs
        // unchanged.
        return toggle?.PreventFuelConsumption == true;
    }

    public static bool ShouldSkipFuelTick(RimWorld.CompRefuelable? refuelable)
    {
        // An empty tank never skips the tick, even with the toggle on.
        return refuelable?.HasFuel == true && ShouldPreventFuelConsumption(refuelable);
    }
}
