/*
 * Spawns vehicles with crews through the GTA scripting API: one general method for event vehicles
 * of any model, and three scenario methods that also put the player on board. Every method creates
 * and positions the vehicle first, then fills seats in a fixed order. Each crew ped is created
 * from the same model string, armed unless the Knife value is passed, and given either combat or
 * non-combat settings. Crew members share the humanGroup field and draw accuracy from
 * GetRandomInt, both defined on the partial class. The event method ends with CreateBarricades,
 * while the scenario methods first rebuild the player's character and finally warp it into the
 * seat the crew left free; each method then releases the vehicle.
 */
using GTA;
using GTA.Native;
using GTA.Math;
using System;
using System.Windows.Forms;

public partial class ZOS_main : Script
{
    /// <summary>
    /// Spawns one vehicle of any model, fills its seats, then hands it to CreateBarricades and
    /// releases it. Seats fill in the order Driver, Passenger, LeftRear, RightRear, then ExtraSeat1
    /// to ExtraSeat4, one seat per unit of inVehiclePedCount. A count of 3 gives driver, front
    /// passenger and left rear; 0 or below gives no crew, and anything above 8 behaves as 8. Every
    /// crew member uses the same pedModels string and pedWeapons.
    /// </summary>
    private void CreateEventVehicle(VehicleHash model, Vector3 position, bool placeOnNextStreet, int inVehiclePedCount, string pedModels, WeaponHash pedWeapons, bool pedIsForCombat, bool createGunnerPedForInsurgent, int startVehicleSpeed = 0, bool setZeroMaxSpeed = false, float vehicleHeading = 0.0f)
    {
        Vehicle vehicle = World.CreateVehicle(model, position);
        // LodDistance 800 is applied to the vehicle and to each crew member, so they stay drawn at
        // the same range.
        vehicle.LodDistance = 800;
        vehicle.EngineRunning = true;
        vehicle.SirenActive = true;

        // Placement runs before the aircraft lift and the heading, so both of those act on the
        // street position.
        if (placeOnNextStreet)
            vehicle.PlaceOnNextStreet();

        // Aircraft are lifted 30 units along the vehicle's own up axis through
        // GetOffsetInWorldCoords, so a level vehicle ends 30 units higher at the same X and Y.
        if (vehicle.ClassType == VehicleClass.Helicopters || vehicle.ClassType == VehicleClass.Planes)
            vehicle.Position = vehicle.GetOffsetInWorldCoords(new Vector3(0, 0, 30));

        // The int speed converts to float; the default 0 leaves the vehicle stationary at the
        // start.
        vehicle.Speed = startVehicleSpeed;
        // Heading is always assigned, so a caller that keeps the default 0 gets heading 0 even
        // after PlaceOnNextStreet.
        vehicle.Heading = vehicleHeading;

        if (inVehiclePedCount >= 1)
        {
            // Driver block; each later block repeats the same setup for the next seat and differs
            // only in the seat and the task.
            Ped ped1 = vehicle.CreatePedOnSeat(VehicleSeat.Driver, pedModels);
            ped1.NeverLeavesGroup = true;
            // humanGroup is a field shared across the partial class and is assigned to every crew
            // member first.
            ped1.RelationshipGroup = humanGroup;
            ped1.CanSwitchWeapons = true;

            // WeaponHash.Knife serves as the value for no weapon: with it, the ped gets nothing
            // from this call. Otherwise the weapon comes with 1000 rounds and is not equipped
            // straight away.
            if (pedWeapons != WeaponHash.Knife)
                ped1.Weapons.Give(pedWeapons, 1000, false, true);

            // Combat crews get an accuracy from GetRandomInt(10, 30), full-auto fire and combat
            // ability 100. For non-combat crews, the else branch overwrites the humanGroup set
            // above with group 3, so humanGroup lasts only for combat crews.
            if (pedIsForCombat == true)
            {
                ped1.Accuracy = GetRandomInt(10, 30);
                ped1.FiringPattern = FiringPattern.FullAuto;
                Function.Call(Hash.SET_PED_COMBAT_ABILITY, ped1, 100);
            }
            else
                ped1.RelationshipGroup = 3;


            // Only the driver gets a driving task, cruising at 30 with the given flag value; every
            // passenger gets a Wait instead.
            ped1.Task.CruiseWithVehicle(vehicle, 30.0f, 786603);
            ped1.LodDistance = 800;

            // This is set after the full-auto pattern, so a helicopter's driver ends with burst
            // fire even when pedIsForCombat is true.
            if (vehicle.ClassType == VehicleClass.Helicopters)
                ped1.FiringPattern = FiringPattern.BurstFireHeli;

        }

        if (inVehiclePedCount >= 2)
        {
            Ped ped2 = vehicle.CreatePedOnSeat(VehicleSeat.Passenger, pedModels);
            ped2.NeverLeavesGroup = true;
            ped2.RelationshipGroup = humanGroup;
            ped2.CanSwitchWeapons = true;

            if (pedWeapons != WeaponHash.Knife)
                ped2.Weapons.Give(pedWeapons, 1000, false, true);

            if (pedIsForCombat == true)
            {
                ped2.Accuracy = GetRandomInt(10, 30);
                ped2.FiringPattern = FiringPattern.FullAuto;
                Function.Call(Hash.SET_PED_COMBAT_ABILITY, ped2, 100);
            }
            else
                ped2.RelationshipGroup = 3;


            // 999999 ms is about 16.7 minutes, so the passenger stays seated with an idle task
            // rather than one of its own.
            ped2.Task.Wait(999999);
            ped2.LodDistance = 800;
        }

        if (inVehiclePedCount >= 3)
        {
            Ped ped3 = vehicle.CreatePedOnSeat(VehicleSeat.LeftRear, pedModels);
            ped3.NeverLeavesGroup = true;
            ped3.RelationshipGroup = humanGroup;
            ped3.CanSwitchWeapons = true;

            if (pedWeapons != WeaponHash.Knife)
                ped3.Weapons.Give(pedWeapons, 1000, false, true);

            if (pedIsForCombat == true)
            {
                ped3.Accuracy = GetRandomInt(10, 30);
                ped3.FiringPattern = FiringPattern.FullAuto;
                Function.Call(Hash.SET_PED_COMBAT_ABILITY, ped3, 100);
            }
            else
                ped3.RelationshipGroup = 3;


            ped3.Task.Wait(999999);
            ped3.LodDistance = 800;
        }

        if (inVehiclePedCount >= 4)
        {
            Ped ped4 = vehicle.CreatePedOnSeat(VehicleSeat.RightRear, pedModels);
            ped4.NeverLeavesGroup = true;
            ped4.RelationshipGroup = humanGroup;
            ped4.CanSwitchWeapons = true;

            if (pedWeapons != WeaponHash.Knife)
                ped4.Weapons.Give(pedWeapons, 1000, false, true);

            if (pedIsForCombat == true)
            {
                ped4.Accuracy = GetRandomInt(10, 30);
                ped4.FiringPattern = FiringPattern.FullAuto;
                Function.Call(Hash.SET_PED_COMBAT_ABILITY, ped4, 100);
            }
            else
                ped4.RelationshipGroup = 3;


            ped4.Task.Wait(999999);
            ped4.LodDistance = 800;
        }

        if (inVehiclePedCount >= 5)
        {
            Ped ped5 = vehicle.CreatePedOnSeat(VehicleSeat.ExtraSeat1, pedModels);
            ped5.NeverLeavesGroup = true;
            ped5.RelationshipGroup = humanGroup;
            ped5.CanSwitchWeapons = true;

            if (pedWeapons != WeaponHash.Knife)
                ped5.Weapons.Give(pedWeapons, 1000, false, true);

            if (pedIsForCombat == true)
            {
                ped5.Accuracy = GetRandomInt(10, 30);
                ped5.FiringPattern = FiringPattern.FullAuto;
                Function.Call(Hash.SET_PED_COMBAT_ABILITY, ped5, 100);
            }
            else
                ped5.RelationshipGroup = 3;


            ped5.Task.Wait(999999);
            ped5.LodDistance = 800;
        }

        if (inVehiclePedCount >= 6)
        {
            Ped ped6 = vehicle.CreatePedOnSeat(VehicleSeat.ExtraSeat2, pedModels);
            ped6.NeverLeavesGroup = true;
            ped6.RelationshipGroup = humanGroup;
            ped6.CanSwitchWeapons = true;

            if (pedWeapons != WeaponHash.Knife)
                ped6.Weapons.Give(pedWeapons, 1000, false, true);

            if (pedIsForCombat == true)
            {
                ped6.Accuracy = GetRandomInt(10, 30);
                ped6.FiringPattern = FiringPattern.FullAuto;
                Function.Call(Hash.SET_PED_COMBAT_ABILITY, ped6, 100);
            }
            else
                ped6.RelationshipGroup = 3;


            ped6.Task.Wait(999999);
            ped6.LodDistance = 800;
        }

        if (inVehiclePedCount >= 7)
        {
            Ped ped7 = vehicle.CreatePedOnSeat(VehicleSeat.ExtraSeat3, pedModels);
            ped7.NeverLeavesGroup = true;
            ped7.RelationshipGroup = humanGroup;
            ped7.CanSwitchWeapons = true;

            if (pedWeapons != WeaponHash.Knife)
                ped7.Weapons.Give(pedWeapons, 1000, false, true);

            if (pedIsForCombat == true)
            {
                ped7.Accuracy = GetRandomInt(10, 30);
                ped7.FiringPattern = FiringPattern.FullAuto;
                Function.Call(Hash.SET_PED_COMBAT_ABILITY, ped7, 100);
            }
            else
                ped7.RelationshipGroup = 3;


            ped7.Task.Wait(999999);
            ped7.LodDistance = 800;
        }

        if (inVehiclePedCount >= 8)
        {
            Ped ped8 = vehicle.CreatePedOnSeat(VehicleSeat.ExtraSeat4, pedModels);
            ped8.NeverLeavesGroup = true;
            ped8.RelationshipGroup = humanGroup;
            ped8.CanSwitchWeapons = true;

            if (pedWeapons != WeaponHash.Knife)
                ped8.Weapons.Give(pedWeapons, 1000, false, true);

            if (pedIsForCombat == true)
            {
                ped8.Accuracy = GetRandomInt(10, 30);
                ped8.FiringPattern = FiringPattern.FullAuto;
                Function.Call(Hash.SET_PED_COMBAT_ABILITY, ped8, 100);
            }
            else
                ped8.RelationshipGroup = 3;


            ped8.Task.Wait(999999);
            ped8.LodDistance = 800;
        }

        // The gunner in ExtraSeat5 is added whenever this flag is set, whatever inVehiclePedCount
        // is, so a count of 0 with the flag still yields one occupant.
        if (createGunnerPedForInsurgent == true)
        {
            Ped ped9 = vehicle.CreatePedOnSeat(VehicleSeat.ExtraSeat5, pedModels);
            ped9.NeverLeavesGroup = true;
            ped9.RelationshipGroup = humanGroup;
            ped9.CanSwitchWeapons = true;
            // Only this gunner gets combat attribute 3 switched off, before the common weapon and
            // combat setup.
            Function.Call(Hash.SET_PED_COMBAT_ATTRIBUTES, ped9, 3, false);

            if (pedWeapons != WeaponHash.Knife)
                ped9.Weapons.Give(pedWeapons, 1000, false, true);

            if (pedIsForCombat == true)
            {
                ped9.Accuracy = GetRandomInt(10, 30);
                ped9.FiringPattern = FiringPattern.FullAuto;
                Function.Call(Hash.SET_PED_COMBAT_ABILITY, ped9, 100);
            }
            else
                ped9.RelationshipGroup = 3;


            ped9.Task.Wait(999999);
            ped9.LodDistance = 800;
        }

        // Barricades are requested only after all crew are seated, passing the vehicle, a value
        // from GetRandomInt(1, 15) and true.
        CreateBarricades(vehicle, GetRandomInt(1, 15), true);

        // Max speed is clamped last, after the driver's cruise task has already been assigned.
        if (setZeroMaxSpeed == true)
            vehicle.MaxSpeed = 0.0f;

        // Releases the script's hold on the vehicle so the game may clean it up; the crew peds are
        // not released here.
        vehicle.MarkAsNoLongerNeeded();
    }

    /// <summary>
    /// Turns the player into a marine, spawns an Insurgent with up to four crew, and seats the
    /// player in ExtraSeat5. Seats fill Driver, Passenger, LeftRear, RightRear, so a count of 2
    /// gives driver and passenger, and counts above 4 behave as 4.
    /// </summary>
    private void CreateRandomScenarioVehicleType1(Vector3 position, bool placeOnNextStreet, int inVehiclePedCount, string pedModels, WeaponHash pedWeapons, bool pedIsForCombat, int startVehicleSpeed = 0)
    {
        // ChangeModel replaces the player's character, so the weapon and outfit calls must come
        // after it to act on the new ped. The player's weapon is equipped at once, unlike the
        // crew's.
        Game.Player.ChangeModel("s_m_y_marine_03");
        Game.Player.Character.Weapons.RemoveAll();
        Game.Player.Character.RandomizeOutfit();
        Game.Player.Character.Weapons.Give(pedWeapons, 1000, true, true);

        Vehicle vehicle = World.CreateVehicle(VehicleHash.Insurgent, position);
        vehicle.LodDistance = 800;
        vehicle.EngineRunning = true;
        vehicle.SirenActive = true;
        // Unlike CreateEventVehicle, speed is set only when nonzero and before PlaceOnNextStreet,
        // and no heading is assigned, so the street placement keeps its own heading.
        if (startVehicleSpeed != 0)
            vehicle.Speed = startVehicleSpeed;

        if (placeOnNextStreet)
            vehicle.PlaceOnNextStreet();

        if (vehicle.ClassType == VehicleClass.Helicopters || vehicle.ClassType == VehicleClass.Planes)
            vehicle.Position = vehicle.GetOffsetInWorldCoords(new Vector3(0, 0, 30));

        if (inVehiclePedCount >= 1)
        {
            Ped ped1 = vehicle.CreatePedOnSeat(VehicleSeat.Driver, pedModels);
            ped1.NeverLeavesGroup = true;
            ped1.RelationshipGroup = humanGroup;
            ped1.CanSwitchWeapons = true;

            if (pedWeapons != WeaponHash.Knife)
                ped1.Weapons.Give(pedWeapons, 1000, false, true);

            if (pedIsForCombat == true)
            {
                // Scenario crews draw accuracy from GetRandomInt(30, 60), a higher range than the
                // event crews' 10 to 30.
                ped1.Accuracy = GetRandomInt(30, 60);
                ped1.FiringPattern = FiringPattern.FullAuto;
                Function.Call(Hash.SET_PED_COMBAT_ABILITY, ped1, 100);
            }
            else
                ped1.RelationshipGroup = 3;


            // Drives toward a point 1000 units straight ahead in the driver's own frame at spawn
            // time, with radius 1 and speed 30.
            ped1.Task.DriveTo(vehicle, ped1.GetOffsetInWorldCoords(new Vector3(0, 1000, 0)), 1f, 30f, 786603);
            ped1.LodDistance = 800;
        }

        if (inVehiclePedCount >= 2)
        {
            Ped ped2 = vehicle.CreatePedOnSeat(VehicleSeat.Passenger, pedModels);
            ped2.NeverLeavesGroup = true;
            ped2.RelationshipGroup = humanGroup;
            ped2.CanSwitchWeapons = true;

            if (pedWeapons != WeaponHash.Knife)
                ped2.Weapons.Give(pedWeapons, 1000, false, true);

            if (pedIsForCombat == true)
            {
                ped2.Accuracy = GetRandomInt(30, 60);
                ped2.FiringPattern = FiringPattern.FullAuto;
                Function.Call(Hash.SET_PED_COMBAT_ABILITY, ped2, 100);
            }
            else
                ped2.RelationshipGroup = 3;

            ped2.Task.Wait(999999);
            ped2.LodDistance = 800;
        }

        if (inVehiclePedCount >= 3)
        {
            Ped ped3 = vehicle.CreatePedOnSeat(VehicleSeat.LeftRear, pedModels);
            ped3.NeverLeavesGroup = true;
            ped3.RelationshipGroup = humanGroup;
            ped3.CanSwitchWeapons = true;

            if (pedWeapons != WeaponHash.Knife)
                ped3.Weapons.Give(pedWeapons, 1000, false, true);

            if (pedIsForCombat == true)
            {
                ped3.Accuracy = GetRandomInt(30, 60);
                ped3.FiringPattern = FiringPattern.FullAuto;
                Function.Call(Hash.SET_PED_COMBAT_ABILITY, ped3, 100);
            }
            else
                ped3.RelationshipGroup = 3;

            ped3.Task.Wait(999999);
            ped3.LodDistance = 800;
        }

        if (inVehiclePedCount >= 4)
        {
            Ped ped4 = vehicle.CreatePedOnSeat(VehicleSeat.RightRear, pedModels);
            ped4.NeverLeavesGroup = true;
            ped4.RelationshipGroup = humanGroup;
            ped4.CanSwitchWeapons = true;

            if (pedWeapons != WeaponHash.Knife)
                ped4.Weapons.Give(pedWeapons, 1000, false, true);

            if (pedIsForCombat == true)
            {
                ped4.Accuracy = GetRandomInt(30, 60);
                ped4.FiringPattern = FiringPattern.FullAuto;
                Function.Call(Hash.SET_PED_COMBAT_ABILITY, ped4, 100);
            }
            else
                ped4.RelationshipGroup = 3;

            ped4.Task.Wait(999999);
            ped4.LodDistance = 800;
        }

        // The player is warped in last, after the crew are seated, into a seat that none of the
        // four crew blocks uses.
        Game.Player.Character.Task.WarpIntoVehicle(vehicle, VehicleSeat.ExtraSeat5);
        vehicle.MarkAsNoLongerNeeded();
    }

    /// <summary>
    /// Same flow as the marine scenario, but with a SWAT model, a Riot vehicle and at most three
    /// crew in Driver, Passenger and LeftRear; the player takes RightRear.
    /// </summary>
    private void CreateRandomScenarioVehicleType2(Vector3 position, bool placeOnNextStreet, int inVehiclePedCount, string pedModels, WeaponHash pedWeapons, bool pedIsForCombat, int startVehicleSpeed = 0)
    {
        // S.W.A.T dudes

        Game.Player.ChangeModel("s_m_y_swat_01");
        // Clears the new SWAT character's weapons before handing it pedWeapons, so only that
        // weapon remains.
        Game.Player.Character.Weapons.RemoveAll();
        Game.Player.Character.RandomizeOutfit();
        Game.Player.Character.Weapons.Give(pedWeapons, 1000, true, true);

        Vehicle vehicle = World.CreateVehicle(VehicleHash.Riot, position);
        vehicle.LodDistance = 800;
        vehicle.EngineRunning = true;
        vehicle.SirenActive = true;
        if (startVehicleSpeed != 0)
            vehicle.Speed = startVehicleSpeed;

        if (placeOnNextStreet)
            vehicle.PlaceOnNextStreet();

        if (vehicle.ClassType == VehicleClass.Helicopters || vehicle.ClassType == VehicleClass.Planes)
            vehicle.Position = vehicle.GetOffsetInWorldCoords(new Vector3(0, 0, 30));

        if (inVehiclePedCount >= 1)
        {
            Ped ped1 = vehicle.CreatePedOnSeat(VehicleSeat.Driver, pedModels);
            ped1.NeverLeavesGroup = true;
            ped1.RelationshipGroup = humanGroup;
            ped1.CanSwitchWeapons = true;

            if (pedWeapons != WeaponHash.Knife)
                ped1.Weapons.Give(pedWeapons, 1000, false, true);

            if (pedIsForCombat == true)
            {
                ped1.Accuracy = GetRandomInt(30, 60);
                ped1.FiringPattern = FiringPattern.FullAuto;
                Function.Call(Hash.SET_PED_COMBAT_ABILITY, ped1, 100);
            }
            else
                ped1.RelationshipGroup = 3;


            ped1.Task.DriveTo(vehicle, ped1.GetOffsetInWorldCoords(new Vector3(0, 1000, 0)), 1f, 30f, 786603);
            ped1.LodDistance = 800;
        }

        if (inVehiclePedCount >= 2)
        {
            Ped ped2 = vehicle.CreatePedOnSeat(VehicleSeat.Passenger, pedModels);
            ped2.NeverLeavesGroup = true;
            ped2.RelationshipGroup = humanGroup;
            ped2.CanSwitchWeapons = true;

            if (pedWeapons != WeaponHash.Knife)
                ped2.Weapons.Give(pedWeapons, 1000, false, true);

            if (pedIsForCombat == true)
            {
                ped2.Accuracy = GetRandomInt(30, 60);
                ped2.FiringPattern = FiringPattern.FullAuto;
                Function.Call(Hash.SET_PED_COMBAT_ABILITY, ped2, 100);
            }
            else
                ped2.RelationshipGroup = 3;

            ped2.Task.Wait(999999);
            ped2.LodDistance = 800;
        }

        if (inVehiclePedCount >= 3)
        {
            Ped ped3 = vehicle.CreatePedOnSeat(VehicleSeat.LeftRear, pedModels);
            ped3.NeverLeavesGroup = true;
            ped3.RelationshipGroup = humanGroup;
            ped3.CanSwitchWeapons = true;

            if (pedWeapons != WeaponHash.Knife)
                ped3.Weapons.Give(pedWeapons, 1000, false, true);

            if (pedIsForCombat == true)
            {
                ped3.Accuracy = GetRandomInt(30, 60);
                ped3.FiringPattern = FiringPattern.FullAuto;
                Function.Call(Hash.SET_PED_COMBAT_ABILITY, ped3, 100);
            }
            else
                ped3.RelationshipGroup = 3;

            ped3.Task.Wait(999999);
            ped3.LodDistance = 800;
        }

        // RightRear stays free because the crew blocks here stop at LeftRear.
        Game.Player.Character.Task.WarpIntoVehicle(vehicle, VehicleSeat.RightRear);
        vehicle.MarkAsNoLongerNeeded();
    }

    /// <summary>
    /// Same as the SWAT method above, except that the third crew member sits in RightRear and the
    /// player in LeftRear.
    /// </summary>
    private void CreateRandomScenarioVehicleType3(Vector3 position, bool placeOnNextStreet, int inVehiclePedCount, string pedModels, WeaponHash pedWeapons, bool pedIsForCombat, int startVehicleSpeed = 0)
    {
        // Random S.W.A.T dudes

        Game.Player.ChangeModel("s_m_y_swat_01");
        Game.Player.Character.Weapons.RemoveAll();
        Game.Player.Character.RandomizeOutfit();
        Game.Player.Character.Weapons.Give(pedWeapons, 1000, true, true);

        Vehicle vehicle = World.CreateVehicle(VehicleHash.Riot, position);
        vehicle.LodDistance = 800;
        vehicle.EngineRunning = true;
        vehicle.SirenActive = true;
        if (startVehicleSpeed != 0)
            vehicle.Speed = startVehicleSpeed;

        if (placeOnNextStreet)
            vehicle.PlaceOnNextStreet();

        if (vehicle.ClassType == VehicleClass.Helicopters || vehicle.ClassType == VehicleClass.Planes)
            vehicle.Position = vehicle.GetOffsetInWorldCoords(new Vector3(0, 0, 30));

        if (inVehiclePedCount >= 1)
        {
            Ped ped1 = vehicle.CreatePedOnSeat(VehicleSeat.Driver, pedModels);
            ped1.NeverLeavesGroup = true;
            ped1.RelationshipGroup = humanGroup;
            ped1.CanSwitchWeapons = true;

            if (pedWeapons != WeaponHash.Knife)
                ped1.Weapons.Give(pedWeapons, 1000, false, true);

            if (pedIsForCombat == true)
            {
                ped1.Accuracy = GetRandomInt(30, 60);
                ped1.FiringPattern = FiringPattern.FullAuto;
                Function.Call(Hash.SET_PED_COMBAT_ABILITY, ped1, 100);
            }
            else
                ped1.RelationshipGroup = 3;


            ped1.Task.DriveTo(vehicle, ped1.GetOffsetInWorldCoords(new Vector3(0, 1000, 0)), 1f, 30f, 786603);
            ped1.LodDistance = 800;
        }

        if (inVehiclePedCount >= 2)
        {
            Ped ped2 = vehicle.CreatePedOnSeat(VehicleSeat.Passenger, pedModels);
            ped2.NeverLeavesGroup = true;
            ped2.RelationshipGroup = humanGroup;
            ped2.CanSwitchWeapons = true;

            if (pedWeapons != WeaponHash.Knife)
                ped2.Weapons.Give(pedWeapons, 1000, false, true);

            if (pedIsForCombat == true)
            {
                ped2.Accuracy = GetRandomInt(30, 60);
                ped2.FiringPattern = FiringPattern.FullAuto;
                Function.Call(Hash.SET_PED_COMBAT_ABILITY, ped2, 100);
            }
            else
                ped2.RelationshipGroup = 3;

            ped2.Task.Wait(999999);
            ped2.LodDistance = 800;
        }

        if (inVehiclePedCount >= 3)
        {
            // The third crew seat is RightRear here, which is why the player goes to LeftRear at
            // the end.
            Ped ped3 = vehicle.CreatePedOnSeat(VehicleSeat.RightRear, pedModels);
            ped3.NeverLeavesGroup = true;
            ped3.RelationshipGroup = humanGroup;
            ped3.CanSwitchWeapons = true;

            if (pedWeapons != WeaponHash.Knife)
                ped3.Weapons.Give(pedWeapons, 1000, false, true);

            if (pedIsForCombat == true)
            {
                ped3.Accuracy = GetRandomInt(30, 60);
                ped3.FiringPattern = FiringPattern.FullAuto;
                Function.Call(Hash.SET_PED_COMBAT_ABILITY, ped3, 100);
            }
            else
                ped3.RelationshipGroup = 3;

            ped3.Task.Wait(999999);
            ped3.LodDistance = 800;
        }

        Game.Player.Character.Task.WarpIntoVehicle(vehicle, VehicleSeat.LeftRear);
        vehicle.MarkAsNoLongerNeeded();
    }
}
