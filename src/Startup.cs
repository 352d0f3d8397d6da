/*
 * At startup, adds the fuel toggle to eligible defs, then applies every Harmony patch in this
 * assembly.
 */
using HarmonyLib;
using Verse;
namespace InfiniteFuel;
[StaticConstructorOnStartup]
public static class Startup
{
    static Startup()
    {
        InfiniteFuelDefInjector.InjectToggleComp();
        Harmony harmony = new Harmony("bravifen.infinitefuel");
        harmony.PatchAll();
        Log.Message("[Infinite Fuel] Harmony patches applied.");
    }
}
