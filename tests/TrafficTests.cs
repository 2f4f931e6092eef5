/*
 * Checks how realistic traffic with infected zones sets the population natives. Last gives the
 * first argument of the last recorded call, or null when none was recorded.
 */
using System.Linq;
using System.Windows.Forms;
using GTA;
using GTA.Math;
using GTA.Native;
using Xunit;

public class TrafficTests
{
    const int Zones = 8, RealisticTraffic = 9;

    static object Last(Hash hash) => Host.LastArguments(hash)?[0];

    [Fact]
    public void CityTrafficIsOffOnlyWhileThePlayerIsInsideTheZone()
    {
        // The outbreak starts with the player inside the zone. Once the player is 50 m past the
        // edge, the budgets must be 3 and no density call recorded. Back at the centre the ped
        // budget is 0 again, and stopping restores 3.
        ScriptDriver driver = OutbreakTests.Start(Zones, RealisticTraffic);
        Assert.Equal(0, Last(Hash.SET_PED_POPULATION_BUDGET));
        Assert.Equal(0, Last(Hash.SET_VEHICLE_POPULATION_BUDGET));
        Assert.Equal(0f, Last(Hash.SET_VEHICLE_DENSITY_MULTIPLIER_THIS_FRAME));
        driver.PutPlayer(0f, 90f + ZOS_main.infectedZoneRadius + 50f);
        driver.Frame();
        Assert.Equal(3, Last(Hash.SET_PED_POPULATION_BUDGET));
        Assert.Equal(3, Last(Hash.SET_VEHICLE_POPULATION_BUDGET));
        Assert.Null(Last(Hash.SET_VEHICLE_DENSITY_MULTIPLIER_THIS_FRAME));
        driver.PutPlayer(0f, 90f);
        driver.Frame();
        Assert.Equal(0, Last(Hash.SET_PED_POPULATION_BUDGET));
        driver.Wait(200);
        driver.Press(Keys.Return);
        Assert.Equal(3, Last(Hash.SET_PED_POPULATION_BUDGET));

        // Without the realistic traffic row, neither budget is ever set, even on stop.
        driver = OutbreakTests.Start(Zones);
        driver.Wait(200);
        driver.Press(Keys.Return);
        Assert.Null(Last(Hash.SET_PED_POPULATION_BUDGET));
        Assert.Null(Last(Hash.SET_VEHICLE_POPULATION_BUDGET));
    }

    [Fact]
    public void CarsInsideTheZoneAreWreckedAndEmptiedOnceAndCarsOutsideAreLeftAlone()
    {
        ScriptDriver driver = OutbreakTests.Start(Zones, RealisticTraffic);
        // (0, 100) lies inside the zone, whose radius is at least 120 around (0, 90). Within one
        // frame the occupants must be gone, the speed 0 and the heading within 45° of 30°. A
        // driver added later survives and the heading holds, so each car is handled once. The car
        // beyond the edge is left untouched.
        Vehicle inside = World.CreateVehicle(VehicleHash.Police, new Vector3(0f, 100f, 0f), 30f);
        Ped driverInside = inside.CreatePedOnSeat(VehicleSeat.Driver, "ambient_ped"), passenger = inside.CreatePedOnSeat(VehicleSeat.RightRear, "ambient_ped");
        inside.Speed = 10f;
        Vehicle outside = World.CreateVehicle(VehicleHash.Police, new Vector3(0f, 90f + ZOS_main.infectedZoneRadius + 100f, 0f), 30f);
        Ped driverOutside = outside.CreatePedOnSeat(VehicleSeat.Driver, "ambient_ped");
        driver.Frame();
        Assert.False(driverInside.Exists());
        Assert.False(passenger.Exists());
        Assert.Equal(0f, inside.Speed);
        Assert.InRange(inside.Heading, 30f - 45f, 30f + 45f);
        float heading = inside.Heading;
        Ped newcomer = inside.CreatePedOnSeat(VehicleSeat.Driver, "ambient_ped");
        driver.Wait(1000);
        Assert.True(newcomer.Exists());
        Assert.Equal(heading, inside.Heading);
        Assert.True(driverOutside.Exists());
        Assert.Empty(outside.OpenDoors);
        Assert.Empty(outside.SmashedWindows);
        Assert.Equal(30f, outside.Heading);
    }
}
