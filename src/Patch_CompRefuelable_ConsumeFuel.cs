/*
 * Cancels the original fuel draw whenever the building's toggle is on, because a false prefix
 * result skips it.
 */
using HarmonyLib;
using RimWorld;

namespace InfiniteFuel;

[HarmonyPatch(typeof(CompRefuelable), nameof(CompRefuelable.ConsumeFuel))]
public static class Patch_CompRefuelable_ConsumeFuel
{
    public static bool Prefix(CompRefuelable __instance)
    {
        return !InfiniteFuelUtility.ShouldPreventFuelConsumption(__instance);
    }
}
