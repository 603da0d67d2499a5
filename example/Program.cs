// The host: builds the game's scene in code (no scene files; prefabs are blank placeholders), then
// plays the engine's part (frames, triggers, clicks) and the player's, through every mission.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MISANOR.OneClickCarCreator;
using UnityEngine;
using ZENVOVIK;

namespace Example
{
    /// <summary>What the host acts on in the scene it built.</summary>
    public class Scene
    {
        public MissionManager missionManager;
        public Camera miniMapCamera;
        public InGameHudManagerExtended hud;
        public CharacterManager characterManager;
        public MainCharacter player;
        public Collider playerCollider;
        public SortedDictionary<int, GenericMission> missions = new SortedDictionary<int, GenericMission>();
        public GenericVehicleController plane;
        public GenericVehicleController helicopter;
    }

    public static class ExampleScene
    {
        public static bool printing = false;
        static float time = 0f;
        static List<string> lastDrawn = new List<string>();

        /// <summary>A new scene whose save lives in saveFolder, as a fresh start of the game.</summary>
        public static Scene Build(string saveFolder)
        {
            EngineHost.ResetScene();
            ConfigSaver.CONFIG_SAVER = null;
            Application.persistentDataPath = saveFolder;
            var s = new Scene();

            s.player = Add<MainCharacter>("MainCharacter", Vector3.zero);
            s.playerCollider = s.player.gameObject.AddComponent<Collider>();
            s.characterManager = Add<CharacterManager>("CharacterManager", Vector3.zero);
            s.characterManager.mainCharacter = s.player;
            s.hud = Add<InGameHudManagerExtended>("InGameHudManagerExtended", Vector3.zero);
            Add<Follow_UI>("Follow_UI", Vector3.zero);

            var miniMap = Add<MiniMap>("MiniMap", Vector3.zero);
            s.miniMapCamera = Add<Camera>("MiniMapCamera", new Vector3(0f, 500f, 0f));
            s.miniMapCamera.transform.parent = miniMap.transform;
            miniMap.GenericMiniMapArrowWithFogPrefab = Add<Renderer>("PlayerArrowPrefab", Vector3.zero).gameObject;
            miniMap.GenericMiniMapArrowForEnemiesPrefab = Add<Renderer>("EnemyArrowPrefab", Vector3.zero).gameObject;
            miniMap.GenericMiniMapPlaceIndicatorPrefab = Add<Renderer>("PlaceIndicatorPrefab", Vector3.zero).gameObject;

            // Missions come before the MissionManager, so each runs its first Update while still
            // not offered and parks its marker.
            Mission<Mission_1>(s, 1); Mission<Mission_2>(s, 2); Mission<Mission_3>(s, 3);
            Mission<Mission_4>(s, 4); Mission<Mission_5>(s, 5); Mission<Mission_6>(s, 6);
            Mission<Mission_7>(s, 7); Mission<Mission_8>(s, 8); Mission<Mission_9>(s, 9);
            Mission<Mission_10>(s, 10); Mission<Mission_11>(s, 11); Mission<Mission_12>(s, 12);
            Mission<Mission_13>(s, 13); Mission<Mission_14>(s, 14); Mission<Mission_15>(s, 15);
            Mission<Mission_16>(s, 16); Mission<Mission_17>(s, 17); Mission<Mission_18>(s, 18);
            Mission<StoryMission_100>(s, 100); Mission<StoryMission_103>(s, 103); Mission<StoryMission_107>(s, 107);
            Mission<StoryMission_112>(s, 112); Mission<StoryMission_116>(s, 116); Mission<StoryMission_118>(s, 118);
            s.missions[3].linkedMission = s.missions[103];
            s.missions[7].linkedMission = s.missions[107];
            s.missions[12].linkedMission = s.missions[112];
            s.missions[16].linkedMission = s.missions[116];
            s.missions[18].linkedMission = s.missions[118];

            s.plane = Add<GenericVehicleController>("Plane", s.missions[2].transform.position + new Vector3(20f, 0f, 0f));
            s.plane.index = 1002;
            s.plane.isAPlane = true;
            s.helicopter = Add<GenericVehicleController>("Helicopter", s.missions[6].transform.position + new Vector3(20f, 0f, 0f));
            s.helicopter.index = 1006;
            s.helicopter.isAnHelicopter = true;

            foreach (var m in s.missions.Values)
            {
                Vector3 spot = m.transform.position;
                switch (m)
                {
                    case GenericAvoidPoliceMission chase:
                        for (int k = 1; k <= 2; ++k)
                        {
                            var enemy = Add<MainCharacter>("Enemy_" + m.index + "_" + k, spot + new Vector3(10f * k, 0f, 40f));
                            enemy.gameObject.AddComponent<ObjectsIndicator>().indicatorType = ObjectsIndicator.cIndicatorType.character;
                            Add<AIMiniMapIndicator>("EnemyMarker_" + m.index + "_" + k, Vector3.zero).linkedCharacter = enemy;
                            chase.enemyList.Add(enemy);
                        }
                        break;
                    case GenericMetContactFindObjectMission find:
                        var contact = Add<ContactTrigger>("Contact_" + m.index, spot + new Vector3(0f, 0f, 50f));
                        contact.mission = m;
                        contact.gameObject.AddComponent<Collider>();
                        contact.gameObject.AddComponent<ObjectsIndicator>().indicatorType = ObjectsIndicator.cIndicatorType.place;
                        find.contactOrMoneyObject = contact.gameObject;
                        break;
                    case GenericStoleAVehicleMission steal:
                        steal.genericVehicle = Add<GenericVehicleController>("Car_" + m.index, spot + new Vector3(30f, 0f, 0f));
                        steal.genericVehicle.index = m.index;
                        steal.CarPlaceIndicator = new GameObject("CarPlaceIndicator_" + m.index);
                        break;
                }
            }

            s.missionManager = Add<MissionManager>("MissionManager", Vector3.zero);
            foreach (var sound in new[] { "MissionStarted", "MissionCompleted", "GetMoneySound" })
            {
                Add<AudioSource>(sound, Vector3.zero).transform.parent = s.missionManager.transform;
            }
            var indicator = Add<Renderer>("GenericMiniMapIndicatorPrefab", Vector3.zero).gameObject;
            Add<TextMesh>("TextIndicator", Vector3.zero).transform.parent = indicator.transform;
            s.missionManager.GenericMiniMapIndicatorPrefab = indicator;
            s.missionManager.MiniMapCamera = s.miniMapCamera;
            return s;
        }

        static T Add<T>(string name, Vector3 position) where T : Component, new()
        {
            var go = new GameObject(name);
            go.transform.position = position;
            return go.AddComponent<T>();
        }

        static void Mission<T>(Scene s, int index) where T : GenericMission, new()
        {
            var m = Add<T>(typeof(T).Name, new Vector3(100f * index, 0f, 0f));
            m.index = index;
            m.gameObject.AddComponent<Renderer>();
            m.gameObject.AddComponent<Collider>();
            s.missions[index] = m;
        }

        /// <summary>Runs frames of 0.1 s; while printing, each GUI line not drawn the frame before is printed.</summary>
        public static void Step(int frames = 1)
        {
            for (int i = 0; i < frames; ++i)
            {
                EngineHost.Step(0.1f);
                time += 0.1f;
                if (printing)
                {
                    foreach (var line in EngineHost.Drawn.Except(lastDrawn))
                    {
                        Console.WriteLine($"{time,7:F1}s  {line.Replace("\n", " / ")}");
                    }
                }
                lastDrawn = EngineHost.Drawn.ToList();
            }
        }

        /// <summary>The mission the manager offers now, or null.</summary>
        public static GenericMission Offered(Scene s)
        {
            return s.missions.Values.FirstOrDefault(m => m.missionEnabled && m.GetToDoMission() && m.gameObject.activeSelf);
        }

        /// <summary>The player walks onto the mission's spot and into its trigger; the contract shows.</summary>
        public static void Enter(Scene s, GenericMission m)
        {
            s.player.transform.position = m.transform.position;
            Step();
            EngineHost.Trigger(m.GetComponent<Collider>(), s.playerCollider);
            Step();
        }

        public static void Accept()
        {
            EngineHost.Click("ACCEPT");
            Step();
        }

        public static void Drive(Scene s, GenericVehicleController vehicle)
        {
            s.characterManager.actualDrivedCar = vehicle;
        }

        /// <summary>Gets out of the vehicle, standing where it is.</summary>
        public static void GetOut(Scene s)
        {
            s.player.transform.position = s.characterManager.actualDrivedCar.transform.position;
            s.characterManager.actualDrivedCar = null;
        }

        /// <summary>Takes off in the aircraft, stays on the air for that many frames, lands and gets out.</summary>
        public static void Fly(Scene s, GenericVehicleController aircraft, int frames)
        {
            Drive(s, aircraft);
            aircraft.onTheAir = true;
            Step(frames);
            aircraft.onTheAir = false;
            Step();
            GetOut(s);
        }

        /// <summary>Does what the mission asks, then waits until it is done or failed.</summary>
        static void Play(Scene s, GenericMission m)
        {
            Enter(s, m);
            Accept();
            Step();
            switch (m)
            {
                case GenericAvoidPoliceMission chase:
                    foreach (var enemy in chase.enemyList)
                    {
                        Step();
                        enemy.life = 0f;
                    }
                    break;
                case GenericDriveSomethingMission:
                    Fly(s, m is Mission_6 ? s.helicopter : s.plane, 230);
                    break;
                case GenericMetContactFindObjectMission find:
                    Step(20);
                    s.player.transform.position = find.contactOrMoneyObject.transform.position;
                    EngineHost.Trigger(find.contactOrMoneyObject.GetComponent<Collider>(), s.playerCollider);
                    break;
                case GenericStoleAVehicleMission steal:
                    Drive(s, steal.genericVehicle);
                    for (int i = 0; i < 7; ++i)
                    {
                        steal.genericVehicle.transform.position += new Vector3(0f, 0f, 100f);
                        Step();
                    }
                    Step();
                    GetOut(s);
                    Step(2);
                    s.player.transform.position += new Vector3(150f, 0f, 0f);
                    break;
            }
            while (m.GetActualMissionWorking())
            {
                Step();
            }
            if (m.linkedMission && m.state == GenericMission.cState.done)
            {
                Step();
                Accept();
                while (m.linkedMission.GetActualMissionWorking())
                {
                    Step();
                }
            }
        }

        public static void Main()
        {
            string folder = Path.Combine(Path.GetTempPath(), "missions-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Console.WriteLine("Save folder: " + folder);
            printing = true;

            var s = Build(folder);
            Step(2);
            bool failedOnce = false;
            for (var m = Offered(s); m; m = Offered(s))
            {
                Console.WriteLine($"--- {m.name} (index {m.index})");
                if (!failedOnce && m is GenericDriveSomethingMission)
                {
                    // The first flight lands after 5 s and fails; the mission is then offered again.
                    failedOnce = true;
                    Enter(s, m);
                    Accept();
                    Fly(s, s.plane, 50);
                    Step();
                    continue;
                }
                Play(s, m);
            }

            var parameters = ConfigSaver.CONFIG_SAVER.parameters;
            Console.WriteLine("Cash: " + parameters.actualTotalCash + "$");
            Console.WriteLine("Done missions: " + parameters.listOfDoneMissions.Count(done => done == 1));
            Console.WriteLine("Player arrow: " + GameObject.Find("PlayerArrowPrefab(Clone)").transform.position);
            Console.WriteLine("Minimap camera: " + s.miniMapCamera.transform.position);
        }
    }
}
