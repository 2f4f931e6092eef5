/*
 * Runs on every tick as an event handler and drives two parts in order: a menu and, while
 * apocalypseStatus is true, the simulation. The menu draws each row gray, or white when
 * menuSelected matches its row number, and acts on Enter only once clickInterval has passed, so
 * one press changes one setting. The simulation runs any scenario chosen in the menu, clears stray
 * peds, and schedules police, ambulance, SWAT and army spawns through their own timers. It also
 * spawns at most one zombie per call into thirty fixed slots and updates each busy slot once a
 * second. In realistic mode an overlay of the shared counters is drawn last.
 */
using System;
using System.Windows.Forms;
using GTA;
using GTA.Math;
using GTA.Native;
using System.Linq;
using System.Drawing;
using System.Collections.Generic;

public partial class ZOS_main : Script { 
    /// <summary>
    /// Has the (sender, EventArgs) shape of a standard event handler, but neither argument is read.
    /// All state it uses lives in fields of ZOS_main that are shared with the class's other parts,
    /// so every value set here survives into the next call.
    /// </summary>
    private void Events(Object sender, EventArgs e) { //Apocalyspe actions what begin after apocalypse started
        
        // Everything in this block is rebuilt on every call: the UIContainer and UIText objects
        // are created fresh and drawn once. The menu therefore shows only on calls where drawMenu
        // is still true, and turning the flag off hides it on the next call.
        if(drawMenu) {
            
            // Centers a 400×600 panel on the screen. For example, with a 1280×720 UI space it sits
            // at (440, 60). Alpha 150 makes it semi-transparent. Every other menu element is
            // placed relative to mainBack.Position, so moving this panel moves the whole menu.
            UIContainer mainBack = new UIContainer(new Point(GTA.UI.WIDTH / 2 - 200, GTA.UI.HEIGHT / 2 - 300), new Size(400, 600), Color.FromArgb(150, 10, 10, 10));
            // The left border starts 2 px left of the panel and 2 px above it. Its 604 px height
            // covers the 600 px panel plus 2 px above and 2 px below.
            mainBack.Draw(); int xmb = mainBack.Position.X - 2;
            UIContainer borderLeftMmb = new UIContainer(new Point(xmb, mainBack.Position.Y - 2), new Size(2, 604), Color.FromArgb(180, 100, 100, 100));
            // X + 400 puts the right border just past the panel's right edge, which mirrors the
            // left border's 2 px offset on the other side.
            borderLeftMmb.Draw(); int xmmb = mainBack.Position.X + 400;
            UIContainer borderRightMmb = new UIContainer(new Point(xmmb, mainBack.Position.Y - 2), new Size(2, 604), Color.FromArgb(180, 100, 100, 100));
            borderRightMmb.Draw();
            string titleOne = "ZOMBIE OUTBREAK SIMULATOR"; if(modLanguage == "russian") titleOne = "ZOMBIE OUTBREAK SIMULATOR";
            // X + 200 is the panel's horizontal middle. The title sits 10 px below the panel top,
            // and the section headings below reuse the same middle X.
            int xMenuTitleOne = mainBack.Position.X + 200;
            UIText menuTitleOne = new UIText(titleOne, new Point(xMenuTitleOne, mainBack.Position.Y + 10), 0.75f, Color.FromArgb(255, Color.WhiteSmoke), GTA.Font.ChaletComprimeCologne, true, true, true);
            menuTitleOne.Draw();
            // This heading's position becomes the base for rows 1 to 3, which are offset 40, 70
            // and 100 px below it.
            string mainType = "PLAY"; if(modLanguage == "russian") mainType = "ИГРАТЬ";
            int xmainType = mainBack.Position.X + 200;
            // Placed 60 px below the panel top (10 + 50). For example, with the panel at Y 60 the
            // heading is at 120 and row 1 at 160.
            UIText mainT = new UIText(mainType, new Point(xmainType, mainBack.Position.Y + 10 + 50), 1.1f, Color.FromArgb(255, Color.DarkGray), GTA.Font.ChaletComprimeCologne, true, true, true);
            mainT.Draw();
            //Start or stop apocalypse button
            if(!apocalypseStatus) {
                // Row 1 shows a start or a stop label depending on apocalypseStatus. In each case
                // the two branches differ only in color: white when menuSelected is 1, gray
                // otherwise.
                if(menuSelected != 1) {
                    string startApocalypse = "START APOCALYPSE"; if(modLanguage == "russian") startApocalypse = "НАЧАТЬ АПОКАЛИПСИС";
                    UIText startApocalypseMenu = new UIText(startApocalypse, new Point(mainT.Position.X, mainT.Position.Y + 40), 0.85f, Color.FromArgb(255, Color.Gray), GTA.Font.ChaletComprimeCologne, true, true, true);
                    startApocalypseMenu.Draw();
                } else {
                    string startApocalypse = "START APOCALYPSE"; if(modLanguage == "russian") startApocalypse = "НАЧАТЬ АПОКАЛИПСИС";
                    UIText startApocalypseMenu = new UIText(startApocalypse, new Point(mainT.Position.X, mainT.Position.Y + 40), 0.85f, Color.FromArgb(255, Color.White), GTA.Font.ChaletComprimeCologne, true, true, true);
                    startApocalypseMenu.Draw();
                }
                // All three conditions must hold: row 1 is selected, Enter is down and
                // clickInterval lies in the past. IsKeyPressed reports a held key on every call,
                // so the clickInterval test is what stops one long press from toggling again and
                // again.
                if(menuSelected == 1 && Game.IsKeyPressed(Keys.Return) && clickInterval < Game.GameTime) { //Click to this option
                    // Example: a press at GameTime 10000 sets clickInterval to 10200. Every row
                    // shares this one field, so Enter is ignored on all rows until GameTime passes
                    // 10200.
                    clickInterval = Game.GameTime + 200; //After clicking make interval before next click
                    // Seeds the realistic-mode pool. Zombie slot N can only be filled in realistic
                    // mode while this count is at least N, so a pool of 10 limits live zombies to
                    // slots 1 to 10. The count falls by one with each counted kill.
                    totalZombiesAlive = GetRandomInt(10,50); //After apocalypse started generate a random zombies amount
                    // The kill counter restarts with each start. It is raised only in the per-slot
                    // death handling further down.
                    totalZombiesKilled = 0;
                    // The flip happens before StartOtherEvents and before the apocalypse block
                    // later in this same call reads the flag, so the first simulation update runs
                    // on this very tick.
                    apocalypseStatus = !apocalypseStatus; //Starts apocalypse
                    StartOtherEvents(); //Start other events, same to the traffic and army what can spawn
                    // With infected zones on, the first zone is placed at the street position
                    // nearest a point 90 m along the player ped's Y axis. It is handed to
                    // ControlInfectedZone with null as the second argument. With zones off, no
                    // zone is placed here.
                    if(apocalypseStatus && infectedZones == "yes") {
                        Vector3 startZone = World.GetNextPositionOnStreet(Game.Player.Character.GetOffsetInWorldCoords(new Vector3(0f,90f,0f)));
                        ControlInfectedZone(startZone, null);
                    }
                }
            }
            else {
                // Same layout as the start label, at the same offset of 40 px. Only the text
                // changes, so row 1 keeps its slot whichever state the mode is in.
                if(menuSelected != 1) {
                    string startApocalypse = "STOP APOCALYPSE"; if(modLanguage == "russian") startApocalypse = "ОСТАНОВИТЬ АПОКАЛИПСИС";
                    UIText startApocalypseMenu = new UIText(startApocalypse, new Point(mainT.Position.X, mainT.Position.Y + 40), 0.85f, Color.FromArgb(255, Color.Gray), GTA.Font.ChaletComprimeCologne, true, true, true);
                    startApocalypseMenu.Draw();
                } else {
                    string startApocalypse = "STOP APOCALYPSE"; if(modLanguage == "russian") startApocalypse = "ОСТАНОВИТЬ АПОКАЛИПСИС";
                    UIText startApocalypseMenu = new UIText(startApocalypse, new Point(mainT.Position.X, mainT.Position.Y + 40), 0.85f, Color.FromArgb(255, Color.White), GTA.Font.ChaletComprimeCologne, true, true, true);
                    startApocalypseMenu.Draw();
                }
                // Stopping only flips the flag, calls StopOtherEvents, turns city traffic back on
                // under realistic traffic and removes the zone blip. Zombies already spawned stay
                // in their slots.
                if(menuSelected == 1 && Game.IsKeyPressed(Keys.Return) && clickInterval < Game.GameTime) { //Click to this option
                    // Uses the same debounce as starting. The Enter press that stops the mode
                    // cannot restart it on the next call, because clickInterval is now 200 ms
                    // ahead.
                    clickInterval = Game.GameTime + 200; //After clicking make interval before next click
                    apocalypseStatus = !apocalypseStatus; //Stop apocalypse
                    StopOtherEvents();
                    // Needed here because the apocalypse block, which under realistic traffic
                    // switches traffic off or on every call, stops running once apocalypseStatus
                    // is false. Without this call, traffic turned off while the player was inside
                    // the zone would stay off.
                    if(realisticTraffic == "yes") EnableTraffic(); //City traffic back on
                    if(infectedZoneBlip != null) {
                        // Alpha 0 hides the blip before Remove. Setting the field to null lets
                        // later code test it with != null, as this check does, so stopping twice
                        // does not touch a removed blip.
                        infectedZoneBlip.Alpha = 0; infectedZoneBlip.Remove(); infectedZoneBlip = null;
                    }
                }
            }
            //Generate random event button
            if(menuSelected != 2) {
                // Row 2 sits 70 px under the play heading. Its label does not depend on any
                // setting, only on whether menuSelected is 2.
                string randomScenario = "BECOME A RANDOM SCENARIO"; if(modLanguage == "russian") randomScenario = "ЗАПУСТИТЬ СЛУЧАЙНЫЙ СЦЕНАРИЙ";
                UIText randomScenarioMenu = new UIText(randomScenario, new Point(mainT.Position.X, mainT.Position.Y + 70), 0.85f, Color.FromArgb(255, Color.Gray), GTA.Font.ChaletComprimeCologne, true, true, true);
                randomScenarioMenu.Draw();
            } else {
                string randomScenario = "BECOME A RANDOM SCENARIO"; if(modLanguage == "russian") randomScenario = "ЗАПУСТИТЬ СЛУЧАЙНЫЙ СЦЕНАРИЙ";
                UIText randomScenarioMenu = new UIText(randomScenario, new Point(mainT.Position.X, mainT.Position.Y + 70), 0.85f, Color.FromArgb(255, Color.White), GTA.Font.ChaletComprimeCologne, true, true, true);
                randomScenarioMenu.Draw();
            }
            // Spawns one random scenario right away. Nothing here checks apocalypseStatus, so this
            // works whether or not the mode is running.
            if(menuSelected == 2 && Game.IsKeyPressed(Keys.Return) && clickInterval < Game.GameTime) { //Click to this option
                clickInterval = Game.GameTime + 200; //After clicking make interval before next click
                // Closing the menu first means the next call skips the menu block and stops
                // blocking game controls.
                drawMenu = false;
                // Wait(1000) suspends this script for a second, so the 500 ms fade-out finishes
                // while the screen is black. Nothing else in this handler runs during the wait,
                // and the rest of this call, including the apocalypse block, continues afterwards.
                Game.FadeScreenOut(500); Wait(1000); Game.FadeScreenIn(500);
                // Each ID is tied to one scenario builder below. The builders for IDs 1 to 3
                // receive a point offset 50 m from the player in a random horizontal direction.
                int randomScenarioID = GetRandomInt(1,4);
                if(randomScenarioID == 1) { //Military convoy
                    Vector3 playerPos = Game.Player.Character.Position;
                    // Passes a crew of 4 marines with carbine rifles. The meaning of the trailing
                    // true and 30 depends on CreateRandomScenarioVehicleType1.
                    CreateRandomScenarioVehicleType1(playerPos.Around(50f),true,4,"s_m_y_marine_03",WeaponHash.CarbineRifle,true,30);
                }
                if(randomScenarioID == 2) { //SWAT convoy
                    Vector3 playerPos = Game.Player.Character.Position;
                    // Passes a crew of 3 SWAT with SMGs. It has the same argument shape as ID 1
                    // but goes to a different builder.
                    CreateRandomScenarioVehicleType2(playerPos.Around(50f),true,3,"s_m_y_swat_01",WeaponHash.SMG,true,30);
                }
                if(randomScenarioID == 3) { //SWAT convoy
                    Vector3 playerPos = Game.Player.Character.Position;
                    // Same crew and weapon as ID 2 but a third builder, so the two SWAT choices
                    // differ only in what their builders create.
                    CreateRandomScenarioVehicleType3(playerPos.Around(50f),true,3,"s_m_y_swat_01",WeaponHash.SMG,true,30);
                }
                if(randomScenarioID == 4) { //Small outpost fight
                    // Moves the player infectedZoneRadius away from infectedZoneCenter in a random
                    // horizontal direction, then builds the outpost there. It uses whatever the
                    // zone fields hold at the time, including when no zone has been started.
                    Vector3 playerPos = infectedZoneCenter.Around(infectedZoneRadius); Game.Player.Character.Position = playerPos;
                    CreateRandomScenarioType4(playerPos);
                }
            }
            //Select other scenario
            if(menuSelected != 3) {
                // The label carries the current choice upper-cased. For example, selectScenario
                // "swat" shows as "SELECT SCENARIO: SWAT".
                string otherScenario = "SELECT SCENARIO: " + selectScenario.ToUpper(); if(modLanguage == "russian") otherScenario = "ВЫБРАТЬ СЦЕНАРИЙ: " + selectScenario.ToUpper();
                UIText otherScenarioMenu = new UIText(otherScenario, new Point(mainT.Position.X, mainT.Position.Y + 100), 0.85f, Color.FromArgb(255, Color.Gray), GTA.Font.ChaletComprimeCologne, true, true, true);
                otherScenarioMenu.Draw();
            } else {
                string otherScenario = "SELECT SCENARIO: " + selectScenario.ToUpper(); if(modLanguage == "russian") otherScenario = "ВЫБРАТЬ СЦЕНАРИЙ: " + selectScenario.ToUpper();
                UIText otherScenarioMenu = new UIText(otherScenario, new Point(mainT.Position.X, mainT.Position.Y + 100), 0.85f, Color.FromArgb(255, Color.White), GTA.Font.ChaletComprimeCologne, true, true, true);
                otherScenarioMenu.Draw();
            }
            // Row 3 only records a choice. The spawn happens in the apocalypse block, which runs
            // the choice the next time the mode is running.
            if(menuSelected == 3 && Game.IsKeyPressed(Keys.Return) && clickInterval < Game.GameTime) { //Click to this option
                clickInterval = Game.GameTime + 200; //After clicking make interval before next click
                // Choosing a scenario sets apocalypseStatus to false. The choice is then carried
                // out by the apocalypse block after the player starts the mode again from row 1.
                apocalypseStatus = false;
                // Only the exact value english gets the English notice. Any other value of
                // modLanguage falls through to the Russian text, here and in every notice below.
                if(modLanguage == "english") GTA.UI.Notify("The selected scenario will start when you start the apocalypse mode");
                else GTA.UI.Notify("Выбранный сценарий запустится при запуске режима апокалписиса");
                // Each press advances the choice through the cycle none → military → swat →
                // outpost → none. A value that matches none of the tested strings is left as it
                // is.
                if(selectScenario == "none") {
                    selectScenario = "military";
                }
                else
                if(selectScenario == "military") {
                    selectScenario = "swat";
                }
                else
                if(selectScenario == "swat") {
                    selectScenario = "outpost";
                }
                else
                if(selectScenario == "outpost") {
                    selectScenario = "none";
                }
                else
                if(selectScenario == "huge") {
                    selectScenario = "random";
                }
            }
            // The settings heading sits 240 px below the panel top (10 + 180 + 50), which leaves
            // room for the three play rows above it.
            string mainSetting = "SETTINGS"; if(modLanguage == "russian") mainSetting = "НАСТРОЙКИ";
            int xmainSetting = mainBack.Position.X + 200;
            // Example: with the panel top at Y 60, this heading is at 300 and its rows run from
            // 340 (offset 40) to 550 (offset 250). That stays inside the panel bottom at 660.
            UIText mainSetting_sp = new UIText(mainSetting, new Point(xmainSetting, mainBack.Position.Y + 10 + 180 + 50), 1.1f, Color.FromArgb(255, Color.DarkGray), GTA.Font.ChaletComprimeCologne, true, true, true);
            mainSetting_sp.Draw();
            //Change language
            if(menuSelected != 4) {
                // Row 4 shows the language currently in use, so the label is always written in
                // that language itself.
                string menuLanguage = "LANGUAGE: ENGLISH"; if(modLanguage == "russian") menuLanguage = "ЯЗЫК: РУССКИЙ";
                UIText menuLanguage_sp = new UIText(menuLanguage, new Point(mainSetting_sp.Position.X, mainSetting_sp.Position.Y + 40), 0.85f, Color.FromArgb(255, Color.Gray), GTA.Font.ChaletComprimeCologne, true, true, true);
                menuLanguage_sp.Draw();
            } else {
                string menuLanguage = "LANGUAGE: ENGLISH"; if(modLanguage == "russian") menuLanguage = "ЯЗЫК: РУССКИЙ";
                UIText menuLanguage_sp = new UIText(menuLanguage, new Point(mainSetting_sp.Position.X, mainSetting_sp.Position.Y + 40), 0.85f, Color.FromArgb(255, Color.White), GTA.Font.ChaletComprimeCologne, true, true, true);
                menuLanguage_sp.Draw();
            }
            // Flips between exactly two values, and any value other than english becomes english.
            // Labels earlier in this call were already drawn with the old language, while the rows
            // below read the new value at once.
            if(menuSelected == 4 && Game.IsKeyPressed(Keys.Return) && clickInterval < Game.GameTime) { //Click to this option
                clickInterval = Game.GameTime + 200; //After clicking make interval before next click
                if(modLanguage == "english") modLanguage = "russian"; else modLanguage = "english";
            }
            //Change zombie type
            if(menuSelected != 5) {
                // Upper-cases zombieType into the label, e.g. runner shows as "ZOMBIE TYPE:
                // RUNNER".
                string zType = "ZOMBIE TYPE: " + zombieType.ToUpper(); if(modLanguage == "russian") zType = "ТИП ЗОМБИ: " + zombieType.ToUpper();
                UIText zTypeTitle = new UIText(zType, new Point(mainSetting_sp.Position.X, mainSetting_sp.Position.Y + 70), 0.85f, Color.FromArgb(255, Color.Gray), GTA.Font.ChaletComprimeCologne, true, true, true);
                zTypeTitle.Draw();
            } else {
                string zType = "ZOMBIE TYPE: " + zombieType.ToUpper(); if(modLanguage == "russian") zType = "ТИП ЗОМБИ: " + zombieType.ToUpper();
                UIText zTypeTitle = new UIText(zType, new Point(mainSetting_sp.Position.X, mainSetting_sp.Position.Y + 70), 0.85f, Color.FromArgb(255, Color.White), GTA.Font.ChaletComprimeCologne, true, true, true);
                zTypeTitle.Draw();
            }
            if(menuSelected == 5 && Game.IsKeyPressed(Keys.Return) && clickInterval < Game.GameTime) { //Click to this option
                clickInterval = Game.GameTime + 200; //After clicking make interval before next click
                // Only walker advances to runner. Any other value, including runner, resets to
                // walker. The notice is picked with modLanguage as it stands now.
                if(zombieType == "walker") {
                    zombieType = "runner";
                    if(modLanguage == "english") GTA.UI.Notify("Runner is too fast and have a lot of health");
                    else GTA.UI.Notify("Бегуны очень быстрые и имеют много здоровья");
                }
                else {
                    zombieType = "walker";
                    if(modLanguage == "english") GTA.UI.Notify("Walkers is slow and not dangerous");
                    else GTA.UI.Notify("Ходячие зомби медленные и не очень опасные");
                }
            }
            //Game mode switcher
            if(menuSelected != 6) {
                // Shows gameMode upper-cased. The spawn chain and the overlay below both branch on
                // this same string.
                string gmode = "GAME MODE: " + gameMode.ToUpper(); if(modLanguage == "russian") gmode = "РЕЖИМ ИГРЫ: " + gameMode.ToUpper();
                UIText gmodeTitle = new UIText(gmode, new Point(mainSetting_sp.Position.X, mainSetting_sp.Position.Y + 100), 0.85f, Color.FromArgb(255, Color.Gray), GTA.Font.ChaletComprimeCologne, true, true, true);
                gmodeTitle.Draw();
            } else {
                string gmode = "GAME MODE: " + gameMode.ToUpper(); if(modLanguage == "russian") gmode = "РЕЖИМ ИГРЫ: " + gameMode.ToUpper();
                UIText gmodeTitle = new UIText(gmode, new Point(mainSetting_sp.Position.X, mainSetting_sp.Position.Y + 100), 0.85f, Color.FromArgb(255, Color.White), GTA.Font.ChaletComprimeCologne, true, true, true);
                gmodeTitle.Draw();
            }
            if(menuSelected == 6 && Game.IsKeyPressed(Keys.Return) && clickInterval < Game.GameTime) { //Click to this option
                clickInterval = Game.GameTime + 200; //After clicking make interval before next click
                // infinity becomes realistic, and anything else becomes infinity. A switch while
                // the mode runs takes effect at the next spawn attempt, which reads gameMode each
                // time. totalZombiesAlive keeps whatever value it holds.
                if(gameMode == "infinity") {
                    gameMode = "realistic";
                    if(modLanguage == "english") GTA.UI.Notify("In the realistic game mode you can kill all the zombies thus completing this apocalypse");
                    else GTA.UI.Notify("В реалистичном режиме игры вы можете истребить всех зомби тем самым завершив этот апокалипсис");
                } else {
                    gameMode = "infinity";
                    if(modLanguage == "english") GTA.UI.Notify("Infinity game mode is a mode where you got attacked by infinity waves of zombies");
                    else GTA.UI.Notify("Бесконечный режим игры это режим где на вас нападют бесконечные волны из зомби");
                }
            }
            //On/off other events (military , swat, ambulance, police)
            if(menuSelected != 7) {
                // Shows whether police, ambulance, SWAT and army spawns are on, as stored in
                // otherScenarios.
                string oscenarios = "OTHER SCENARIOS: " + otherScenarios.ToUpper(); if(modLanguage == "russian") oscenarios = "ДРУГИЕ СЦЕНАРИИ: " + otherScenarios.ToUpper();
                UIText oscenariosTitle = new UIText(oscenarios, new Point(mainSetting_sp.Position.X, mainSetting_sp.Position.Y + 130), 0.85f, Color.FromArgb(255, Color.Gray), GTA.Font.ChaletComprimeCologne, true, true, true);
                oscenariosTitle.Draw();
            } else {
                string oscenarios = "OTHER SCENARIOS: " + otherScenarios.ToUpper(); if(modLanguage == "russian") oscenarios = "ДРУГИЕ СЦЕНАРИИ: " + otherScenarios.ToUpper();
                UIText oscenariosTitle = new UIText(oscenarios, new Point(mainSetting_sp.Position.X, mainSetting_sp.Position.Y + 130), 0.85f, Color.FromArgb(255, Color.White), GTA.Font.ChaletComprimeCologne, true, true, true);
                oscenariosTitle.Draw();
            }
            if(menuSelected == 7 && Game.IsKeyPressed(Keys.Return) && clickInterval < Game.GameTime) { //Click to this option
                clickInterval = Game.GameTime + 200; //After clicking make interval before next click
                // all becomes none, and anything else becomes all. The apocalypse block schedules
                // these spawns only while the value is exactly all.
                if(otherScenarios == "all") {
                    otherScenarios = "none";
                    if(modLanguage == "english") GTA.UI.Notify("When other scenarios disabled, police and army will dont spawn");
                    else GTA.UI.Notify("Когда другие сценарии выключены, полиция и армия не будут спавнится");
                } else {
                    otherScenarios = "all";
                    if(modLanguage == "english") GTA.UI.Notify("Police and army can spawn");
                    else GTA.UI.Notify("Полиция и армия могут спавнится");
                }
            }
            //On/of infected zones
            if(menuSelected != 8) {
                // Shows infectedZones upper-cased, either YES or NO.
                string infZone = "INFECTED ZONES: " + infectedZones.ToUpper(); if(modLanguage == "russian") infZone = "ЗАРАЖЕННЫЕ ЗОНЫ: " + infectedZones.ToUpper();
                UIText infZoneTitle = new UIText(infZone, new Point(mainSetting_sp.Position.X, mainSetting_sp.Position.Y + 160), 0.85f, Color.FromArgb(255, Color.Gray), GTA.Font.ChaletComprimeCologne, true, true, true);
                infZoneTitle.Draw();
            } else {
                string infZone = "INFECTED ZONES: " + infectedZones.ToUpper(); if(modLanguage == "russian") infZone = "ЗАРАЖЕННЫЕ ЗОНЫ: " + infectedZones.ToUpper();
                UIText infZoneTitle = new UIText(infZone, new Point(mainSetting_sp.Position.X, mainSetting_sp.Position.Y + 160), 0.85f, Color.FromArgb(255, Color.White), GTA.Font.ChaletComprimeCologne, true, true, true);
                infZoneTitle.Draw();
            }
            if(menuSelected == 8 && Game.IsKeyPressed(Keys.Return) && clickInterval < Game.GameTime) { //Click to this option
                clickInterval = Game.GameTime + 200; //After clicking make interval before next click
                // no becomes yes, and anything else becomes no. Turning zones on here places no
                // zone. The start zone is created only when the mode is started from row 1 with
                // this value already yes.
                if(infectedZones == "no") {
                    infectedZones = "yes";
                    if(modLanguage == "english") GTA.UI.Notify("When infected zones turned on zombies will can spawn only in zones where did infection");
                    else GTA.UI.Notify("Когда зараженные зоны включены зомби смогут появляться только в зонах где произошло заражение");
                } else {
                    infectedZones = "no";
                    if(modLanguage == "english") GTA.UI.Notify("Now zombies can spawn anywhere");
                    else GTA.UI.Notify("Теперь зомби могут появляться везде");
                }
            }
            //On/off realistic traffic
            if(menuSelected != 9) {
                // Shows realisticTraffic upper-cased.
                string realTraffic = "REALISTIC TRAFFIC: " + realisticTraffic.ToUpper(); if(modLanguage == "russian") realTraffic = "РЕАЛИСТИЧНЫЙ ТРАФИК: " + realisticTraffic.ToUpper();
                UIText realisticTrafficTitle = new UIText(realTraffic, new Point(mainSetting_sp.Position.X, mainSetting_sp.Position.Y + 190), 0.85f, Color.FromArgb(255, Color.Gray), GTA.Font.ChaletComprimeCologne, true, true, true);
                realisticTrafficTitle.Draw();
            } else {
                string realTraffic = "REALISTIC TRAFFIC: " + realisticTraffic.ToUpper(); if(modLanguage == "russian") realTraffic = "РЕАЛИСТИЧНЫЙ ТРАФИК: " + realisticTraffic.ToUpper();
                UIText realisticTrafficTitle = new UIText(realTraffic, new Point(mainSetting_sp.Position.X, mainSetting_sp.Position.Y + 190), 0.85f, Color.FromArgb(255, Color.White), GTA.Font.ChaletComprimeCologne, true, true, true);
                realisticTrafficTitle.Draw();
            }
            if(menuSelected == 9 && Game.IsKeyPressed(Keys.Return) && clickInterval < Game.GameTime) { //Click to this option
                clickInterval = Game.GameTime + 200; //After clicking make interval before next click
                // This only has an effect while infectedZones is also yes. The traffic and vehicle
                // block below, and the first branch of the event-spawn test, both require the two
                // flags together.
                if(realisticTraffic == "no") {
                    realisticTraffic = "yes";
                    if(modLanguage == "english") GTA.UI.Notify("Realistic traffic works only with infection zones, default traffic will turn off when you inside infection zone");
                    else GTA.UI.Notify("Реалистичный трафик работает только с зараженными зонами, стандартный трафик будет отключен когда вы будете внутри зараженной зоны");
                } else {
                    realisticTraffic = "no";
                    if(modLanguage == "english") GTA.UI.Notify("Now traffic will spawn by default scenarios");
                    else GTA.UI.Notify("Теперь трафик будет спавнится по стандартным сценариям");
                }
            }
            //Infected zone size
            if(menuSelected != 10) {
                // Shows the chosen start size of the infection zone.
                string izoneSize = "INFECTION ZONE SIZE: " + infectionZoneSize.ToUpper(); if(modLanguage == "russian") izoneSize = "РАЗМЕР ЗАРАЖЕННОЙ ЗОНЫ: " + infectionZoneSize.ToUpper();
                UIText izoneSizeTitle = new UIText(izoneSize, new Point(mainSetting_sp.Position.X, mainSetting_sp.Position.Y + 220), 0.85f, Color.FromArgb(255, Color.Gray), GTA.Font.ChaletComprimeCologne, true, true, true);
                izoneSizeTitle.Draw();
            } else {
                string izoneSize = "INFECTION ZONE SIZE: " + infectionZoneSize.ToUpper(); if(modLanguage == "russian") izoneSize = "РАЗМЕР ЗАРАЖЕННОЙ ЗОНЫ: " + infectionZoneSize.ToUpper();
                UIText izoneSizeTitle = new UIText(izoneSize, new Point(mainSetting_sp.Position.X, mainSetting_sp.Position.Y + 220), 0.85f, Color.FromArgb(255, Color.White), GTA.Font.ChaletComprimeCologne, true, true, true);
                izoneSizeTitle.Draw();
            }
            if(menuSelected == 10 && Game.IsKeyPressed(Keys.Return) && clickInterval < Game.GameTime) { //Click to this option
                clickInterval = Game.GameTime + 200; //After clicking make interval before next click
                // Cycles random → small → medium → big → huge → random. This file only stores and
                // shows the value.
                if(infectionZoneSize == "random") {
                    infectionZoneSize = "small";
                    if(modLanguage == "english") GTA.UI.Notify("Start infection zone size changed to small");
                    else GTA.UI.Notify("Начальный размер зараженной зоны изменен на маленький");
                }
                else
                if(infectionZoneSize == "small") {
                    infectionZoneSize = "medium";
                    if(modLanguage == "english") GTA.UI.Notify("Start infection zone size changed to medium");
                    else GTA.UI.Notify("Начальный размер зараженной зоны изменен на средний");
                }
                else
                if(infectionZoneSize == "medium") {
                    infectionZoneSize = "big";
                    if(modLanguage == "english") GTA.UI.Notify("Start infection zone size changed to big");
                    else GTA.UI.Notify("Начальный размер зараженной зоны изменен на большой");
                }
                else
                if(infectionZoneSize == "big") {
                    infectionZoneSize = "huge";
                    if(modLanguage == "english") GTA.UI.Notify("Start infection zone size changed to huge");
                    else GTA.UI.Notify("Начальный размер зараженной зоны изменен на огромный");
                }
                else
                if(infectionZoneSize == "huge") {
                    infectionZoneSize = "random";
                    if(modLanguage == "english") GTA.UI.Notify("Start infection zone size changed to random");
                    else GTA.UI.Notify("Начальный размер зараженной зоны изменен на случайный");
                }
            }
            //Special zombies
            if(menuSelected != 11) {
                // Shows specialZombies upper-cased.
                string spZombies = "SPECIAL ZOMBIES: " + specialZombies.ToUpper(); if(modLanguage == "russian") spZombies = "ОСОБЫЕ ЗОМБИ: " + specialZombies.ToUpper();
                UIText spZombiesTitle = new UIText(spZombies, new Point(mainSetting_sp.Position.X, mainSetting_sp.Position.Y + 250), 0.85f, Color.FromArgb(255, Color.Gray), GTA.Font.ChaletComprimeCologne, true, true, true);
                spZombiesTitle.Draw();
            } else {
                string spZombies = "SPECIAL ZOMBIES: " + specialZombies.ToUpper(); if(modLanguage == "russian") spZombies = "ОСОБЫЕ ЗОМБИ: " + specialZombies.ToUpper();
                UIText spZombiesTitle = new UIText(spZombies, new Point(mainSetting_sp.Position.X, mainSetting_sp.Position.Y + 250), 0.85f, Color.FromArgb(255, Color.White), GTA.Font.ChaletComprimeCologne, true, true, true);
                spZombiesTitle.Draw();
            }
            if(menuSelected == 11 && Game.IsKeyPressed(Keys.Return) && clickInterval < Game.GameTime) { //Click to this option
                clickInterval = Game.GameTime + 200; //After clicking make interval before next click
                // no becomes yes, and anything else becomes no. This file only stores and shows
                // the flag.
                if(specialZombies == "no") {
                    specialZombies = "yes";
                    if(modLanguage == "english") GTA.UI.Notify("Special zombies have a lot of health and unique abilities");
                    else GTA.UI.Notify("Особые зомби имеют много здоровья и уникальные способности");
                }
                else {
                    specialZombies = "no";
                    if(modLanguage == "english") GTA.UI.Notify("Special zombies will disabled");
                    else GTA.UI.Notify("Особые зомби отключены");
                }
            }
            // Blocks game input for this frame while the menu is shown. The Enter tests above read
            // the key through Game.IsKeyPressed.
            Game.DisableAllControlsThisFrame(0);
        }
        // The simulation runs on every call while the flag is set, after the menu code. That is
        // why a start or stop clicked in the menu takes effect in this same call.
        if(apocalypseStatus) { //If apocalypse started
            
            // Runs the chosen scenario on the first call with apocalypseStatus set, then resets
            // selectScenario to none, so each choice runs once. A start from row 1 reaches this
            // point in the same call, so the scenario spawns as the mode begins.
            if(selectScenario != "none") { //When starting apocalypse scenario become special scenario
                if(selectScenario == "military") {
                    int randomScenario1 = GetRandomInt(1,1);
                    if(randomScenario1 == 1) { //Military convoy
                        Vector3 playerPos = Game.Player.Character.Position;
                        CreateRandomScenarioVehicleType1(playerPos.Around(50f),true,4,"s_m_y_marine_03",WeaponHash.CarbineRifle,true,30);
                    }
                }
                if(selectScenario == "swat") {
                    // The random value chooses between the two SWAT builders. Both get a point 50
                    // m from the player and the same crew of 3 with SMGs.
                    int randomScenario1 = GetRandomInt(1,2);
                    if(randomScenario1 == 1) { //SWAT convoy
                        Vector3 playerPos = Game.Player.Character.Position;
                        CreateRandomScenarioVehicleType2(playerPos.Around(50f),true,3,"s_m_y_swat_01",WeaponHash.SMG,true,30);
                    }
                    if(randomScenario1 == 2) { //SWAT convoy
                        Vector3 playerPos = Game.Player.Character.Position;
                        CreateRandomScenarioVehicleType3(playerPos.Around(50f),true,3,"s_m_y_swat_01",WeaponHash.SMG,true,30);
                    }
                }
                if(selectScenario == "outpost") {
                    int randomScenario1 = GetRandomInt(1,1);
                    if(randomScenario1 == 1) {
                    // Like menu ID 4, this teleports the player to the zone edge before building
                    // the outpost. If the start zone was just placed from row 1, the fields
                    // already hold that zone.
                    Vector3 playerPos = infectedZoneCenter.Around(infectedZoneRadius); Game.Player.Character.Position = playerPos;
                    CreateRandomScenarioType4(playerPos);
                    }
                }
                // Clearing the choice here is what makes the block above one-shot. Without this
                // line, a new scenario would spawn on every call.
                selectScenario = "none";
            }
            // Scans every ped in the world on every call while the mode runs. Releasing a ped here
            // lets the game remove it in its own time.
            Ped[] totalPeds = World.GetAllPeds(); //Delete any peds far away from player
            foreach(Ped Ped in totalPeds) {
                // && binds tighter than ||, so this reads as three cases: a ped with LodDistance
                // 800 in a vehicle at least 175 m from the player; a ped with LodDistance 800 on
                // foot, at any distance; or any dead ped. For example, an on-foot ped with
                // LodDistance 800 standing 10 m away is released too.
                if(Ped != null && Ped.LodDistance == 800 && Game.Player.Character.Position.DistanceTo(Ped.Position) >= 175f && Ped.CurrentVehicle != null || Ped != null && Ped.LodDistance == 800 && Ped.CurrentVehicle == null || Ped != null && Ped.IsDead) {
                    Ped.MarkAsNoLongerNeeded();
                }
            }
            // These three statements are re-applied on every call, so a change made to the
            // player's group or wanted level elsewhere is overwritten on the next call.
            World.SetRelationshipBetweenGroups(Relationship.Hate, humanGroup, zombieGroup); //Make all humanoids hate zombs
            Game.Player.Character.RelationshipGroup = humanGroup; //Player in humanoids group
            // Setting MaxWantedLevel to 0 and clearing the current level keeps police pursuit off
            // for as long as the mode runs.
            Game.MaxWantedLevel = 0; Game.Player.WantedLevel = 0; //Disable wantend level
            // Gates every scripted police, ambulance, SWAT and army spawn. With otherScenarios set
            // to anything but all, none of the timers below are even read.
            if(otherScenarios == "all") {
                
                // The condition reads as (zones on, realistic traffic on, player past radius − 200
                // m from the center in 2D) or (zones off). For example, with a radius of 500, a
                // player 350 m from the center passes because 350 > 300. A player 250 m in does
                // not, so police, ambulance and SWAT appear only near or outside the zone edge.
                if(Game.Player.Character.Position.DistanceTo2D(infectedZoneCenter) > infectedZoneRadius - 200f && infectedZones == "yes" && realisticTraffic == "yes" || infectedZones == "no") {
                    //Start ambulance event
                    if(enableAmbulanceTimer != 0 && enableAmbulanceTimer <= Game.GameTime) {
                        // The event is rescheduled 10 to 40 s ahead before any other check, so a
                        // spawn point that fails the 70 m test still waits a full interval. A
                        // timer value of 0 never passes the guard, which keeps the event off.
                        enableAmbulanceTimer = Game.GameTime + GetRandomInt(10000,40000); float npx = 0f; float npy = GetRandomInt(-100,-150);
                        // The camera offset uses a negative Y, so the base point lies behind the
                        // camera's view. The nearest street position to that point is taken.
                        Vector3 firstPos = World.GetNextPositionOnStreet((GameplayCamera.GetOffsetInWorldCoords(new Vector3(npx, npy, 0f))));
                        // Around with 0 to 5 m moves the spawn slightly off the street node.
                        Vector3 npzPos = firstPos.Around(GetRandomInt(0,5)); //Make little pos around npz
                        // A point closer than 70 m to the player is dropped instead of spawned,
                        // and the timer set above still applies.
                        if(npzPos.DistanceTo(Game.Player.Character.Position) >= 70f) {
                            int randomVehicleType = GetRandomInt(1,1); //Type of convoy
                            if(randomVehicleType == 1) {
                                // Passes a crew of 2 paramedics with knives and false for the
                                // first flag that the police and army calls set to true. The
                                // remaining arguments match the police call.
                                CreateEventVehicle(VehicleHash.Ambulance,npzPos,true,2,"s_m_m_paramedic_01",WeaponHash.Knife,false,false,30,false,0f);
                            }
                        }
                    }
                    //Start police dept event
                    if(enablePoliceTimer != 0 && enablePoliceTimer <= Game.GameTime) {
                        // The police interval is 20 to 60 s. The spawn point is built the same way
                        // as for the ambulance, behind the camera.
                        enablePoliceTimer = Game.GameTime + GetRandomInt(20000,60000); float npx = 0f; float npy = GetRandomInt(-100,-150);
                        Vector3 firstPos = World.GetNextPositionOnStreet((GameplayCamera.GetOffsetInWorldCoords(new Vector3(npx, npy, 0f))));
                        Vector3 npzPos = firstPos.Around(GetRandomInt(0,5)); //Make little pos around npz
                        if(npzPos.DistanceTo(Game.Player.Character.Position) >= 70f) {
                            // Each of the three values spawns one police car model. Crew and
                            // weapon are the same for all three.
                            int randomVehicleType = GetRandomInt(1,3); //Type of convoy
                            if(randomVehicleType == 1) {
                                CreateEventVehicle(VehicleHash.Police,npzPos,true,2,"s_m_y_cop_01",WeaponHash.Pistol,true,false,30,false,0f);
                            }
                            if(randomVehicleType == 2) {
                                CreateEventVehicle(VehicleHash.Police2,npzPos,true,2,"s_m_y_cop_01",WeaponHash.Pistol,true,false,30,false,0f);
                            }
                            if(randomVehicleType == 3) {
                                CreateEventVehicle(VehicleHash.Police3,npzPos,true,2,"s_m_y_cop_01",WeaponHash.Pistol,true,false,30,false,0f);
                            }
                        }
                    }
                    //Start swat team event
                    if(enableNooseTimer != 0 && enableNooseTimer <= Game.GameTime) {
                        // The SWAT interval is 20 to 80 s, with crews of 4.
                        enableNooseTimer = Game.GameTime + GetRandomInt(20000,80000); float npx = 0f; float npy = GetRandomInt(-100,-150);
                        Vector3 firstPos = World.GetNextPositionOnStreet((GameplayCamera.GetOffsetInWorldCoords(new Vector3(npx, npy, 0f))));
                        Vector3 npzPos = firstPos.Around(GetRandomInt(0,5)); //Make little pos around npz
                        if(npzPos.DistanceTo(Game.Player.Character.Position) >= 70f) {
                            int randomVehicleType = GetRandomInt(1,3); //Type of convoy
                            if(randomVehicleType == 1) {
                                CreateEventVehicle(VehicleHash.Riot,npzPos,true,4,"s_m_y_swat_01",WeaponHash.SMG,true,false,30,false,0f);
                            }
                            if(randomVehicleType == 2) {
                                CreateEventVehicle(VehicleHash.PoliceT,npzPos,true,4,"s_m_y_swat_01",WeaponHash.SMG,true,false,30,false,0f);
                            }
                            if(randomVehicleType == 3) {
                                // The helicopter branch passes a MarksmanRifle and 1 in the slot
                                // where the ground vehicles pass 30.
                                CreateEventVehicle(VehicleHash.Polmav,npzPos,true,4,"s_m_y_swat_01",WeaponHash.MarksmanRifle,true,false,1,false,0f);
                            }
                        }
                    }
                }
                    
                //Start military convoy event
                if(enableArmyTimer != 0 && enableArmyTimer <= Game.GameTime) {
                    // Army convoys sit outside the zone-distance test above, so with other
                    // scenarios on they are scheduled wherever the player stands. Their Y offset
                    // of 150 to 190 is positive, so they come from ahead of the camera.
                    enableArmyTimer = Game.GameTime + GetRandomInt(20000,80000); float npx = 0f; float npy = GetRandomInt(150,190);
                    Vector3 firstPos = World.GetNextPositionOnStreet((GameplayCamera.GetOffsetInWorldCoords(new Vector3(npx, npy, 0f))));
                    Vector3 npzPos = firstPos.Around(GetRandomInt(0,5)); //Make little pos around npz
                    if(npzPos.DistanceTo(Game.Player.Character.Position) >= 70f) {
                        // Ten convoy layouts. Types 3, 8 and 9 spawn two vehicles, the second
                        // placed with Around(8) from the first.
                        int randomVehicleType = GetRandomInt(1,10); //Type of convoy
                        if(randomVehicleType == 1) {
                            CreateEventVehicle(VehicleHash.Barracks,npzPos,true,6,"s_m_y_marine_03",WeaponHash.CarbineRifle,true,false,30,false,0f);
                        }
                        if(randomVehicleType == 2) {
                            CreateEventVehicle(VehicleHash.Insurgent,npzPos,true,4,"s_m_y_marine_03",WeaponHash.CarbineRifle,true,true,30,false,0f);
                        }
                        if(randomVehicleType == 3) {
                            CreateEventVehicle(VehicleHash.Insurgent,npzPos,true,4,"s_m_y_marine_03",WeaponHash.CarbineRifle,true,true,30,false,0f);
                            // The second Insurgent is placed about 8 m from the first, so the pair
                            // spawns together as one convoy.
                            CreateEventVehicle(VehicleHash.Insurgent,npzPos.Around(8),true,4,"s_m_y_marine_03",WeaponHash.CarbineRifle,true,true,30,false,0f);
                        }
                        if(randomVehicleType == 4) {
                            CreateEventVehicle(VehicleHash.Annihilator,npzPos,true,4,"s_m_y_marine_03",WeaponHash.CombatMG,true,false,30,false,0f);
                            // Types 4 to 7 push the next army spawn further out. For example, with
                            // the timer set to GameTime + 50000 above, adding 30000 here gives 80
                            // s before the next convoy.
                            enableArmyTimer = enableArmyTimer + GetRandomInt(20000,40000);
                        }
                        if(randomVehicleType == 5) {
                            CreateEventVehicle(VehicleHash.Hunter,npzPos,true,2,"s_m_y_marine_03",WeaponHash.Pistol,true,false,30,false,0f);
                            enableArmyTimer = enableArmyTimer + GetRandomInt(20000,40000);
                        }
                        if(randomVehicleType == 6) {
                            CreateEventVehicle(VehicleHash.APC,npzPos,true,2,"s_m_y_marine_03",WeaponHash.Pistol,true,false,30,false,0f);
                            enableArmyTimer = enableArmyTimer + GetRandomInt(20000,40000);
                        }
                        if(randomVehicleType == 7) {
                            CreateEventVehicle(VehicleHash.Rhino,npzPos,true,1,"s_m_y_marine_03",WeaponHash.Pistol,true,false,30,false,0f);
                            enableArmyTimer = enableArmyTimer + GetRandomInt(20000,40000);
                        }
                        if(randomVehicleType == 8) {
                            CreateEventVehicle(VehicleHash.APC,npzPos,true,2,"s_m_y_marine_03",WeaponHash.Pistol,true,true,30,false,0f);
                            CreateEventVehicle(VehicleHash.APC,npzPos.Around(8),true,2,"s_m_y_marine_03",WeaponHash.Pistol,true,true,30,false,0f);
                        }
                        if(randomVehicleType == 9) {
                            CreateEventVehicle(VehicleHash.Rhino,npzPos,true,1,"s_m_y_marine_03",WeaponHash.Pistol,true,true,30,false,0f);
                            CreateEventVehicle(VehicleHash.Rhino,npzPos.Around(8),true,1,"s_m_y_marine_03",WeaponHash.Pistol,true,true,30,false,0f);
                        }
                        if(randomVehicleType == 10) {
                            // The Strikeforce call passes 90 in the slot where the other army
                            // calls pass 30. Otherwise it has the same shape as the single-crew
                            // Rhino call.
                            CreateEventVehicle(VehicleHash.Strikeforce,npzPos,true,1,"s_m_y_marine_03",WeaponHash.Pistol,true,false,90,false,0f);
                        }
                    }
                }
            }
            
            // A new zombie is tried only when the spawn interval has passed. Otherwise this whole
            // spawn step is skipped for the call.
            if(zombieSpawnInterval < Game.GameTime) { //Time when a zombie will spawn again if max zombies value not riched
                // Attempts come 100 to 1000 ms apart. An attempt that finds no valid point or no
                // usable slot still uses up the interval.
                zombieSpawnInterval = Game.GameTime + GetRandomInt(100,1000); //Gen rand value for next spawn
                // getZombieType starts at 0 and becomes 1 only when zombieType equals aggresive.
                // The result is passed to CreateZombie.
                int getZombieType = 0;
                if(zombieType == "regular") getZombieType = 0;
                if(zombieType == "aggresive") getZombieType = 1;
                Vector3 nodePosition = Vector3.Zero;
                // Chooses whether the spawn point lies 100 to 200 m ahead of the camera (1) or
                // behind it (2).
                int firstNode = GetRandomInt(1,2);
                if(firstNode == 1) { //First way to gen zombie
                    nodePosition = World.GetNextPositionOnStreet((GameplayCamera.GetOffsetInWorldCoords(new Vector3(0f,GetRandomInt(100,200),0f)))); //Create pos to spawn zombies
                    // The street node's Z is replaced by the ground height plus 1 m, so the ped is
                    // placed just above the ground rather than at the node's own height.
                    nodePosition = new Vector3(nodePosition.X,nodePosition.Y, World.GetGroundHeight(nodePosition) + 1f); //Correct zombie z axis for walking normally
                } else { //Second way to gen zombie
                    nodePosition = World.GetNextPositionOnStreet((GameplayCamera.GetOffsetInWorldCoords(new Vector3(0f,-GetRandomInt(100,200),0f)))); //Create pos to spawn zombies
                    nodePosition = new Vector3(nodePosition.X,nodePosition.Y, World.GetGroundHeight(nodePosition) + 1f); //Correct zombie z axis for walking normally
                }
                // There are two ways to pass: zones off and at least 50 m from the player, or
                // zones on, at least 50 m away and within infectedZoneRadius of the center in 2D.
                // For example, with a radius of 400, a point 420 m from the center is rejected
                // even if it is 80 m from the player.
                if(nodePosition.DistanceTo(Game.Player.Character.Position) >= 50f && infectedZones == "no" || nodePosition.DistanceTo(Game.Player.Character.Position) >= 50f && infectedZones == "yes" && nodePosition.DistanceTo2D(infectedZoneCenter) <= infectedZoneRadius) {
                    // The else-if chain fills the lowest-numbered usable slot, one per attempt. In
                    // infinity mode every empty slot qualifies, so up to 30 zombies exist at once.
                    // In realistic mode slot N needs totalZombiesAlive ≥ N, so with 5 left only
                    // slots 1 to 5 are usable.
                    if(zombie1 == null && gameMode == "infinity" || zombie1 == null && gameMode == "realistic" && totalZombiesAlive >= 1) {
                        // The ped that CreateZombie returns is stored in the slot field. A
                        // non-null field is what marks the slot busy, both for this chain and for
                        // the update blocks below.
                        zombie1 = CreateZombie(getZombieType,nodePosition);
                    }
                    else
                    if(zombie2 == null && gameMode == "infinity" || zombie2 == null && gameMode == "realistic" && totalZombiesAlive >= 2) {
                        // Realistic example: with totalZombiesAlive at 1, slot 1 busy and slot 2
                        // free, the test above fails because 1 < 2. Every later slot fails too, so
                        // nothing spawns until slot 1 frees.
                        zombie2 = CreateZombie(getZombieType,nodePosition);
                    }
                    else
                    if(zombie3 == null && gameMode == "infinity" || zombie3 == null && gameMode == "realistic" && totalZombiesAlive >= 3) {
                        zombie3 = CreateZombie(getZombieType,nodePosition);
                    }
                    else
                    if(zombie4 == null && gameMode == "infinity" || zombie4 == null && gameMode == "realistic" && totalZombiesAlive >= 4) {
                        zombie4 = CreateZombie(getZombieType,nodePosition);
                    }
                    else
                    if(zombie5 == null && gameMode == "infinity" || zombie5 == null && gameMode == "realistic" && totalZombiesAlive >= 5) {
                        zombie5 = CreateZombie(getZombieType,nodePosition);
                    }
                    else
                    if(zombie6 == null && gameMode == "infinity" || zombie6 == null && gameMode == "realistic" && totalZombiesAlive >= 6) {
                        zombie6 = CreateZombie(getZombieType,nodePosition);
                    }
                    else
                    if(zombie7 == null && gameMode == "infinity" || zombie7 == null && gameMode == "realistic" && totalZombiesAlive >= 7) {
                        zombie7 = CreateZombie(getZombieType,nodePosition);
                    }
                    else
                    if(zombie8 == null && gameMode == "infinity" || zombie8 == null && gameMode == "realistic" && totalZombiesAlive >= 8) {
                        zombie8 = CreateZombie(getZombieType,nodePosition);
                    }
                    else
                    if(zombie9 == null && gameMode == "infinity" || zombie9 == null && gameMode == "realistic" && totalZombiesAlive >= 9) {
                        zombie9 = CreateZombie(getZombieType,nodePosition);
                    }
                    else
                    if(zombie10 == null && gameMode == "infinity" || zombie10 == null && gameMode == "realistic" && totalZombiesAlive >= 10) {
                        // With the smallest start pool of 10 in realistic mode, this is the last
                        // slot that can be filled. Slots 11 onward need a larger pool or infinity
                        // mode.
                        zombie10 = CreateZombie(getZombieType,nodePosition);
                    }
                    else
                    if(zombie11 == null && gameMode == "infinity" || zombie11 == null && gameMode == "realistic" && totalZombiesAlive >= 11) {
                        zombie11 = CreateZombie(getZombieType,nodePosition);
                    }
                    else
                    if(zombie12 == null && gameMode == "infinity" || zombie12 == null && gameMode == "realistic" && totalZombiesAlive >= 12) {
                        zombie12 = CreateZombie(getZombieType,nodePosition);
                    }
                    else
                    if(zombie13 == null && gameMode == "infinity" || zombie13 == null && gameMode == "realistic" && totalZombiesAlive >= 13) {
                        zombie13 = CreateZombie(getZombieType,nodePosition);
                    }
                    else
                    if(zombie14 == null && gameMode == "infinity" || zombie14 == null && gameMode == "realistic" && totalZombiesAlive >= 14) {
                        zombie14 = CreateZombie(getZombieType,nodePosition);
                    }
                    else
                    if(zombie15 == null && gameMode == "infinity" || zombie15 == null && gameMode == "realistic" && totalZombiesAlive >= 15) {
                        zombie15 = CreateZombie(getZombieType,nodePosition);
                    }
                    else
                    if(zombie16 == null && gameMode == "infinity" || zombie16 == null && gameMode == "realistic" && totalZombiesAlive >= 16) {
                        zombie16 = CreateZombie(getZombieType,nodePosition);
                    }
                    else
                    if(zombie17 == null && gameMode == "infinity" || zombie17 == null && gameMode == "realistic" && totalZombiesAlive >= 17) {
                        zombie17 = CreateZombie(getZombieType,nodePosition);
                    }
                    else
                    if(zombie18 == null && gameMode == "infinity" || zombie18 == null && gameMode == "realistic" && totalZombiesAlive >= 18) {
                        zombie18 = CreateZombie(getZombieType,nodePosition);
                    }
                    else
                    if(zombie19 == null && gameMode == "infinity" || zombie19 == null && gameMode == "realistic" && totalZombiesAlive >= 19) {
                        zombie19 = CreateZombie(getZombieType,nodePosition);
                    }
                    else
                    if(zombie20 == null && gameMode == "infinity" || zombie20 == null && gameMode == "realistic" && totalZombiesAlive >= 20) {
                        // A pool of 20 lets realistic mode reach this slot only while no zombie
                        // has died yet. One kill drops the count to 19 and shuts slot 20 out.
                        zombie20 = CreateZombie(getZombieType,nodePosition);
                    }
                    else
                    if(zombie21 == null && gameMode == "infinity" || zombie21 == null && gameMode == "realistic" && totalZombiesAlive >= 21) {
                        zombie21 = CreateZombie(getZombieType,nodePosition);
                    }
                    else
                    if(zombie22 == null && gameMode == "infinity" || zombie22 == null && gameMode == "realistic" && totalZombiesAlive >= 22) {
                        zombie22 = CreateZombie(getZombieType,nodePosition);
                    }
                    else
                    if(zombie23 == null && gameMode == "infinity" || zombie23 == null && gameMode == "realistic" && totalZombiesAlive >= 23) {
                        zombie23 = CreateZombie(getZombieType,nodePosition);
                    }
                    else
                    if(zombie24 == null && gameMode == "infinity" || zombie24 == null && gameMode == "realistic" && totalZombiesAlive >= 24) {
                        zombie24 = CreateZombie(getZombieType,nodePosition);
                    }
                    else
                    if(zombie25 == null && gameMode == "infinity" || zombie25 == null && gameMode == "realistic" && totalZombiesAlive >= 25) {
                        zombie25 = CreateZombie(getZombieType,nodePosition);
                    }
                    else
                    if(zombie26 == null && gameMode == "infinity" || zombie26 == null && gameMode == "realistic" && totalZombiesAlive >= 26) {
                        zombie26 = CreateZombie(getZombieType,nodePosition);
                    }
                    else
                    if(zombie27 == null && gameMode == "infinity" || zombie27 == null && gameMode == "realistic" && totalZombiesAlive >= 27) {
                        zombie27 = CreateZombie(getZombieType,nodePosition);
                    }
                    else
                    if(zombie28 == null && gameMode == "infinity" || zombie28 == null && gameMode == "realistic" && totalZombiesAlive >= 28) {
                        zombie28 = CreateZombie(getZombieType,nodePosition);
                    }
                    else
                    if(zombie29 == null && gameMode == "infinity" || zombie29 == null && gameMode == "realistic" && totalZombiesAlive >= 29) {
                        zombie29 = CreateZombie(getZombieType,nodePosition);
                    }
                    else
                    if(zombie30 == null && gameMode == "infinity" || zombie30 == null && gameMode == "realistic" && totalZombiesAlive >= 30) {
                        // This is the last slot. If all 30 are taken, the attempt ends without a
                        // spawn and the next try waits for zombieSpawnInterval.
                        zombie30 = CreateZombie(getZombieType,nodePosition);
                    }
                }
            }
            // Each slot has its own timer, which limits its update to once a second. The check for
            // null comes first, so an empty slot never reads its timer or its ped.
            if(zombie1 != null && zombie1Timer < Game.GameTime) { //Zombie 1 events
                // Example: an update at GameTime 20000 sets the timer to 21000, so this block is
                // skipped until GameTime passes 21000, however short the calls are.
                zombie1Timer = Game.GameTime + 1000;
                // A slot with no target asks GetTargetForZombie, passing its slot number. The
                // checks that follow read zombie1Target, so any target found is acted on in this
                // same update.
                if(zombie1Target == null) GetTargetForZombie(zombie1,1);
                // A target 105 m or more from the zombie is dropped, and the next update searches
                // again. For example, a target at 104 m is kept, while one at 105 m is cleared
                // before any action.
                if(zombie1Target != null && zombie1Target.Position.DistanceTo(zombie1.Position) >= 105f) { //Lost target cuz target has gone
                    zombie1Target = null;
                }
                // Dead targets are dropped too. Both checks run on a target that was just found,
                // so a pick that is too far away or already dead is cleared at once.
                if(zombie1Target != null && zombie1Target.Health <= 0) { //When target killed reset it
                    zombie1Target = null;
                }
                // Actions run only when a target survived the pruning above, which means it is
                // alive and closer than 105 m.
                if(zombie1Target != null && zombie1Target != null) {
                    // Sets Hate from the zombie's group toward its current target's group,
                    // whatever that group is, on every update with a target.
                    World.SetRelationshipBetweenGroups(Relationship.Hate, zombie1.RelationshipGroup, zombie1Target.RelationshipGroup); //Make zombie hate his target
                    // Runs before the attack and helicopter checks, on every update where the slot
                    // has a target.
                    DoZombieMoveActions(zombie1,zombie1Target); //Zombie make some actions like get off from armored vechile
                    //Make zombie kill targets
                    if(zombie1.Position.DistanceTo(zombie1Target.Position) <= 1f && !zombie1Target.IsInvincible) {
                        // Attacks need the zombie within 1 m of the target, and targets with
                        // IsInvincible set are skipped.
                        DoZombieAttackAction(zombie1,zombie1Target);
                    }
                    //If target in heli make zombie attach to bottom peds in this heli
                    if(zombie1Target.CurrentVehicle != null && zombie1Target.CurrentVehicle.ClassType == VehicleClass.Helicopters && zombie1.Position.DistanceTo(zombie1Target.GetOffsetInWorldCoords(new Vector3(0f,0f,-3f))) <= 8f && zombie1Target.CurrentVehicle.HeightAboveGround >= 4.5f) {
                        // The point 3 m below the target, in the target's own frame, stands for
                        // the helicopter's underside. Within 8 m of that point and with the
                        // helicopter at least 4.5 m above ground, the zombie is attached. For
                        // example, a helicopter 20 m up with the zombie 6 m from the point passes
                        // both tests.
                        DoZombieHelicopterAttach(zombie1,zombie1Target.CurrentVehicle);
                    }
                    else
                    if(zombie1Target.CurrentVehicle != null && zombie1Target.CurrentVehicle.ClassType == VehicleClass.Helicopters && zombie1.Position.DistanceTo(zombie1Target.GetOffsetInWorldCoords(new Vector3(0f,0f,-3f))) <= 8f && zombie1Target.CurrentVehicle.HeightAboveGround < 4.5f) {
                        // Same closeness test, but the helicopter is below 4.5 m, for example when
                        // it lands, so the zombie is detached instead. Only one of the two
                        // branches can apply in an update.
                        zombie1.Detach();
                    }
                }
                // A deleted zombie is not counted as killed, so in realistic mode it stays in the
                // pool.
                if(zombie1.Position.DistanceTo(Game.Player.Character.Position) >= 300f) { //If zombie far away from player delete it
                    // Delete removes the ped outright, unlike the release on death below. Setting
                    // the field to null frees the slot for a later spawn attempt.
                    zombie1.Delete(); zombie1 = null;
                }
                else
                if(zombie1.Health <= 0) { //If zombie killed free it so other zombies can spawn
                    // Detaching first means a zombie that died while attached to a helicopter is
                    // not left hanging from it after release.
                    zombie1.Detach();
                    // MarkAsNoLongerNeeded leaves the body to the game to remove in its own time.
                    // The ped cleanup at the top of this block also releases dead peds on every
                    // call.
                    zombie1.MarkAsNoLongerNeeded(); zombie1 = null;
                    // In realistic mode this decrement shrinks the set of usable slots. For
                    // example, with 12 alive, a kill in slot 4 leaves 11, so slot 12 can no longer
                    // be refilled once it frees.
                    totalZombiesAlive = totalZombiesAlive - 1;
                    // The kill counter rises only here, on a counted death, and never for a zombie
                    // deleted at 300 m.
                    totalZombiesKilled = totalZombiesKilled + 1;
                    // Called once per counted death, whatever the game mode or the zone setting.
                    DecreaseInfectedZoneSize();
                }
            }
            
            // Slot 2 repeats slot 1's sequence on zombie2, zombie2Target and zombie2Timer. These
            // fields belong to this slot alone, so a change to the slot logic must be made in all
            // thirty blocks to keep them alike.
            if(zombie2 != null && zombie2Timer < Game.GameTime) { //Zombie 2 events
                zombie2Timer = Game.GameTime + 1000;
                if(zombie2Target == null) GetTargetForZombie(zombie2,2);
                if(zombie2Target != null && zombie2Target.Position.DistanceTo(zombie2.Position) >= 105f) { //Lost target cuz target has gone
                    zombie2Target = null;
                }
                if(zombie2Target != null && zombie2Target.Health <= 0) { //When target killed reset it
                    zombie2Target = null;
                }
                if(zombie2Target != null && zombie2Target != null) {
                    World.SetRelationshipBetweenGroups(Relationship.Hate, zombie2.RelationshipGroup, zombie2Target.RelationshipGroup); //Make zombie hate his target
                    DoZombieMoveActions(zombie2,zombie2Target); //Zombie make some actions like get off from armored vechile
                    //Make zombie kill targets
                    if(zombie2.Position.DistanceTo(zombie2Target.Position) <= 1f && !zombie2Target.IsInvincible) {
                        DoZombieAttackAction(zombie2,zombie2Target);
                    }
                    //If target in heli make zombie attach to bottom peds in this heli
                    if(zombie2Target.CurrentVehicle != null && zombie2Target.CurrentVehicle.ClassType == VehicleClass.Helicopters && zombie2.Position.DistanceTo(zombie2Target.GetOffsetInWorldCoords(new Vector3(0f,0f,-3f))) <= 8f && zombie2Target.CurrentVehicle.HeightAboveGround >= 4.5f) {
                        DoZombieHelicopterAttach(zombie2,zombie2Target.CurrentVehicle);
                    }
                    else
                    if(zombie2Target.CurrentVehicle != null && zombie2Target.CurrentVehicle.ClassType == VehicleClass.Helicopters && zombie2.Position.DistanceTo(zombie2Target.GetOffsetInWorldCoords(new Vector3(0f,0f,-3f))) <= 8f && zombie2Target.CurrentVehicle.HeightAboveGround < 4.5f) {
                        zombie2.Detach();
                    }
                }
                // Deleting here does not lower totalZombiesAlive, so in realistic mode slot 2
                // stays usable and is refilled while at least 2 remain.
                if(zombie2.Position.DistanceTo(Game.Player.Character.Position) >= 300f) { //If zombie far away from player delete it
                    zombie2.Delete(); zombie2 = null;
                }
                else
                if(zombie2.Health <= 0) { //If zombie killed free it so other zombies can spawn
                    zombie2.Detach();
                    zombie2.MarkAsNoLongerNeeded(); zombie2 = null;
                    totalZombiesAlive = totalZombiesAlive - 1;
                    totalZombiesKilled = totalZombiesKilled + 1;
                    DecreaseInfectedZoneSize();
                }
            }
            
            // Slot 3 is refilled in realistic mode only while 3 or more zombies remain. Once the
            // pool drops to 2, a death here leaves the slot empty for the rest of the run.
            if(zombie3 != null && zombie3Timer < Game.GameTime) { //Zombie 3 events
                zombie3Timer = Game.GameTime + 1000;
                if(zombie3Target == null) GetTargetForZombie(zombie3,3);
                if(zombie3Target != null && zombie3Target.Position.DistanceTo(zombie3.Position) >= 105f) { //Lost target cuz target has gone
                    zombie3Target = null;
                }
                if(zombie3Target != null && zombie3Target.Health <= 0) { //When target killed reset it
                    zombie3Target = null;
                }
                if(zombie3Target != null && zombie3Target != null) {
                    World.SetRelationshipBetweenGroups(Relationship.Hate, zombie3.RelationshipGroup, zombie3Target.RelationshipGroup); //Make zombie hate his target
                    DoZombieMoveActions(zombie3,zombie3Target); //Zombie make some actions like get off from armored vechile
                    //Make zombie kill targets
                    if(zombie3.Position.DistanceTo(zombie3Target.Position) <= 1f && !zombie3Target.IsInvincible) {
                        DoZombieAttackAction(zombie3,zombie3Target);
                    }
                    //If target in heli make zombie attach to bottom peds in this heli
                    if(zombie3Target.CurrentVehicle != null && zombie3Target.CurrentVehicle.ClassType == VehicleClass.Helicopters && zombie3.Position.DistanceTo(zombie3Target.GetOffsetInWorldCoords(new Vector3(0f,0f,-3f))) <= 8f && zombie3Target.CurrentVehicle.HeightAboveGround >= 4.5f) {
                        DoZombieHelicopterAttach(zombie3,zombie3Target.CurrentVehicle);
                    }
                    else
                    if(zombie3Target.CurrentVehicle != null && zombie3Target.CurrentVehicle.ClassType == VehicleClass.Helicopters && zombie3.Position.DistanceTo(zombie3Target.GetOffsetInWorldCoords(new Vector3(0f,0f,-3f))) <= 8f && zombie3Target.CurrentVehicle.HeightAboveGround < 4.5f) {
                        zombie3.Detach();
                    }
                }
                if(zombie3.Position.DistanceTo(Game.Player.Character.Position) >= 300f) { //If zombie far away from player delete it
                    zombie3.Delete(); zombie3 = null;
                }
                else
                if(zombie3.Health <= 0) { //If zombie killed free it so other zombies can spawn
                    zombie3.Detach();
                    zombie3.MarkAsNoLongerNeeded(); zombie3 = null;
                    totalZombiesAlive = totalZombiesAlive - 1;
                    totalZombiesKilled = totalZombiesKilled + 1;
                    DecreaseInfectedZoneSize();
                }
            }
            
            // Slot 4 runs on its own timer, so its updates can fall on different ticks from slot
            // 3's, depending on when each zombie spawned.
            if(zombie4 != null && zombie4Timer < Game.GameTime) { //Zombie 4 events
                zombie4Timer = Game.GameTime + 1000;
                if(zombie4Target == null) GetTargetForZombie(zombie4,4);
                if(zombie4Target != null && zombie4Target.Position.DistanceTo(zombie4.Position) >= 105f) { //Lost target cuz target has gone
                    zombie4Target = null;
                }
                if(zombie4Target != null && zombie4Target.Health <= 0) { //When target killed reset it
                    zombie4Target = null;
                }
                if(zombie4Target != null && zombie4Target != null) {
                    World.SetRelationshipBetweenGroups(Relationship.Hate, zombie4.RelationshipGroup, zombie4Target.RelationshipGroup); //Make zombie hate his target
                    DoZombieMoveActions(zombie4,zombie4Target); //Zombie make some actions like get off from armored vechile
                    //Make zombie kill targets
                    if(zombie4.Position.DistanceTo(zombie4Target.Position) <= 1f && !zombie4Target.IsInvincible) {
                        DoZombieAttackAction(zombie4,zombie4Target);
                    }
                    //If target in heli make zombie attach to bottom peds in this heli
                    if(zombie4Target.CurrentVehicle != null && zombie4Target.CurrentVehicle.ClassType == VehicleClass.Helicopters && zombie4.Position.DistanceTo(zombie4Target.GetOffsetInWorldCoords(new Vector3(0f,0f,-3f))) <= 8f && zombie4Target.CurrentVehicle.HeightAboveGround >= 4.5f) {
                        DoZombieHelicopterAttach(zombie4,zombie4Target.CurrentVehicle);
                    }
                    else
                    if(zombie4Target.CurrentVehicle != null && zombie4Target.CurrentVehicle.ClassType == VehicleClass.Helicopters && zombie4.Position.DistanceTo(zombie4Target.GetOffsetInWorldCoords(new Vector3(0f,0f,-3f))) <= 8f && zombie4Target.CurrentVehicle.HeightAboveGround < 4.5f) {
                        zombie4.Detach();
                    }
                }
                if(zombie4.Position.DistanceTo(Game.Player.Character.Position) >= 300f) { //If zombie far away from player delete it
                    zombie4.Delete(); zombie4 = null;
                }
                else
                if(zombie4.Health <= 0) { //If zombie killed free it so other zombies can spawn
                    zombie4.Detach();
                    zombie4.MarkAsNoLongerNeeded(); zombie4 = null;
                    totalZombiesAlive = totalZombiesAlive - 1;
                    totalZombiesKilled = totalZombiesKilled + 1;
                    DecreaseInfectedZoneSize();
                }
            }
            
            // Slot 5 kill example: with totalZombiesAlive at 20 and totalZombiesKilled at 7, a
            // death here leaves 19 and 8. The overlay drawn later in this same call already shows
            // the new numbers.
            if(zombie5 != null && zombie5Timer < Game.GameTime) { //Zombie 5 events
                zombie5Timer = Game.GameTime + 1000;
                if(zombie5Target == null) GetTargetForZombie(zombie5,5);
                if(zombie5Target != null && zombie5Target.Position.DistanceTo(zombie5.Position) >= 105f) { //Lost target cuz target has gone
                    zombie5Target = null;
                }
                if(zombie5Target != null && zombie5Target.Health <= 0) { //When target killed reset it
                    zombie5Target = null;
                }
                if(zombie5Target != null && zombie5Target != null) {
                    World.SetRelationshipBetweenGroups(Relationship.Hate, zombie5.RelationshipGroup, zombie5Target.RelationshipGroup); //Make zombie hate his target
                    DoZombieMoveActions(zombie5,zombie5Target); //Zombie make some actions like get off from armored vechile
                    //Make zombie kill targets
                    if(zombie5.Position.DistanceTo(zombie5Target.Position) <= 1f && !zombie5Target.IsInvincible) {
                        DoZombieAttackAction(zombie5,zombie5Target);
                    }
                    //If target in heli make zombie attach to bottom peds in this heli
                    if(zombie5Target.CurrentVehicle != null && zombie5Target.CurrentVehicle.ClassType == VehicleClass.Helicopters && zombie5.Position.DistanceTo(zombie5Target.GetOffsetInWorldCoords(new Vector3(0f,0f,-3f))) <= 8f && zombie5Target.CurrentVehicle.HeightAboveGround >= 4.5f) {
                        DoZombieHelicopterAttach(zombie5,zombie5Target.CurrentVehicle);
                    }
                    else
                    if(zombie5Target.CurrentVehicle != null && zombie5Target.CurrentVehicle.ClassType == VehicleClass.Helicopters && zombie5.Position.DistanceTo(zombie5Target.GetOffsetInWorldCoords(new Vector3(0f,0f,-3f))) <= 8f && zombie5Target.CurrentVehicle.HeightAboveGround < 4.5f) {
                        zombie5.Detach();
                    }
                }
                if(zombie5.Position.DistanceTo(Game.Player.Character.Position) >= 300f) { //If zombie far away from player delete it
                    zombie5.Delete(); zombie5 = null;
                }
                else
                if(zombie5.Health <= 0) { //If zombie killed free it so other zombies can spawn
                    zombie5.Detach();
                    zombie5.MarkAsNoLongerNeeded(); zombie5 = null;
                    totalZombiesAlive = totalZombiesAlive - 1;
                    totalZombiesKilled = totalZombiesKilled + 1;
                    DecreaseInfectedZoneSize();
                }
            }
            
            // Slot 6 stays idle until the spawn chain above assigns it. Its timer keeps its old
            // value in the meantime.
            if(zombie6 != null && zombie6Timer < Game.GameTime) { //Zombie 6 events
                zombie6Timer = Game.GameTime + 1000;
                if(zombie6Target == null) GetTargetForZombie(zombie6,6);
                if(zombie6Target != null && zombie6Target.Position.DistanceTo(zombie6.Position) >= 105f) { //Lost target cuz target has gone
                    zombie6Target = null;
                }
                if(zombie6Target != null && zombie6Target.Health <= 0) { //When target killed reset it
                    zombie6Target = null;
                }
                if(zombie6Target != null && zombie6Target != null) {
                    World.SetRelationshipBetweenGroups(Relationship.Hate, zombie6.RelationshipGroup, zombie6Target.RelationshipGroup); //Make zombie hate his target
                    DoZombieMoveActions(zombie6,zombie6Target); //Zombie make some actions like get off from armored vechile
                    //Make zombie kill targets
                    if(zombie6.Position.DistanceTo(zombie6Target.Position) <= 1f && !zombie6Target.IsInvincible) {
                        DoZombieAttackAction(zombie6,zombie6Target);
                    }
                    //If target in heli make zombie attach to bottom peds in this heli
                    if(zombie6Target.CurrentVehicle != null && zombie6Target.CurrentVehicle.ClassType == VehicleClass.Helicopters && zombie6.Position.DistanceTo(zombie6Target.GetOffsetInWorldCoords(new Vector3(0f,0f,-3f))) <= 8f && zombie6Target.CurrentVehicle.HeightAboveGround >= 4.5f) {
                        DoZombieHelicopterAttach(zombie6,zombie6Target.CurrentVehicle);
                    }
                    else
                    if(zombie6Target.CurrentVehicle != null && zombie6Target.CurrentVehicle.ClassType == VehicleClass.Helicopters && zombie6.Position.DistanceTo(zombie6Target.GetOffsetInWorldCoords(new Vector3(0f,0f,-3f))) <= 8f && zombie6Target.CurrentVehicle.HeightAboveGround < 4.5f) {
                        zombie6.Detach();
                    }
                }
                if(zombie6.Position.DistanceTo(Game.Player.Character.Position) >= 300f) { //If zombie far away from player delete it
                    zombie6.Delete(); zombie6 = null;
                }
                else
                if(zombie6.Health <= 0) { //If zombie killed free it so other zombies can spawn
                    zombie6.Detach();
                    zombie6.MarkAsNoLongerNeeded(); zombie6 = null;
                    totalZombiesAlive = totalZombiesAlive - 1;
                    totalZombiesKilled = totalZombiesKilled + 1;
                    DecreaseInfectedZoneSize();
                }
            }
            
            // Slot 7 target range: a target 104 m away is kept and chased. At 105 m it is dropped
            // before the action block, so the zombie does nothing toward it in this update.
            if(zombie7 != null && zombie7Timer < Game.GameTime) { //Zombie 7 events
                zombie7Timer = Game.GameTime + 1000;
                if(zombie7Target == null) GetTargetForZombie(zombie7,7);
                if(zombie7Target != null && zombie7Target.Position.DistanceTo(zombie7.Position) >= 105f) { //Lost target cuz target has gone
                    zombie7Target = null;
                }
                if(zombie7Target != null && zombie7Target.Health <= 0) { //When target killed reset it
                    zombie7Target = null;
                }
                if(zombie7Target != null && zombie7Target != null) {
                    World.SetRelationshipBetweenGroups(Relationship.Hate, zombie7.RelationshipGroup, zombie7Target.RelationshipGroup); //Make zombie hate his target
                    DoZombieMoveActions(zombie7,zombie7Target); //Zombie make some actions like get off from armored vechile
                    //Make zombie kill targets
                    if(zombie7.Position.DistanceTo(zombie7Target.Position) <= 1f && !zombie7Target.IsInvincible) {
                        DoZombieAttackAction(zombie7,zombie7Target);
                    }
                    //If target in heli make zombie attach to bottom peds in this heli
                    if(zombie7Target.CurrentVehicle != null && zombie7Target.CurrentVehicle.ClassType == VehicleClass.Helicopters && zombie7.Position.DistanceTo(zombie7Target.GetOffsetInWorldCoords(new Vector3(0f,0f,-3f))) <= 8f && zombie7Target.CurrentVehicle.HeightAboveGround >= 4.5f) {
                        DoZombieHelicopterAttach(zombie7,zombie7Target.CurrentVehicle);
                    }
                    else
                    if(zombie7Target.CurrentVehicle != null && zombie7Target.CurrentVehicle.ClassType == VehicleClass.Helicopters && zombie7.Position.DistanceTo(zombie7Target.GetOffsetInWorldCoords(new Vector3(0f,0f,-3f))) <= 8f && zombie7Target.CurrentVehicle.HeightAboveGround < 4.5f) {
                        zombie7.Detach();
                    }
                }
                if(zombie7.Position.DistanceTo(Game.Player.Character.Position) >= 300f) { //If zombie far away from player delete it
                    zombie7.Delete(); zombie7 = null;
                }
                else
                if(zombie7.Health <= 0) { //If zombie killed free it so other zombies can spawn
                    zombie7.Detach();
                    zombie7.MarkAsNoLongerNeeded(); zombie7 = null;
                    totalZombiesAlive = totalZombiesAlive - 1;
                    totalZombiesKilled = totalZombiesKilled + 1;
                    DecreaseInfectedZoneSize();
                }
            }
            
            // Slot 8 helicopter example: with the target 20 m up and the zombie 6 m from the point
            // 3 m under the target, 6 ≤ 8 and 20 ≥ 4.5, so DoZombieHelicopterAttach runs.
            if(zombie8 != null && zombie8Timer < Game.GameTime) { //Zombie 8 events
                zombie8Timer = Game.GameTime + 1000;
                if(zombie8Target == null) GetTargetForZombie(zombie8,8);
                if(zombie8Target != null && zombie8Target.Position.DistanceTo(zombie8.Position) >= 105f) { //Lost target cuz target has gone
                    zombie8Target = null;
                }
                if(zombie8Target != null && zombie8Target.Health <= 0) { //When target killed reset it
                    zombie8Target = null;
                }
                if(zombie8Target != null && zombie8Target != null) {
                    World.SetRelationshipBetweenGroups(Relationship.Hate, zombie8.RelationshipGroup, zombie8Target.RelationshipGroup); //Make zombie hate his target
                    DoZombieMoveActions(zombie8,zombie8Target); //Zombie make some actions like get off from armored vechile
                    //Make zombie kill targets
                    if(zombie8.Position.DistanceTo(zombie8Target.Position) <= 1f && !zombie8Target.IsInvincible) {
                        DoZombieAttackAction(zombie8,zombie8Target);
                    }
                    //If target in heli make zombie attach to bottom peds in this heli
                    if(zombie8Target.CurrentVehicle != null && zombie8Target.CurrentVehicle.ClassType == VehicleClass.Helicopters && zombie8.Position.DistanceTo(zombie8Target.GetOffsetInWorldCoords(new Vector3(0f,0f,-3f))) <= 8f && zombie8Target.CurrentVehicle.HeightAboveGround >= 4.5f) {
                        DoZombieHelicopterAttach(zombie8,zombie8Target.CurrentVehicle);
                    }
                    else
                    if(zombie8Target.CurrentVehicle != null && zombie8Target.CurrentVehicle.ClassType == VehicleClass.Helicopters && zombie8.Position.DistanceTo(zombie8Target.GetOffsetInWorldCoords(new Vector3(0f,0f,-3f))) <= 8f && zombie8Target.CurrentVehicle.HeightAboveGround < 4.5f) {
                        zombie8.Detach();
                    }
                }
                if(zombie8.Position.DistanceTo(Game.Player.Character.Position) >= 300f) { //If zombie far away from player delete it
                    zombie8.Delete(); zombie8 = null;
                }
                else
                if(zombie8.Health <= 0) { //If zombie killed free it so other zombies can spawn
                    zombie8.Detach();
                    zombie8.MarkAsNoLongerNeeded(); zombie8 = null;
                    totalZombiesAlive = totalZombiesAlive - 1;
                    totalZombiesKilled = totalZombiesKilled + 1;
                    DecreaseInfectedZoneSize();
                }
            }
            
            // In slot 9 the 300 m deletion is tested before health. A zombie that dies 300 m or
            // more from the player is therefore deleted without counting as a kill or lowering
            // totalZombiesAlive.
            if(zombie9 != null && zombie9Timer < Game.GameTime) { //Zombie 9 events
                zombie9Timer = Game.GameTime + 1000;
                if(zombie9Target == null) GetTargetForZombie(zombie9,9);
                if(zombie9Target != null && zombie9Target.Position.DistanceTo(zombie9.Position) >= 105f) { //Lost target cuz target has gone
                    zombie9Target = null;
                }
                if(zombie9Target != null && zombie9Target.Health <= 0) { //When target killed reset it
                    zombie9Target = null;
                }
                if(zombie9Target != null && zombie9Target != null) {
                    World.SetRelationshipBetweenGroups(Relationship.Hate, zombie9.RelationshipGroup, zombie9Target.RelationshipGroup); //Make zombie hate his target
                    DoZombieMoveActions(zombie9,zombie9Target); //Zombie make some actions like get off from armored vechile
                    //Make zombie kill targets
                    if(zombie9.Position.DistanceTo(zombie9Target.Position) <= 1f && !zombie9Target.IsInvincible) {
                        DoZombieAttackAction(zombie9,zombie9Target);
                    }
                    //If target in heli make zombie attach to bottom peds in this heli
                    if(zombie9Target.CurrentVehicle != null && zombie9Target.CurrentVehicle.ClassType == VehicleClass.Helicopters && zombie9.Position.DistanceTo(zombie9Target.GetOffsetInWorldCoords(new Vector3(0f,0f,-3f))) <= 8f && zombie9Target.CurrentVehicle.HeightAboveGround >= 4.5f) {
                        DoZombieHelicopterAttach(zombie9,zombie9Target.CurrentVehicle);
                    }
                    else
                    if(zombie9Target.CurrentVehicle != null && zombie9Target.CurrentVehicle.ClassType == VehicleClass.Helicopters && zombie9.Position.DistanceTo(zombie9Target.GetOffsetInWorldCoords(new Vector3(0f,0f,-3f))) <= 8f && zombie9Target.CurrentVehicle.HeightAboveGround < 4.5f) {
                        zombie9.Detach();
                    }
                }
                if(zombie9.Position.DistanceTo(Game.Player.Character.Position) >= 300f) { //If zombie far away from player delete it
                    zombie9.Delete(); zombie9 = null;
                }
                else
                if(zombie9.Health <= 0) { //If zombie killed free it so other zombies can spawn
                    zombie9.Detach();
                    zombie9.MarkAsNoLongerNeeded(); zombie9 = null;
                    totalZombiesAlive = totalZombiesAlive - 1;
                    totalZombiesKilled = totalZombiesKilled + 1;
                    DecreaseInfectedZoneSize();
                }
            }
            
            // Slot 10 is the highest slot a pool of 10 ever reaches in realistic mode. Any slot
            // above it is only used with a larger pool or in infinity mode.
            if(zombie10 != null && zombie10Timer < Game.GameTime) { //Zombie 10 events
                zombie10Timer = Game.GameTime + 1000;
                if(zombie10Target == null) GetTargetForZombie(zombie10,10);
                if(zombie10Target != null && zombie10Target.Position.DistanceTo(zombie10.Position) >= 105f) { //Lost target cuz target has gone
                    zombie10Target = null;
                }
                if(zombie10Target != null && zombie10Target.Health <= 0) { //When target killed reset it
                    zombie10Target = null;
                }
                if(zombie10Target != null && zombie10Target != null) {
                    World.SetRelationshipBetweenGroups(Relationship.Hate, zombie10.RelationshipGroup, zombie10Target.RelationshipGroup); //Make zombie hate his target
                    DoZombieMoveActions(zombie10,zombie10Target); //Zombie make some actions like get off from armored vechile
                    //Make zombie kill targets
                    if(zombie10.Position.DistanceTo(zombie10Target.Position) <= 1f && !zombie10Target.IsInvincible) {
                        DoZombieAttackAction(zombie10,zombie10Target);
                    }
                    //If target in heli make zombie attach to bottom peds in this heli
                    if(zombie10Target.CurrentVehicle != null && zombie10Target.CurrentVehicle.ClassType == VehicleClass.Helicopters && zombie10.Position.DistanceTo(zombie10Target.GetOffsetInWorldCoords(new Vector3(0f,0f,-3f))) <= 8f && zombie10Target.CurrentVehicle.HeightAboveGround >= 4.5f) {
                        DoZombieHelicopterAttach(zombie10,zombie10Target.CurrentVehicle);
                    }
                    else
                    if(zombie10Target.CurrentVehicle != null && zombie10Target.CurrentVehicle.ClassType == VehicleClass.Helicopters && zombie10.Position.DistanceTo(zombie10Target.GetOffsetInWorldCoords(new Vector3(0f,0f,-3f))) <= 8f && zombie10Target.CurrentVehicle.HeightAboveGround < 4.5f) {
                        zombie10.Detach();
                    }
                }
                if(zombie10.Position.DistanceTo(Game.Player.Character.Position) >= 300f) { //If zombie far away from player delete it
                    zombie10.Delete(); zombie10 = null;
                }
                else
                if(zombie10.Health <= 0) { //If zombie killed free it so other zombies can spawn
                    zombie10.Detach();
                    zombie10.MarkAsNoLongerNeeded(); zombie10 = null;
                    totalZombiesAlive = totalZombiesAlive - 1;
                    totalZombiesKilled = totalZombiesKilled + 1;
                    DecreaseInfectedZoneSize();
                }
            }
            
            // Slot 11 attack example: with zombie11 0.8 m from a target that is not invincible,
            // DoZombieAttackAction runs. At 1.2 m it does not, and only DoZombieMoveActions acts.
            if(zombie11 != null && zombie11Timer < Game.GameTime) { //Zombie 11 events
                zombie11Timer = Game.GameTime + 1000;
                if(zombie11Target == null) GetTargetForZombie(zombie11,11);
                if(zombie11Target != null && zombie11Target.Position.DistanceTo(zombie11.Position) >= 105f) { //Lost target cuz target has gone
                    zombie11Target = null;
                }
                if(zombie11Target != null && zombie11Target.Health <= 0) { //When target killed reset it
                    zombie11Target = null;
                }
                if(zombie11Target != null && zombie11Target != null) {
                    World.SetRelationshipBetweenGroups(Relationship.Hate, zombie11.RelationshipGroup, zombie11Target.RelationshipGroup); //Make zombie hate his target
                    DoZombieMoveActions(zombie11,zombie11Target); //Zombie make some actions like get off from armored vechile
                    //Make zombie kill targets
                    if(zombie11.Position.DistanceTo(zombie11Target.Position) <= 1f && !zombie11Target.IsInvincible) {
                        DoZombieAttackAction(zombie11,zombie11Target);
                    }
                    //If target in heli make zombie attach to bottom peds in this heli
                    if(zombie11Target.CurrentVehicle != null && zombie11Target.CurrentVehicle.ClassType == VehicleClass.Helicopters && zombie11.Position.DistanceTo(zombie11Target.GetOffsetInWorldCoords(new Vector3(0f,0f,-3f))) <= 8f && zombie11Target.CurrentVehicle.HeightAboveGround >= 4.5f) {
                        DoZombieHelicopterAttach(zombie11,zombie11Target.CurrentVehicle);
                    }
                    else
                    if(zombie11Target.CurrentVehicle != null && zombie11Target.CurrentVehicle.ClassType == VehicleClass.Helicopters && zombie11.Position.DistanceTo(zombie11Target.GetOffsetInWorldCoords(new Vector3(0f,0f,-3f))) <= 8f && zombie11Target.CurrentVehicle.HeightAboveGround < 4.5f) {
                        zombie11.Detach();
                    }
                }
                if(zombie11.Position.DistanceTo(Game.Player.Character.Position) >= 300f) { //If zombie far away from player delete it
                    zombie11.Delete(); zombie11 = null;
                }
                else
                if(zombie11.Health <= 0) { //If zombie killed free it so other zombies can spawn
                    zombie11.Detach();
                    zombie11.MarkAsNoLongerNeeded(); zombie11 = null;
                    totalZombiesAlive = totalZombiesAlive - 1;
                    totalZombiesKilled = totalZombiesKilled + 1;
                    DecreaseInfectedZoneSize();
                }
            }
            
            // Once slot 12's target is dropped for distance or death, the next update a second
            // later calls GetTargetForZombie again. The zombie can therefore change target at most
            // once a second.
            if(zombie12 != null && zombie12Timer < Game.GameTime) { //Zombie 12 events
                zombie12Timer = Game.GameTime + 1000;
                if(zombie12Target == null) GetTargetForZombie(zombie12,12);
                if(zombie12Target != null && zombie12Target.Position.DistanceTo(zombie12.Position) >= 105f) { //Lost target cuz target has gone
                    zombie12Target = null;
                }
                if(zombie12Target != null && zombie12Target.Health <= 0) { //When target killed reset it
                    zombie12Target = null;
                }
                if(zombie12Target != null && zombie12Target != null) {
                    World.SetRelationshipBetweenGroups(Relationship.Hate, zombie12.RelationshipGroup, zombie12Target.RelationshipGroup); //Make zombie hate his target
                    DoZombieMoveActions(zombie12,zombie12Target); //Zombie make some actions like get off from armored vechile
                    //Make zombie kill targets
                    if(zombie12.Position.DistanceTo(zombie12Target.Position) <= 1f && !zombie12Target.IsInvincible) {
                        DoZombieAttackAction(zombie12,zombie12Target);
                    }
                    //If target in heli make zombie attach to bottom peds in this heli
                    if(zombie12Target.CurrentVehicle != null && zombie12Target.CurrentVehicle.ClassType == VehicleClass.Helicopters && zombie12.Position.DistanceTo(zombie12Target.GetOffsetInWorldCoords(new Vector3(0f,0f,-3f))) <= 8f && zombie12Target.CurrentVehicle.HeightAboveGround >= 4.5f) {
                        DoZombieHelicopterAttach(zombie12,zombie12Target.CurrentVehicle);
                    }
                    else
                    if(zombie12Target.CurrentVehicle != null && zombie12Target.CurrentVehicle.ClassType == VehicleClass.Helicopters && zombie12.Position.DistanceTo(zombie12Target.GetOffsetInWorldCoords(new Vector3(0f,0f,-3f))) <= 8f && zombie12Target.CurrentVehicle.HeightAboveGround < 4.5f) {
                        zombie12.Detach();
                    }
                }
                if(zombie12.Position.DistanceTo(Game.Player.Character.Position) >= 300f) { //If zombie far away from player delete it
                    zombie12.Delete(); zombie12 = null;
                }
                else
                if(zombie12.Health <= 0) { //If zombie killed free it so other zombies can spawn
                    zombie12.Detach();
                    zombie12.MarkAsNoLongerNeeded(); zombie12 = null;
                    totalZombiesAlive = totalZombiesAlive - 1;
                    totalZombiesKilled = totalZombiesKilled + 1;
                    DecreaseInfectedZoneSize();
                }
            }
            
            // Slot 13's two helicopter branches share every test except height. One of them
            // applies in an update, or neither when the target is not in a helicopter or the
            // zombie is more than 8 m from the point under it.
            if(zombie13 != null && zombie13Timer < Game.GameTime) { //Zombie 13 events
                zombie13Timer = Game.GameTime + 1000;
                if(zombie13Target == null) GetTargetForZombie(zombie13,13);
                if(zombie13Target != null && zombie13Target.Position.DistanceTo(zombie13.Position) >= 105f) { //Lost target cuz target has gone
                    zombie13Target = null;
                }
                if(zombie13Target != null && zombie13Target.Health <= 0) { //When target killed reset it
                    zombie13Target = null;
                }
                if(zombie13Target != null && zombie13Target != null) {
                    World.SetRelationshipBetweenGroups(Relationship.Hate, zombie13.RelationshipGroup, zombie13Target.RelationshipGroup); //Make zombie hate his target
                    DoZombieMoveActions(zombie13,zombie13Target); //Zombie make some actions like get off from armored vechile
                    //Make zombie kill targets
                    if(zombie13.Position.DistanceTo(zombie13Target.Position) <= 1f && !zombie13Target.IsInvincible) {
                        DoZombieAttackAction(zombie13,zombie13Target);
                    }
                    //If target in heli make zombie attach to bottom peds in this heli
                    if(zombie13Target.CurrentVehicle != null && zombie13Target.CurrentVehicle.ClassType == VehicleClass.Helicopters && zombie13.Position.DistanceTo(zombie13Target.GetOffsetInWorldCoords(new Vector3(0f,0f,-3f))) <= 8f && zombie13Target.CurrentVehicle.HeightAboveGround >= 4.5f) {
                        DoZombieHelicopterAttach(zombie13,zombie13Target.CurrentVehicle);
                    }
                    else
                    if(zombie13Target.CurrentVehicle != null && zombie13Target.CurrentVehicle.ClassType == VehicleClass.Helicopters && zombie13.Position.DistanceTo(zombie13Target.GetOffsetInWorldCoords(new Vector3(0f,0f,-3f))) <= 8f && zombie13Target.CurrentVehicle.HeightAboveGround < 4.5f) {
                        zombie13.Detach();
                    }
                }
                if(zombie13.Position.DistanceTo(Game.Player.Character.Position) >= 300f) { //If zombie far away from player delete it
                    zombie13.Delete(); zombie13 = null;
                }
                else
                if(zombie13.Health <= 0) { //If zombie killed free it so other zombies can spawn
                    zombie13.Detach();
                    zombie13.MarkAsNoLongerNeeded(); zombie13 = null;
                    totalZombiesAlive = totalZombiesAlive - 1;
                    totalZombiesKilled = totalZombiesKilled + 1;
                    DecreaseInfectedZoneSize();
                }
            }
            
            // Slot 14 landing example: a helicopter 3 m above ground, with the zombie 5 m from the
            // point under the target, fails 3 ≥ 4.5 but passes 3 < 4.5, so the zombie is detached.
            if(zombie14 != null && zombie14Timer < Game.GameTime) { //Zombie 14 events
                zombie14Timer = Game.GameTime + 1000;
                if(zombie14Target == null) GetTargetForZombie(zombie14,14);
                if(zombie14Target != null && zombie14Target.Position.DistanceTo(zombie14.Position) >= 105f) { //Lost target cuz target has gone
                    zombie14Target = null;
                }
                if(zombie14Target != null && zombie14Target.Health <= 0) { //When target killed reset it
                    zombie14Target = null;
                }
                if(zombie14Target != null && zombie14Target != null) {
                    World.SetRelationshipBetweenGroups(Relationship.Hate, zombie14.RelationshipGroup, zombie14Target.RelationshipGroup); //Make zombie hate his target
                    DoZombieMoveActions(zombie14,zombie14Target); //Zombie make some actions like get off from armored vechile
                    //Make zombie kill targets
                    if(zombie14.Position.DistanceTo(zombie14Target.Position) <= 1f && !zombie14Target.IsInvincible) {
                        DoZombieAttackAction(zombie14,zombie14Target);
                    }
                    //If target in heli make zombie attach to bottom peds in this heli
                    if(zombie14Target.CurrentVehicle != null && zombie14Target.CurrentVehicle.ClassType == VehicleClass.Helicopters && zombie14.Position.DistanceTo(zombie14Target.GetOffsetInWorldCoords(new Vector3(0f,0f,-3f))) <= 8f && zombie14Target.CurrentVehicle.HeightAboveGround >= 4.5f) {
                        DoZombieHelicopterAttach(zombie14,zombie14Target.CurrentVehicle);
                    }
                    else
                    if(zombie14Target.CurrentVehicle != null && zombie14Target.CurrentVehicle.ClassType == VehicleClass.Helicopters && zombie14.Position.DistanceTo(zombie14Target.GetOffsetInWorldCoords(new Vector3(0f,0f,-3f))) <= 8f && zombie14Target.CurrentVehicle.HeightAboveGround < 4.5f) {
                        zombie14.Detach();
                    }
                }
                if(zombie14.Position.DistanceTo(Game.Player.Character.Position) >= 300f) { //If zombie far away from player delete it
                    zombie14.Delete(); zombie14 = null;
                }
                else
                if(zombie14.Health <= 0) { //If zombie killed free it so other zombies can spawn
                    zombie14.Detach();
                    zombie14.MarkAsNoLongerNeeded(); zombie14 = null;
                    totalZombiesAlive = totalZombiesAlive - 1;
                    totalZombiesKilled = totalZombiesKilled + 1;
                    DecreaseInfectedZoneSize();
                }
            }
            
            // A slot 15 zombie with Health at 0 or below that is within 300 m is detached,
            // released and counted. The slot is then set to null so the next spawn attempt can use
            // it.
            if(zombie15 != null && zombie15Timer < Game.GameTime) { //Zombie 15 events
                zombie15Timer = Game.GameTime + 1000;
                if(zombie15Target == null) GetTargetForZombie(zombie15,15);
                if(zombie15Target != null && zombie15Target.Position.DistanceTo(zombie15.Position) >= 105f) { //Lost target cuz target has gone
                    zombie15Target = null;
                }
                if(zombie15Target != null && zombie15Target.Health <= 0) { //When target killed reset it
                    zombie15Target = null;
                }
                if(zombie15Target != null && zombie15Target != null) {
                    World.SetRelationshipBetweenGroups(Relationship.Hate, zombie15.RelationshipGroup, zombie15Target.RelationshipGroup); //Make zombie hate his target
                    DoZombieMoveActions(zombie15,zombie15Target); //Zombie make some actions like get off from armored vechile
                    //Make zombie kill targets
                    if(zombie15.Position.DistanceTo(zombie15Target.Position) <= 1f && !zombie15Target.IsInvincible) {
                        DoZombieAttackAction(zombie15,zombie15Target);
                    }
                    //If target in heli make zombie attach to bottom peds in this heli
                    if(zombie15Target.CurrentVehicle != null && zombie15Target.CurrentVehicle.ClassType == VehicleClass.Helicopters && zombie15.Position.DistanceTo(zombie15Target.GetOffsetInWorldCoords(new Vector3(0f,0f,-3f))) <= 8f && zombie15Target.CurrentVehicle.HeightAboveGround >= 4.5f) {
                        DoZombieHelicopterAttach(zombie15,zombie15Target.CurrentVehicle);
                    }
                    else
                    if(zombie15Target.CurrentVehicle != null && zombie15Target.CurrentVehicle.ClassType == VehicleClass.Helicopters && zombie15.Position.DistanceTo(zombie15Target.GetOffsetInWorldCoords(new Vector3(0f,0f,-3f))) <= 8f && zombie15Target.CurrentVehicle.HeightAboveGround < 4.5f) {
                        zombie15.Detach();
                    }
                }
                if(zombie15.Position.DistanceTo(Game.Player.Character.Position) >= 300f) { //If zombie far away from player delete it
                    zombie15.Delete(); zombie15 = null;
                }
                else
                if(zombie15.Health <= 0) { //If zombie killed free it so other zombies can spawn
                    zombie15.Detach();
                    zombie15.MarkAsNoLongerNeeded(); zombie15 = null;
                    totalZombiesAlive = totalZombiesAlive - 1;
                    totalZombiesKilled = totalZombiesKilled + 1;
                    DecreaseInfectedZoneSize();
                }
            }
            
            // Slot 16 in realistic mode: with totalZombiesAlive at 16 and slots 1 to 15 busy, a
            // free slot 16 qualifies. After any one kill the count is 15, and slot 16 no longer
            // qualifies once it is emptied.
            if(zombie16 != null && zombie16Timer < Game.GameTime) { //Zombie 16 events
                zombie16Timer = Game.GameTime + 1000;
                if(zombie16Target == null) GetTargetForZombie(zombie16,16);
                if(zombie16Target != null && zombie16Target.Position.DistanceTo(zombie16.Position) >= 105f) { //Lost target cuz target has gone
                    zombie16Target = null;
                }
                if(zombie16Target != null && zombie16Target.Health <= 0) { //When target killed reset it
                    zombie16Target = null;
                }
                if(zombie16Target != null && zombie16Target != null) {
                    World.SetRelationshipBetweenGroups(Relationship.Hate, zombie16.RelationshipGroup, zombie16Target.RelationshipGroup); //Make zombie hate his target
                    DoZombieMoveActions(zombie16,zombie16Target); //Zombie make some actions like get off from armored vechile
                    //Make zombie kill targets
                    if(zombie16.Position.DistanceTo(zombie16Target.Position) <= 1f && !zombie16Target.IsInvincible) {
                        DoZombieAttackAction(zombie16,zombie16Target);
                    }
                    //If target in heli make zombie attach to bottom peds in this heli
                    if(zombie16Target.CurrentVehicle != null && zombie16Target.CurrentVehicle.ClassType == VehicleClass.Helicopters && zombie16.Position.DistanceTo(zombie16Target.GetOffsetInWorldCoords(new Vector3(0f,0f,-3f))) <= 8f && zombie16Target.CurrentVehicle.HeightAboveGround >= 4.5f) {
                        DoZombieHelicopterAttach(zombie16,zombie16Target.CurrentVehicle);
                    }
                    else
                    if(zombie16Target.CurrentVehicle != null && zombie16Target.CurrentVehicle.ClassType == VehicleClass.Helicopters && zombie16.Position.DistanceTo(zombie16Target.GetOffsetInWorldCoords(new Vector3(0f,0f,-3f))) <= 8f && zombie16Target.CurrentVehicle.HeightAboveGround < 4.5f) {
                        zombie16.Detach();
                    }
                }
                if(zombie16.Position.DistanceTo(Game.Player.Character.Position) >= 300f) { //If zombie far away from player delete it
                    zombie16.Delete(); zombie16 = null;
                }
                else
                if(zombie16.Health <= 0) { //If zombie killed free it so other zombies can spawn
                    zombie16.Detach();
                    zombie16.MarkAsNoLongerNeeded(); zombie16 = null;
                    totalZombiesAlive = totalZombiesAlive - 1;
                    totalZombiesKilled = totalZombiesKilled + 1;
                    DecreaseInfectedZoneSize();
                }
            }
            
            // Slot 17's relationship call sets Hate toward whatever group the current target
            // belongs to, so a target outside humanGroup is handled the same way.
            if(zombie17 != null && zombie17Timer < Game.GameTime) { //Zombie 17 events
                zombie17Timer = Game.GameTime + 1000;
                if(zombie17Target == null) GetTargetForZombie(zombie17,17);
                if(zombie17Target != null && zombie17Target.Position.DistanceTo(zombie17.Position) >= 105f) { //Lost target cuz target has gone
                    zombie17Target = null;
                }
                if(zombie17Target != null && zombie17Target.Health <= 0) { //When target killed reset it
                    zombie17Target = null;
                }
                if(zombie17Target != null && zombie17Target != null) {
                    World.SetRelationshipBetweenGroups(Relationship.Hate, zombie17.RelationshipGroup, zombie17Target.RelationshipGroup); //Make zombie hate his target
                    DoZombieMoveActions(zombie17,zombie17Target); //Zombie make some actions like get off from armored vechile
                    //Make zombie kill targets
                    if(zombie17.Position.DistanceTo(zombie17Target.Position) <= 1f && !zombie17Target.IsInvincible) {
                        DoZombieAttackAction(zombie17,zombie17Target);
                    }
                    //If target in heli make zombie attach to bottom peds in this heli
                    if(zombie17Target.CurrentVehicle != null && zombie17Target.CurrentVehicle.ClassType == VehicleClass.Helicopters && zombie17.Position.DistanceTo(zombie17Target.GetOffsetInWorldCoords(new Vector3(0f,0f,-3f))) <= 8f && zombie17Target.CurrentVehicle.HeightAboveGround >= 4.5f) {
                        DoZombieHelicopterAttach(zombie17,zombie17Target.CurrentVehicle);
                    }
                    else
                    if(zombie17Target.CurrentVehicle != null && zombie17Target.CurrentVehicle.ClassType == VehicleClass.Helicopters && zombie17.Position.DistanceTo(zombie17Target.GetOffsetInWorldCoords(new Vector3(0f,0f,-3f))) <= 8f && zombie17Target.CurrentVehicle.HeightAboveGround < 4.5f) {
                        zombie17.Detach();
                    }
                }
                if(zombie17.Position.DistanceTo(Game.Player.Character.Position) >= 300f) { //If zombie far away from player delete it
                    zombie17.Delete(); zombie17 = null;
                }
                else
                if(zombie17.Health <= 0) { //If zombie killed free it so other zombies can spawn
                    zombie17.Detach();
                    zombie17.MarkAsNoLongerNeeded(); zombie17 = null;
                    totalZombiesAlive = totalZombiesAlive - 1;
                    totalZombiesKilled = totalZombiesKilled + 1;
                    DecreaseInfectedZoneSize();
                }
            }
            
            // A slot 18 zombie left more than 300 m behind a moving player is deleted. In infinity
            // mode the freed slot can then be refilled near the camera by a later attempt.
            if(zombie18 != null && zombie18Timer < Game.GameTime) { //Zombie 18 events
                zombie18Timer = Game.GameTime + 1000;
                if(zombie18Target == null) GetTargetForZombie(zombie18,18);
                if(zombie18Target != null && zombie18Target.Position.DistanceTo(zombie18.Position) >= 105f) { //Lost target cuz target has gone
                    zombie18Target = null;
                }
                if(zombie18Target != null && zombie18Target.Health <= 0) { //When target killed reset it
                    zombie18Target = null;
                }
                if(zombie18Target != null && zombie18Target != null) {
                    World.SetRelationshipBetweenGroups(Relationship.Hate, zombie18.RelationshipGroup, zombie18Target.RelationshipGroup); //Make zombie hate his target
                    DoZombieMoveActions(zombie18,zombie18Target); //Zombie make some actions like get off from armored vechile
                    //Make zombie kill targets
                    if(zombie18.Position.DistanceTo(zombie18Target.Position) <= 1f && !zombie18Target.IsInvincible) {
                        DoZombieAttackAction(zombie18,zombie18Target);
                    }
                    //If target in heli make zombie attach to bottom peds in this heli
                    if(zombie18Target.CurrentVehicle != null && zombie18Target.CurrentVehicle.ClassType == VehicleClass.Helicopters && zombie18.Position.DistanceTo(zombie18Target.GetOffsetInWorldCoords(new Vector3(0f,0f,-3f))) <= 8f && zombie18Target.CurrentVehicle.HeightAboveGround >= 4.5f) {
                        DoZombieHelicopterAttach(zombie18,zombie18Target.CurrentVehicle);
                    }
                    else
                    if(zombie18Target.CurrentVehicle != null && zombie18Target.CurrentVehicle.ClassType == VehicleClass.Helicopters && zombie18.Position.DistanceTo(zombie18Target.GetOffsetInWorldCoords(new Vector3(0f,0f,-3f))) <= 8f && zombie18Target.CurrentVehicle.HeightAboveGround < 4.5f) {
                        zombie18.Detach();
                    }
                }
                if(zombie18.Position.DistanceTo(Game.Player.Character.Position) >= 300f) { //If zombie far away from player delete it
                    zombie18.Delete(); zombie18 = null;
                }
                else
                if(zombie18.Health <= 0) { //If zombie killed free it so other zombies can spawn
                    zombie18.Detach();
                    zombie18.MarkAsNoLongerNeeded(); zombie18 = null;
                    totalZombiesAlive = totalZombiesAlive - 1;
                    totalZombiesKilled = totalZombiesKilled + 1;
                    DecreaseInfectedZoneSize();
                }
            }
            
            // In slot 19, every read of zombie19 happens after the guard, and the ped is set to
            // null only in the last two branches. Every earlier line in the block therefore sees a
            // non-null ped.
            if(zombie19 != null && zombie19Timer < Game.GameTime) { //Zombie 19 events
                zombie19Timer = Game.GameTime + 1000;
                if(zombie19Target == null) GetTargetForZombie(zombie19,19);
                if(zombie19Target != null && zombie19Target.Position.DistanceTo(zombie19.Position) >= 105f) { //Lost target cuz target has gone
                    zombie19Target = null;
                }
                if(zombie19Target != null && zombie19Target.Health <= 0) { //When target killed reset it
                    zombie19Target = null;
                }
                if(zombie19Target != null && zombie19Target != null) {
                    World.SetRelationshipBetweenGroups(Relationship.Hate, zombie19.RelationshipGroup, zombie19Target.RelationshipGroup); //Make zombie hate his target
                    DoZombieMoveActions(zombie19,zombie19Target); //Zombie make some actions like get off from armored vechile
                    //Make zombie kill targets
                    if(zombie19.Position.DistanceTo(zombie19Target.Position) <= 1f && !zombie19Target.IsInvincible) {
                        DoZombieAttackAction(zombie19,zombie19Target);
                    }
                    //If target in heli make zombie attach to bottom peds in this heli
                    if(zombie19Target.CurrentVehicle != null && zombie19Target.CurrentVehicle.ClassType == VehicleClass.Helicopters && zombie19.Position.DistanceTo(zombie19Target.GetOffsetInWorldCoords(new Vector3(0f,0f,-3f))) <= 8f && zombie19Target.CurrentVehicle.HeightAboveGround >= 4.5f) {
                        DoZombieHelicopterAttach(zombie19,zombie19Target.CurrentVehicle);
                    }
                    else
                    if(zombie19Target.CurrentVehicle != null && zombie19Target.CurrentVehicle.ClassType == VehicleClass.Helicopters && zombie19.Position.DistanceTo(zombie19Target.GetOffsetInWorldCoords(new Vector3(0f,0f,-3f))) <= 8f && zombie19Target.CurrentVehicle.HeightAboveGround < 4.5f) {
                        zombie19.Detach();
                    }
                }
                if(zombie19.Position.DistanceTo(Game.Player.Character.Position) >= 300f) { //If zombie far away from player delete it
                    zombie19.Delete(); zombie19 = null;
                }
                else
                if(zombie19.Health <= 0) { //If zombie killed free it so other zombies can spawn
                    zombie19.Detach();
                    zombie19.MarkAsNoLongerNeeded(); zombie19 = null;
                    totalZombiesAlive = totalZombiesAlive - 1;
                    totalZombiesKilled = totalZombiesKilled + 1;
                    DecreaseInfectedZoneSize();
                }
            }
            
            // With a pool of exactly 20 in realistic mode, slot 20 is the highest slot that can
            // hold a zombie. Once one zombie dies and the pool is 19, slot 20 cannot be refilled.
            if(zombie20 != null && zombie20Timer < Game.GameTime) { //Zombie 20 events
                zombie20Timer = Game.GameTime + 1000;
                if(zombie20Target == null) GetTargetForZombie(zombie20,20);
                if(zombie20Target != null && zombie20Target.Position.DistanceTo(zombie20.Position) >= 105f) { //Lost target cuz target has gone
                    zombie20Target = null;
                }
                if(zombie20Target != null && zombie20Target.Health <= 0) { //When target killed reset it
                    zombie20Target = null;
                }
                if(zombie20Target != null && zombie20Target != null) {
                    World.SetRelationshipBetweenGroups(Relationship.Hate, zombie20.RelationshipGroup, zombie20Target.RelationshipGroup); //Make zombie hate his target
                    DoZombieMoveActions(zombie20,zombie20Target); //Zombie make some actions like get off from armored vechile
                    //Make zombie kill targets
                    if(zombie20.Position.DistanceTo(zombie20Target.Position) <= 1f && !zombie20Target.IsInvincible) {
                        DoZombieAttackAction(zombie20,zombie20Target);
                    }
                    //If target in heli make zombie attach to bottom peds in this heli
                    if(zombie20Target.CurrentVehicle != null && zombie20Target.CurrentVehicle.ClassType == VehicleClass.Helicopters && zombie20.Position.DistanceTo(zombie20Target.GetOffsetInWorldCoords(new Vector3(0f,0f,-3f))) <= 8f && zombie20Target.CurrentVehicle.HeightAboveGround >= 4.5f) {
                        DoZombieHelicopterAttach(zombie20,zombie20Target.CurrentVehicle);
                    }
                    else
                    if(zombie20Target.CurrentVehicle != null && zombie20Target.CurrentVehicle.ClassType == VehicleClass.Helicopters && zombie20.Position.DistanceTo(zombie20Target.GetOffsetInWorldCoords(new Vector3(0f,0f,-3f))) <= 8f && zombie20Target.CurrentVehicle.HeightAboveGround < 4.5f) {
                        zombie20.Detach();
                    }
                }
                if(zombie20.Position.DistanceTo(Game.Player.Character.Position) >= 300f) { //If zombie far away from player delete it
                    zombie20.Delete(); zombie20 = null;
                }
                else
                if(zombie20.Health <= 0) { //If zombie killed free it so other zombies can spawn
                    zombie20.Detach();
                    zombie20.MarkAsNoLongerNeeded(); zombie20 = null;
                    totalZombiesAlive = totalZombiesAlive - 1;
                    totalZombiesKilled = totalZombiesKilled + 1;
                    DecreaseInfectedZoneSize();
                }
            }
            
            // zombie21Target is not cleared when the slot's ped is deleted or dies in this block.
            // A new zombie spawned into slot 21 therefore starts with the old target if that
            // target is still alive and within 105 m.
            if(zombie21 != null && zombie21Timer < Game.GameTime) { //Zombie 21 events
                zombie21Timer = Game.GameTime + 1000;
                if(zombie21Target == null) GetTargetForZombie(zombie21,21);
                if(zombie21Target != null && zombie21Target.Position.DistanceTo(zombie21.Position) >= 105f) { //Lost target cuz target has gone
                    zombie21Target = null;
                }
                if(zombie21Target != null && zombie21Target.Health <= 0) { //When target killed reset it
                    zombie21Target = null;
                }
                if(zombie21Target != null && zombie21Target != null) {
                    World.SetRelationshipBetweenGroups(Relationship.Hate, zombie21.RelationshipGroup, zombie21Target.RelationshipGroup); //Make zombie hate his target
                    DoZombieMoveActions(zombie21,zombie21Target); //Zombie make some actions like get off from armored vechile
                    //Make zombie kill targets
                    if(zombie21.Position.DistanceTo(zombie21Target.Position) <= 1f && !zombie21Target.IsInvincible) {
                        DoZombieAttackAction(zombie21,zombie21Target);
                    }
                    //If target in heli make zombie attach to bottom peds in this heli
                    if(zombie21Target.CurrentVehicle != null && zombie21Target.CurrentVehicle.ClassType == VehicleClass.Helicopters && zombie21.Position.DistanceTo(zombie21Target.GetOffsetInWorldCoords(new Vector3(0f,0f,-3f))) <= 8f && zombie21Target.CurrentVehicle.HeightAboveGround >= 4.5f) {
                        DoZombieHelicopterAttach(zombie21,zombie21Target.CurrentVehicle);
                    }
                    else
                    if(zombie21Target.CurrentVehicle != null && zombie21Target.CurrentVehicle.ClassType == VehicleClass.Helicopters && zombie21.Position.DistanceTo(zombie21Target.GetOffsetInWorldCoords(new Vector3(0f,0f,-3f))) <= 8f && zombie21Target.CurrentVehicle.HeightAboveGround < 4.5f) {
                        zombie21.Detach();
                    }
                }
                if(zombie21.Position.DistanceTo(Game.Player.Character.Position) >= 300f) { //If zombie far away from player delete it
                    zombie21.Delete(); zombie21 = null;
                }
                else
                if(zombie21.Health <= 0) { //If zombie killed free it so other zombies can spawn
                    zombie21.Detach();
                    zombie21.MarkAsNoLongerNeeded(); zombie21 = null;
                    totalZombiesAlive = totalZombiesAlive - 1;
                    totalZombiesKilled = totalZombiesKilled + 1;
                    DecreaseInfectedZoneSize();
                }
            }
            
            // Slot 22's target loss is measured in 3D, so the height of a target on a roof or in a
            // helicopter counts toward the 105 m limit.
            if(zombie22 != null && zombie22Timer < Game.GameTime) { //Zombie 22 events
                zombie22Timer = Game.GameTime + 1000;
                if(zombie22Target == null) GetTargetForZombie(zombie22,22);
                if(zombie22Target != null && zombie22Target.Position.DistanceTo(zombie22.Position) >= 105f) { //Lost target cuz target has gone
                    zombie22Target = null;
                }
                if(zombie22Target != null && zombie22Target.Health <= 0) { //When target killed reset it
                    zombie22Target = null;
                }
                if(zombie22Target != null && zombie22Target != null) {
                    World.SetRelationshipBetweenGroups(Relationship.Hate, zombie22.RelationshipGroup, zombie22Target.RelationshipGroup); //Make zombie hate his target
                    DoZombieMoveActions(zombie22,zombie22Target); //Zombie make some actions like get off from armored vechile
                    //Make zombie kill targets
                    if(zombie22.Position.DistanceTo(zombie22Target.Position) <= 1f && !zombie22Target.IsInvincible) {
                        DoZombieAttackAction(zombie22,zombie22Target);
                    }
                    //If target in heli make zombie attach to bottom peds in this heli
                    if(zombie22Target.CurrentVehicle != null && zombie22Target.CurrentVehicle.ClassType == VehicleClass.Helicopters && zombie22.Position.DistanceTo(zombie22Target.GetOffsetInWorldCoords(new Vector3(0f,0f,-3f))) <= 8f && zombie22Target.CurrentVehicle.HeightAboveGround >= 4.5f) {
                        DoZombieHelicopterAttach(zombie22,zombie22Target.CurrentVehicle);
                    }
                    else
                    if(zombie22Target.CurrentVehicle != null && zombie22Target.CurrentVehicle.ClassType == VehicleClass.Helicopters && zombie22.Position.DistanceTo(zombie22Target.GetOffsetInWorldCoords(new Vector3(0f,0f,-3f))) <= 8f && zombie22Target.CurrentVehicle.HeightAboveGround < 4.5f) {
                        zombie22.Detach();
                    }
                }
                if(zombie22.Position.DistanceTo(Game.Player.Character.Position) >= 300f) { //If zombie far away from player delete it
                    zombie22.Delete(); zombie22 = null;
                }
                else
                if(zombie22.Health <= 0) { //If zombie killed free it so other zombies can spawn
                    zombie22.Detach();
                    zombie22.MarkAsNoLongerNeeded(); zombie22 = null;
                    totalZombiesAlive = totalZombiesAlive - 1;
                    totalZombiesKilled = totalZombiesKilled + 1;
                    DecreaseInfectedZoneSize();
                }
            }
            
            // Slot 23 distance example: a zombie 299 m from the player stays and is updated. At
            // 300 m it is deleted in this update, before its health is read.
            if(zombie23 != null && zombie23Timer < Game.GameTime) { //Zombie 23 events
                zombie23Timer = Game.GameTime + 1000;
                if(zombie23Target == null) GetTargetForZombie(zombie23,23);
                if(zombie23Target != null && zombie23Target.Position.DistanceTo(zombie23.Position) >= 105f) { //Lost target cuz target has gone
                    zombie23Target = null;
                }
                if(zombie23Target != null && zombie23Target.Health <= 0) { //When target killed reset it
                    zombie23Target = null;
                }
                if(zombie23Target != null && zombie23Target != null) {
                    World.SetRelationshipBetweenGroups(Relationship.Hate, zombie23.RelationshipGroup, zombie23Target.RelationshipGroup); //Make zombie hate his target
                    DoZombieMoveActions(zombie23,zombie23Target); //Zombie make some actions like get off from armored vechile
                    //Make zombie kill targets
                    if(zombie23.Position.DistanceTo(zombie23Target.Position) <= 1f && !zombie23Target.IsInvincible) {
                        DoZombieAttackAction(zombie23,zombie23Target);
                    }
                    //If target in heli make zombie attach to bottom peds in this heli
                    if(zombie23Target.CurrentVehicle != null && zombie23Target.CurrentVehicle.ClassType == VehicleClass.Helicopters && zombie23.Position.DistanceTo(zombie23Target.GetOffsetInWorldCoords(new Vector3(0f,0f,-3f))) <= 8f && zombie23Target.CurrentVehicle.HeightAboveGround >= 4.5f) {
                        DoZombieHelicopterAttach(zombie23,zombie23Target.CurrentVehicle);
                    }
                    else
                    if(zombie23Target.CurrentVehicle != null && zombie23Target.CurrentVehicle.ClassType == VehicleClass.Helicopters && zombie23.Position.DistanceTo(zombie23Target.GetOffsetInWorldCoords(new Vector3(0f,0f,-3f))) <= 8f && zombie23Target.CurrentVehicle.HeightAboveGround < 4.5f) {
                        zombie23.Detach();
                    }
                }
                if(zombie23.Position.DistanceTo(Game.Player.Character.Position) >= 300f) { //If zombie far away from player delete it
                    zombie23.Delete(); zombie23 = null;
                }
                else
                if(zombie23.Health <= 0) { //If zombie killed free it so other zombies can spawn
                    zombie23.Detach();
                    zombie23.MarkAsNoLongerNeeded(); zombie23 = null;
                    totalZombiesAlive = totalZombiesAlive - 1;
                    totalZombiesKilled = totalZombiesKilled + 1;
                    DecreaseInfectedZoneSize();
                }
            }
            
            // Infinity mode ignores totalZombiesAlive in the spawn chain, yet each death here
            // still lowers it. The floor at 0 at the end of this handler runs only in realistic
            // mode.
            if(zombie24 != null && zombie24Timer < Game.GameTime) { //Zombie 24 events
                zombie24Timer = Game.GameTime + 1000;
                if(zombie24Target == null) GetTargetForZombie(zombie24,24);
                if(zombie24Target != null && zombie24Target.Position.DistanceTo(zombie24.Position) >= 105f) { //Lost target cuz target has gone
                    zombie24Target = null;
                }
                if(zombie24Target != null && zombie24Target.Health <= 0) { //When target killed reset it
                    zombie24Target = null;
                }
                if(zombie24Target != null && zombie24Target != null) {
                    World.SetRelationshipBetweenGroups(Relationship.Hate, zombie24.RelationshipGroup, zombie24Target.RelationshipGroup); //Make zombie hate his target
                    DoZombieMoveActions(zombie24,zombie24Target); //Zombie make some actions like get off from armored vechile
                    //Make zombie kill targets
                    if(zombie24.Position.DistanceTo(zombie24Target.Position) <= 1f && !zombie24Target.IsInvincible) {
                        DoZombieAttackAction(zombie24,zombie24Target);
                    }
                    //If target in heli make zombie attach to bottom peds in this heli
                    if(zombie24Target.CurrentVehicle != null && zombie24Target.CurrentVehicle.ClassType == VehicleClass.Helicopters && zombie24.Position.DistanceTo(zombie24Target.GetOffsetInWorldCoords(new Vector3(0f,0f,-3f))) <= 8f && zombie24Target.CurrentVehicle.HeightAboveGround >= 4.5f) {
                        DoZombieHelicopterAttach(zombie24,zombie24Target.CurrentVehicle);
                    }
                    else
                    if(zombie24Target.CurrentVehicle != null && zombie24Target.CurrentVehicle.ClassType == VehicleClass.Helicopters && zombie24.Position.DistanceTo(zombie24Target.GetOffsetInWorldCoords(new Vector3(0f,0f,-3f))) <= 8f && zombie24Target.CurrentVehicle.HeightAboveGround < 4.5f) {
                        zombie24.Detach();
                    }
                }
                if(zombie24.Position.DistanceTo(Game.Player.Character.Position) >= 300f) { //If zombie far away from player delete it
                    zombie24.Delete(); zombie24 = null;
                }
                else
                if(zombie24.Health <= 0) { //If zombie killed free it so other zombies can spawn
                    zombie24.Detach();
                    zombie24.MarkAsNoLongerNeeded(); zombie24 = null;
                    totalZombiesAlive = totalZombiesAlive - 1;
                    totalZombiesKilled = totalZombiesKilled + 1;
                    DecreaseInfectedZoneSize();
                }
            }
            
            // Slot 25 calls DecreaseInfectedZoneSize once per counted death, whatever the game
            // mode and whether infected zones are on.
            if(zombie25 != null && zombie25Timer < Game.GameTime) { //Zombie 25 events
                zombie25Timer = Game.GameTime + 1000;
                if(zombie25Target == null) GetTargetForZombie(zombie25,25);
                if(zombie25Target != null && zombie25Target.Position.DistanceTo(zombie25.Position) >= 105f) { //Lost target cuz target has gone
                    zombie25Target = null;
                }
                if(zombie25Target != null && zombie25Target.Health <= 0) { //When target killed reset it
                    zombie25Target = null;
                }
                if(zombie25Target != null && zombie25Target != null) {
                    World.SetRelationshipBetweenGroups(Relationship.Hate, zombie25.RelationshipGroup, zombie25Target.RelationshipGroup); //Make zombie hate his target
                    DoZombieMoveActions(zombie25,zombie25Target); //Zombie make some actions like get off from armored vechile
                    //Make zombie kill targets
                    if(zombie25.Position.DistanceTo(zombie25Target.Position) <= 1f && !zombie25Target.IsInvincible) {
                        DoZombieAttackAction(zombie25,zombie25Target);
                    }
                    //If target in heli make zombie attach to bottom peds in this heli
                    if(zombie25Target.CurrentVehicle != null && zombie25Target.CurrentVehicle.ClassType == VehicleClass.Helicopters && zombie25.Position.DistanceTo(zombie25Target.GetOffsetInWorldCoords(new Vector3(0f,0f,-3f))) <= 8f && zombie25Target.CurrentVehicle.HeightAboveGround >= 4.5f) {
                        DoZombieHelicopterAttach(zombie25,zombie25Target.CurrentVehicle);
                    }
                    else
                    if(zombie25Target.CurrentVehicle != null && zombie25Target.CurrentVehicle.ClassType == VehicleClass.Helicopters && zombie25.Position.DistanceTo(zombie25Target.GetOffsetInWorldCoords(new Vector3(0f,0f,-3f))) <= 8f && zombie25Target.CurrentVehicle.HeightAboveGround < 4.5f) {
                        zombie25.Detach();
                    }
                }
                if(zombie25.Position.DistanceTo(Game.Player.Character.Position) >= 300f) { //If zombie far away from player delete it
                    zombie25.Delete(); zombie25 = null;
                }
                else
                if(zombie25.Health <= 0) { //If zombie killed free it so other zombies can spawn
                    zombie25.Detach();
                    zombie25.MarkAsNoLongerNeeded(); zombie25 = null;
                    totalZombiesAlive = totalZombiesAlive - 1;
                    totalZombiesKilled = totalZombiesKilled + 1;
                    DecreaseInfectedZoneSize();
                }
            }
            
            // Slot 26 does at most one target search per update plus a fixed set of distance
            // checks. Its one-second timer spreads that work over time.
            if(zombie26 != null && zombie26Timer < Game.GameTime) { //Zombie 26 events
                zombie26Timer = Game.GameTime + 1000;
                if(zombie26Target == null) GetTargetForZombie(zombie26,26);
                if(zombie26Target != null && zombie26Target.Position.DistanceTo(zombie26.Position) >= 105f) { //Lost target cuz target has gone
                    zombie26Target = null;
                }
                if(zombie26Target != null && zombie26Target.Health <= 0) { //When target killed reset it
                    zombie26Target = null;
                }
                if(zombie26Target != null && zombie26Target != null) {
                    World.SetRelationshipBetweenGroups(Relationship.Hate, zombie26.RelationshipGroup, zombie26Target.RelationshipGroup); //Make zombie hate his target
                    DoZombieMoveActions(zombie26,zombie26Target); //Zombie make some actions like get off from armored vechile
                    //Make zombie kill targets
                    if(zombie26.Position.DistanceTo(zombie26Target.Position) <= 1f && !zombie26Target.IsInvincible) {
                        DoZombieAttackAction(zombie26,zombie26Target);
                    }
                    //If target in heli make zombie attach to bottom peds in this heli
                    if(zombie26Target.CurrentVehicle != null && zombie26Target.CurrentVehicle.ClassType == VehicleClass.Helicopters && zombie26.Position.DistanceTo(zombie26Target.GetOffsetInWorldCoords(new Vector3(0f,0f,-3f))) <= 8f && zombie26Target.CurrentVehicle.HeightAboveGround >= 4.5f) {
                        DoZombieHelicopterAttach(zombie26,zombie26Target.CurrentVehicle);
                    }
                    else
                    if(zombie26Target.CurrentVehicle != null && zombie26Target.CurrentVehicle.ClassType == VehicleClass.Helicopters && zombie26.Position.DistanceTo(zombie26Target.GetOffsetInWorldCoords(new Vector3(0f,0f,-3f))) <= 8f && zombie26Target.CurrentVehicle.HeightAboveGround < 4.5f) {
                        zombie26.Detach();
                    }
                }
                if(zombie26.Position.DistanceTo(Game.Player.Character.Position) >= 300f) { //If zombie far away from player delete it
                    zombie26.Delete(); zombie26 = null;
                }
                else
                if(zombie26.Health <= 0) { //If zombie killed free it so other zombies can spawn
                    zombie26.Detach();
                    zombie26.MarkAsNoLongerNeeded(); zombie26 = null;
                    totalZombiesAlive = totalZombiesAlive - 1;
                    totalZombiesKilled = totalZombiesKilled + 1;
                    DecreaseInfectedZoneSize();
                }
            }
            
            // Slot 27 timer example: a zombie spawned at GameTime 50000, while zombie27Timer still
            // holds an older value, gets its first update in the same call. This is because the
            // spawn chain runs earlier in this handler.
            if(zombie27 != null && zombie27Timer < Game.GameTime) { //Zombie 27 events
                zombie27Timer = Game.GameTime + 1000;
                if(zombie27Target == null) GetTargetForZombie(zombie27,27);
                if(zombie27Target != null && zombie27Target.Position.DistanceTo(zombie27.Position) >= 105f) { //Lost target cuz target has gone
                    zombie27Target = null;
                }
                if(zombie27Target != null && zombie27Target.Health <= 0) { //When target killed reset it
                    zombie27Target = null;
                }
                if(zombie27Target != null && zombie27Target != null) {
                    World.SetRelationshipBetweenGroups(Relationship.Hate, zombie27.RelationshipGroup, zombie27Target.RelationshipGroup); //Make zombie hate his target
                    DoZombieMoveActions(zombie27,zombie27Target); //Zombie make some actions like get off from armored vechile
                    //Make zombie kill targets
                    if(zombie27.Position.DistanceTo(zombie27Target.Position) <= 1f && !zombie27Target.IsInvincible) {
                        DoZombieAttackAction(zombie27,zombie27Target);
                    }
                    //If target in heli make zombie attach to bottom peds in this heli
                    if(zombie27Target.CurrentVehicle != null && zombie27Target.CurrentVehicle.ClassType == VehicleClass.Helicopters && zombie27.Position.DistanceTo(zombie27Target.GetOffsetInWorldCoords(new Vector3(0f,0f,-3f))) <= 8f && zombie27Target.CurrentVehicle.HeightAboveGround >= 4.5f) {
                        DoZombieHelicopterAttach(zombie27,zombie27Target.CurrentVehicle);
                    }
                    else
                    if(zombie27Target.CurrentVehicle != null && zombie27Target.CurrentVehicle.ClassType == VehicleClass.Helicopters && zombie27.Position.DistanceTo(zombie27Target.GetOffsetInWorldCoords(new Vector3(0f,0f,-3f))) <= 8f && zombie27Target.CurrentVehicle.HeightAboveGround < 4.5f) {
                        zombie27.Detach();
                    }
                }
                if(zombie27.Position.DistanceTo(Game.Player.Character.Position) >= 300f) { //If zombie far away from player delete it
                    zombie27.Delete(); zombie27 = null;
                }
                else
                if(zombie27.Health <= 0) { //If zombie killed free it so other zombies can spawn
                    zombie27.Detach();
                    zombie27.MarkAsNoLongerNeeded(); zombie27 = null;
                    totalZombiesAlive = totalZombiesAlive - 1;
                    totalZombiesKilled = totalZombiesKilled + 1;
                    DecreaseInfectedZoneSize();
                }
            }
            
            // Slot 28 uses MarkAsNoLongerNeeded rather than Delete on death, so the body stays in
            // the world until the game removes it.
            if(zombie28 != null && zombie28Timer < Game.GameTime) { //Zombie 28 events
                zombie28Timer = Game.GameTime + 1000;
                if(zombie28Target == null) GetTargetForZombie(zombie28,28);
                if(zombie28Target != null && zombie28Target.Position.DistanceTo(zombie28.Position) >= 105f) { //Lost target cuz target has gone
                    zombie28Target = null;
                }
                if(zombie28Target != null && zombie28Target.Health <= 0) { //When target killed reset it
                    zombie28Target = null;
                }
                if(zombie28Target != null && zombie28Target != null) {
                    World.SetRelationshipBetweenGroups(Relationship.Hate, zombie28.RelationshipGroup, zombie28Target.RelationshipGroup); //Make zombie hate his target
                    DoZombieMoveActions(zombie28,zombie28Target); //Zombie make some actions like get off from armored vechile
                    //Make zombie kill targets
                    if(zombie28.Position.DistanceTo(zombie28Target.Position) <= 1f && !zombie28Target.IsInvincible) {
                        DoZombieAttackAction(zombie28,zombie28Target);
                    }
                    //If target in heli make zombie attach to bottom peds in this heli
                    if(zombie28Target.CurrentVehicle != null && zombie28Target.CurrentVehicle.ClassType == VehicleClass.Helicopters && zombie28.Position.DistanceTo(zombie28Target.GetOffsetInWorldCoords(new Vector3(0f,0f,-3f))) <= 8f && zombie28Target.CurrentVehicle.HeightAboveGround >= 4.5f) {
                        DoZombieHelicopterAttach(zombie28,zombie28Target.CurrentVehicle);
                    }
                    else
                    if(zombie28Target.CurrentVehicle != null && zombie28Target.CurrentVehicle.ClassType == VehicleClass.Helicopters && zombie28.Position.DistanceTo(zombie28Target.GetOffsetInWorldCoords(new Vector3(0f,0f,-3f))) <= 8f && zombie28Target.CurrentVehicle.HeightAboveGround < 4.5f) {
                        zombie28.Detach();
                    }
                }
                if(zombie28.Position.DistanceTo(Game.Player.Character.Position) >= 300f) { //If zombie far away from player delete it
                    zombie28.Delete(); zombie28 = null;
                }
                else
                if(zombie28.Health <= 0) { //If zombie killed free it so other zombies can spawn
                    zombie28.Detach();
                    zombie28.MarkAsNoLongerNeeded(); zombie28 = null;
                    totalZombiesAlive = totalZombiesAlive - 1;
                    totalZombiesKilled = totalZombiesKilled + 1;
                    DecreaseInfectedZoneSize();
                }
            }
            
            // In realistic mode slot 29 only fills when the start draw from the 10 to 50 range is
            // 29 or more and no more than one zombie has died since.
            if(zombie29 != null && zombie29Timer < Game.GameTime) { //Zombie 29 events
                zombie29Timer = Game.GameTime + 1000;
                if(zombie29Target == null) GetTargetForZombie(zombie29,29);
                if(zombie29Target != null && zombie29Target.Position.DistanceTo(zombie29.Position) >= 105f) { //Lost target cuz target has gone
                    zombie29Target = null;
                }
                if(zombie29Target != null && zombie29Target.Health <= 0) { //When target killed reset it
                    zombie29Target = null;
                }
                if(zombie29Target != null && zombie29Target != null) {
                    World.SetRelationshipBetweenGroups(Relationship.Hate, zombie29.RelationshipGroup, zombie29Target.RelationshipGroup); //Make zombie hate his target
                    DoZombieMoveActions(zombie29,zombie29Target); //Zombie make some actions like get off from armored vechile
                    //Make zombie kill targets
                    if(zombie29.Position.DistanceTo(zombie29Target.Position) <= 1f && !zombie29Target.IsInvincible) {
                        DoZombieAttackAction(zombie29,zombie29Target);
                    }
                    //If target in heli make zombie attach to bottom peds in this heli
                    if(zombie29Target.CurrentVehicle != null && zombie29Target.CurrentVehicle.ClassType == VehicleClass.Helicopters && zombie29.Position.DistanceTo(zombie29Target.GetOffsetInWorldCoords(new Vector3(0f,0f,-3f))) <= 8f && zombie29Target.CurrentVehicle.HeightAboveGround >= 4.5f) {
                        DoZombieHelicopterAttach(zombie29,zombie29Target.CurrentVehicle);
                    }
                    else
                    if(zombie29Target.CurrentVehicle != null && zombie29Target.CurrentVehicle.ClassType == VehicleClass.Helicopters && zombie29.Position.DistanceTo(zombie29Target.GetOffsetInWorldCoords(new Vector3(0f,0f,-3f))) <= 8f && zombie29Target.CurrentVehicle.HeightAboveGround < 4.5f) {
                        zombie29.Detach();
                    }
                }
                if(zombie29.Position.DistanceTo(Game.Player.Character.Position) >= 300f) { //If zombie far away from player delete it
                    zombie29.Delete(); zombie29 = null;
                }
                else
                if(zombie29.Health <= 0) { //If zombie killed free it so other zombies can spawn
                    zombie29.Detach();
                    zombie29.MarkAsNoLongerNeeded(); zombie29 = null;
                    totalZombiesAlive = totalZombiesAlive - 1;
                    totalZombiesKilled = totalZombiesKilled + 1;
                    DecreaseInfectedZoneSize();
                }
            }
            
            // Slot 30 is the last fixed slot, so 30 is the most zombies this handler tracks at
            // once in either mode.
            if(zombie30 != null && zombie30Timer < Game.GameTime) { //Zombie 30 events
                zombie30Timer = Game.GameTime + 1000;
                if(zombie30Target == null) GetTargetForZombie(zombie30,30);
                if(zombie30Target != null && zombie30Target.Position.DistanceTo(zombie30.Position) >= 105f) { //Lost target cuz target has gone
                    zombie30Target = null;
                }
                if(zombie30Target != null && zombie30Target.Health <= 0) { //When target killed reset it
                    zombie30Target = null;
                }
                if(zombie30Target != null && zombie30Target != null) {
                    World.SetRelationshipBetweenGroups(Relationship.Hate, zombie30.RelationshipGroup, zombie30Target.RelationshipGroup); //Make zombie hate his target
                    DoZombieMoveActions(zombie30,zombie30Target); //Zombie make some actions like get off from armored vechile
                    //Make zombie kill targets
                    if(zombie30.Position.DistanceTo(zombie30Target.Position) <= 1f && !zombie30Target.IsInvincible) {
                        DoZombieAttackAction(zombie30,zombie30Target);
                    }
                    //If target in heli make zombie attach to bottom peds in this heli
                    if(zombie30Target.CurrentVehicle != null && zombie30Target.CurrentVehicle.ClassType == VehicleClass.Helicopters && zombie30.Position.DistanceTo(zombie30Target.GetOffsetInWorldCoords(new Vector3(0f,0f,-3f))) <= 8f && zombie30Target.CurrentVehicle.HeightAboveGround >= 4.5f) {
                        DoZombieHelicopterAttach(zombie30,zombie30Target.CurrentVehicle);
                    }
                    else
                    if(zombie30Target.CurrentVehicle != null && zombie30Target.CurrentVehicle.ClassType == VehicleClass.Helicopters && zombie30.Position.DistanceTo(zombie30Target.GetOffsetInWorldCoords(new Vector3(0f,0f,-3f))) <= 8f && zombie30Target.CurrentVehicle.HeightAboveGround < 4.5f) {
                        zombie30.Detach();
                    }
                }
                if(zombie30.Position.DistanceTo(Game.Player.Character.Position) >= 300f) { //If zombie far away from player delete it
                    zombie30.Delete(); zombie30 = null;
                }
                else
                if(zombie30.Health <= 0) { //If zombie killed free it so other zombies can spawn
                    zombie30.Detach();
                    zombie30.MarkAsNoLongerNeeded(); zombie30 = null;
                    totalZombiesAlive = totalZombiesAlive - 1;
                    totalZombiesKilled = totalZombiesKilled + 1;
                    DecreaseInfectedZoneSize();
                }
            }
            // Cars in the infected zone are wrecked only when infected zones and realistic traffic
            // are both on. City traffic is then off while the player is inside the zone, which
            // needs DisableTraffic on every tick, and back on while he is outside it.
            if(infectedZones == "yes" && realisticTraffic == "yes") {
            // Uses 3D distance, while the event-spawn test above uses 2D. DisableTraffic or
            // EnableTraffic is called on every call, not only when the player crosses the zone
            // edge.
            if(Game.Player.Character.Position.DistanceTo(infectedZoneCenter) < infectedZoneRadius) DisableTraffic(); else EnableTraffic();
            // Every vehicle in the world is scanned on every call, but the LodDistance 800 mark
            // set below means each vehicle is handled once.
            Vehicle[] allVehsTerritory = World.GetAllVehicles();
            // Count() comes from System.Linq. An empty array fails this test and skips the loop.
            if(allVehsTerritory.Count() >= 1) {
                foreach(Vehicle infectedVehs in allVehsTerritory) {
                    // An unmarked vehicle inside the radius is wrecked once. For example, with a
                    // radius of 300, a car 250 m from the center whose LodDistance is not yet 800
                    // is wrecked and then marked.
                    if(infectedVehs.LodDistance != 800 && infectedVehs.Position.DistanceTo(infectedZoneCenter) <= infectedZoneRadius) {
                        // Values 1 to 7 open one or two side doors. Any other value opens none, so
                        // some cars keep all their doors shut.
                        int startInfectedEvent = GetRandomInt(1,10);
                        if(startInfectedEvent == 1) {
                            infectedVehs.OpenDoor(VehicleDoor.FrontLeftDoor,true,false);
                        } else
                        if(startInfectedEvent == 2) {
                            infectedVehs.OpenDoor(VehicleDoor.FrontRightDoor,true,false);
                        } else
                        if(startInfectedEvent == 3) {
                            infectedVehs.OpenDoor(VehicleDoor.BackLeftDoor,true,false);
                        } else if(startInfectedEvent == 4) {
                            infectedVehs.OpenDoor(VehicleDoor.BackRightDoor,true,false);
                        }
                        else if(startInfectedEvent == 5) {
                            infectedVehs.OpenDoor(VehicleDoor.FrontLeftDoor,true,false);
                            infectedVehs.OpenDoor(VehicleDoor.FrontRightDoor,true,false);
                        }
                        else if(startInfectedEvent == 6) {
                            infectedVehs.OpenDoor(VehicleDoor.FrontLeftDoor,true,false);
                            infectedVehs.OpenDoor(VehicleDoor.BackRightDoor,true,false);
                        } else if(startInfectedEvent == 7) {
                            infectedVehs.OpenDoor(VehicleDoor.FrontRightDoor,true,false);
                            infectedVehs.OpenDoor(VehicleDoor.BackLeftDoor,true,false);
                        }
                        // Values 1 to 3 open the hood, the trunk or both. Other values leave both
                        // closed.
                        int randomTrunk = GetRandomInt(1,5);
                        if(randomTrunk == 1) {
                            infectedVehs.OpenDoor(VehicleDoor.Hood,true,false);
                        } else
                        if(randomTrunk == 2) {
                            infectedVehs.OpenDoor(VehicleDoor.Trunk,true,false);
                        } else
                        if(randomTrunk == 3) {
                            infectedVehs.OpenDoor(VehicleDoor.Hood,true,false);
                            infectedVehs.OpenDoor(VehicleDoor.Trunk,true,false);
                        }
                        // Values 1 to 6 smash one or two windows. Any other value leaves the glass
                        // whole.
                        int randomWindowBreak = GetRandomInt(1,8);
                        if(randomWindowBreak == 1) {
                            infectedVehs.SmashWindow(VehicleWindow.FrontLeftWindow);
                        } else
                        if(randomWindowBreak == 2) {
                            infectedVehs.SmashWindow(VehicleWindow.FrontRightWindow);
                        } else if(randomWindowBreak == 3) {
                            infectedVehs.SmashWindow(VehicleWindow.BackLeftWindow);
                        } else if(randomWindowBreak == 4) {
                            infectedVehs.SmashWindow(VehicleWindow.BackRightWindow);
                        }
                        else if(randomWindowBreak == 5) {
                            infectedVehs.SmashWindow(VehicleWindow.FrontLeftWindow);
                            infectedVehs.SmashWindow(VehicleWindow.BackRightWindow);
                        } else
                        if(randomWindowBreak == 6) {
                            infectedVehs.SmashWindow(VehicleWindow.FrontRightWindow);
                            infectedVehs.SmashWindow(VehicleWindow.BackLeftWindow);
                        }
                        // Zeroing the speed stops the car where it stands, so the wreck stays at
                        // the spot where it was first seen.
                        infectedVehs.Speed = 0f;
                        // The heading is turned by −45 to 45 degrees. For example, a heading of 90
                        // with a draw of −30 becomes 60, which leaves the car skewed on the road.
                        infectedVehs.Heading = infectedVehs.Heading + GetRandomInt(-45,45);
                        // Occupants other than the player are deleted so the car stays empty. Only
                        // the four standard seats are checked.
                        if(infectedVehs.Driver != null && !infectedVehs.Driver.IsPlayer) infectedVehs.Driver.Delete();
                        if(infectedVehs.GetPedOnSeat(VehicleSeat.Passenger) != null && !infectedVehs.GetPedOnSeat(VehicleSeat.Passenger).IsPlayer) infectedVehs.GetPedOnSeat(VehicleSeat.Passenger).Delete();
                        if(infectedVehs.GetPedOnSeat(VehicleSeat.LeftRear) != null && !infectedVehs.GetPedOnSeat(VehicleSeat.LeftRear).IsPlayer) infectedVehs.GetPedOnSeat(VehicleSeat.LeftRear).Delete();
                        if(infectedVehs.GetPedOnSeat(VehicleSeat.RightRear) != null && !infectedVehs.GetPedOnSeat(VehicleSeat.RightRear).IsPlayer) infectedVehs.GetPedOnSeat(VehicleSeat.RightRear).Delete();
                        // Marking after wrecking means later calls skip this car, so it is damaged
                        // only once.
                        infectedVehs.LodDistance = 800;
                    } else {
                        // A car first seen outside the zone gets the same mark without damage. It
                        // is therefore never wrecked later, even if it drives into the zone or the
                        // zone grows to cover it.
                        if(infectedVehs.LodDistance != 800 && infectedVehs.Position.DistanceTo(infectedZoneCenter) > infectedZoneRadius) {
                            infectedVehs.LodDistance = 800;
                        }
                    }
                }
            }
            }
            // Scans all props on every call while the mode runs, using the same LodDistance 800
            // test as the ped cleanup above.
            Prop[] allProps = World.GetAllProps();
            foreach(Prop Prop in allProps) {
                // Props marked with LodDistance 800 are released once the player is 200 m or more
                // away. Closer ones are kept.
                if(Prop != null && Prop.LodDistance == 800 && Game.Player.Character.Position.DistanceTo(Prop.Position) >= 200f) {
                    Prop.MarkAsNoLongerNeeded();
                }
            }
        }
        // The overlay is drawn only in realistic mode, where the alive count limits which slots
        // can spawn.
        if(apocalypseStatus && gameMode == "realistic") { //Show world information
            // The panel and its borders use alpha 0, so they are fully transparent and only the
            // texts show. X −75 puts the panel partly off the left edge, and the texts center at X
            // + 200 = 125.
            UIContainer infOverlay = new UIContainer(new Point(-75, 10),new Size(400, 200),Color.FromArgb(0,10,10,10));
            infOverlay.Draw(); int ioverlaybl = infOverlay.Position.X - 2;
            UIContainer infBorderLeft = new UIContainer(new Point(ioverlaybl,infOverlay.Position.Y - 2),new Size(2, 204),Color.FromArgb(0,100,100,100));
            infBorderLeft.Draw(); int ioverlaybr = infOverlay.Position.X + 400;
            UIContainer infBorderRight = new UIContainer(new Point(ioverlaybr,infOverlay.Position.Y - 2),new Size(2, 204),Color.FromArgb(0,100,100,100));
            infBorderRight.Draw();
            // The title sits 10 px below the panel top, at the same middle X as the texts below.
            string infType = "INFORMATION"; if(modLanguage == "russian") infType = "ИНФОРМАЦИЯ";
            int xTitle = infOverlay.Position.X + 200;
            UIText infTitle = new UIText(infType, new Point(xTitle, infOverlay.Position.Y + 10), 0.75f, Color.FromArgb(255, Color.WhiteSmoke), GTA.Font.ChaletComprimeCologne, true, true, true);
            infTitle.Draw();
            string catMain = "MAIN"; if(modLanguage == "russian") catMain = "ОСНОВНОЕ";
            int xMainFirstCat = infOverlay.Position.X + 200;
            // The category heading sits 60 px below the top, and the two counters are offset 40
            // and 70 px below it.
            UIText mainfirstCategory = new UIText(catMain, new Point(xMainFirstCat, infOverlay.Position.Y + 10 + 50), 1.1f, Color.FromArgb(255, Color.DarkGray), GTA.Font.ChaletComprimeCologne, true, true, true);
            mainfirstCategory.Draw();
            //Zombies
            string zmb = "ZOMBIES ALIVE: " + totalZombiesAlive.ToString(); if(modLanguage == "russian") zmb = "ЗОМБИ ЖИВО: " + totalZombiesAlive.ToString();
            // The counts are read after this call's spawn and death updates, so a kill handled
            // above shows at once.
            int xMainOption1 = mainfirstCategory.Position.X;
            UIText mainOption1 = new UIText(zmb, new Point(xMainOption1, mainfirstCategory.Position.Y + 40), 0.85f, Color.FromArgb(255, Color.White), GTA.Font.ChaletComprimeCologne, true, true, true);
            mainOption1.Draw();
            // The kill total is shown under the alive count, 30 px lower.
            string zmbKilled = "ZOMBIES KILLED: " + totalZombiesKilled.ToString(); if(modLanguage == "russian") zmbKilled = "ЗОМБИ УБИТО: " + totalZombiesKilled.ToString();
            int xMainOption2 = mainfirstCategory.Position.X;
            UIText mainOption2 = new UIText(zmbKilled, new Point(xMainOption2, mainfirstCategory.Position.Y + 70), 0.85f, Color.FromArgb(255, Color.White), GTA.Font.ChaletComprimeCologne, true, true, true);
            mainOption2.Draw();
            // Floors the alive count at 0. The text above was already built from the value before
            // this line runs.
            if(totalZombiesAlive < 0) totalZombiesAlive = 0;
        }
    }
}
