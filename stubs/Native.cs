// Stand-in for the game's script host API: native calls (GTA.Native). Every call is recorded with
// its last arguments per hash, so that settings the script pushes into the game can be read back;
// the two random natives really draw numbers. Not the real API.
using System;
using System.Collections.Generic;

namespace GTA.Native
{
    /// <summary>The natives the script names. Hashes cast from numbers are recorded the same way.</summary>
    public enum Hash : ulong
    {
        ADD_SCENARIO_BLOCKING_AREA = 1,
        DELETE_ALL_TRAINS,
        GET_RANDOM_FLOAT_IN_RANGE,
        GET_RANDOM_INT_IN_RANGE,
        REMOVE_SCENARIO_BLOCKING_AREAS,
        SET_ALL_LOW_PRIORITY_VEHICLE_GENERATORS_ACTIVE,
        SET_ALL_VEHICLE_GENERATORS_ACTIVE,
        SET_CREATE_RANDOM_COPS,
        SET_DISTANT_CARS_ENABLED,
        SET_GARBAGE_TRUCKS,
        SET_NUMBER_OF_PARKED_VEHICLES,
        SET_PARKED_VEHICLE_DENSITY_MULTIPLIER_THIS_FRAME,
        SET_PED_COMBAT_ABILITY,
        SET_PED_COMBAT_ATTRIBUTES,
        SET_PED_MOVEMENT_CLIPSET,
        SET_PED_POPULATION_BUDGET,
        SET_RANDOM_BOATS,
        SET_RANDOM_TRAINS,
        SET_RANDOM_VEHICLE_DENSITY_MULTIPLIER_THIS_FRAME,
        SET_VEHICLE_DENSITY_MULTIPLIER_THIS_FRAME,
        SET_VEHICLE_POPULATION_BUDGET,
        STOP_ALARM,
        STOP_ALL_GARAGE_ACTIVITY,
        TERMINATE_ALL_SCRIPTS_WITH_THIS_NAME,
    }

    public static class Function
    {
        internal static readonly Dictionary<Hash, object[]> LastArguments = new Dictionary<Hash, object[]>();

        public static void Call(Hash hash, params object[] arguments)
        {
            Call<object>(hash, arguments);
        }

        public static T Call<T>(Hash hash, params object[] arguments)
        {
            LastArguments[hash] = arguments;
            object result = null;
            if (hash == Hash.GET_RANDOM_INT_IN_RANGE)
            {
                // The upper bound is excluded; bounds in reverse order still give a number between them.
                int first = Convert.ToInt32(arguments[0]), second = Convert.ToInt32(arguments[1]);
                int low = System.Math.Min(first, second), high = System.Math.Max(first, second);
                result = high > low ? Host.Random.Next(low, high) : low;
            }
            else if (hash == Hash.GET_RANDOM_FLOAT_IN_RANGE)
            {
                float first = Convert.ToSingle(arguments[0]), second = Convert.ToSingle(arguments[1]);
                float low = System.Math.Min(first, second), high = System.Math.Max(first, second);
                result = low + (float)Host.Random.NextDouble() * (high - low);
            }
            return result == null ? default(T) : (T)Convert.ChangeType(result, typeof(T));
        }
    }
}
