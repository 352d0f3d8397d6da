/*
 * Binds the toggle properties to the toggle component, whose flag starts on, is saved with the
 * game, and is read by the fuel patches through the utility class.
 */
using System.Collections.Generic;
using Verse;
namespace InfiniteFuel;
public class CompProperties_InfiniteFuelToggle : CompProperties
{
    public CompProperties_InfiniteFuelToggle()
    {
        compClass = typeof(CompInfiniteFuelToggle);
    }
}
public class CompInfiniteFuelToggle : ThingComp
{
    private bool preventFuelConsumption = true;
    public bool PreventFuelConsumption => preventFuelConsumption;

    public override void PostExposeData()
    {
        base.PostExposeData();
        // With a default of true, a building loaded from a save that lacks this key comes back
        // with fuel use prevented.
        Scribe_Values.Look(ref preventFuelConsumption, "InfiniteFuel_preventFuelConsumption", defaultValue: true);
    }

    public override IEnumerable<Gizmo> CompGetGizmosExtra()
    {
        foreach (Gizmo gizmo in base.CompGetGizmosExtra())
         yield return gizmo;
        yield return new Command_Toggle
        {
            defaultLabel = "Infinite fuel",
            defaultDesc = "While on, this building uses no fuel.",
            isActive = () => PreventFuelConsumption,
            toggleAction = ToggleFuelConsumption
        };
    }

    private void ToggleFuelConsumption()
    {
        preventFuelConsumption = !preventFuelConsumption;
    }
}
