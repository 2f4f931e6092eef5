/*
 * Stores the player and the player's character, and connects the script's tick, key-down and abort
 * events to Events, Activate and Exit.
 */
using System.Windows.Forms;
using GTA.NaturalMotion;
using GTA;
using GTA.Native;
using GTA.Math;

public partial class ZOS_main : Script
{
    private Ped playerPed = Game.Player.Character;
    private Player player = Game.Player;

    #region Constructor
    public ZOS_main()
    {
        Tick += Events;
        KeyDown += Activate;
        Aborted += Exit;
    }


    #endregion
}
