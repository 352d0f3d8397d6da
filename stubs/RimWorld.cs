/*
 * A plain stand-in for the game's refuelable component, not the game.
 */
using System;
using System.Runtime.CompilerServices;
using Verse;
namespace RimWorld;
public class CompProperties_Refuelable : CompProperties
{
    public CompProperties_Refuelable()
    {
        compClass = typeof(CompRefuelable);
    }
}
public class CompRefuelable : ThingComp
{
    public float Fuel { get; private set; }
    public bool HasFuel => Fuel > 0f;
    /// <summary>
    /// Fuel has no cap here, unlike the game's Refuel.
    /// </summary>
    public void Refuel(float amount) => Fuel += amount;
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ConsumeFuel(float amount) => Fuel = Math.Max(0f, Fuel - amount);
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void CompTick() => ConsumeFuel(1f);
}
