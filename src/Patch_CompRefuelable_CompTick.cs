/*
 * Skips the whole original tick while fuel remains and the toggle is on, so the fuel timer stops.
 */
using HarmonyLib;
using RimWorld;
namespace InfiniteFuel;
[HarmonyPatch(typeof(CompRefuelable), nameof(CompRefuelable.CompTick))]
public static class Patch_CompRefuelable_CompTick
{
    public static bool Prefix(CompRefuelable __instance)
    {
        return !InfiniteFuelUtility.ShouldSkipFuelTick(__instance);
    }
}
