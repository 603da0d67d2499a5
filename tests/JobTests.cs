using System.IO;
using System.Linq;
using Example;
using UnityEngine;
using Xunit;
using ZENVOVIK;
using static Example.ExampleScene;
using State = ZENVOVIK.GenericMission.cState;

// The scripts keep their managers in static fields, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>One test for each job the scripts offer, through the example's scene, then the branches they rest on.</summary>
public class JobTests
{
    readonly string folder = Directory.CreateTempSubdirectory().FullName;

    Scene NewScene()
    {
        var s = Build(folder);
        Step(2);
        return s;
    }

    /// <summary>Marks the missions below index done, so the manager offers that one.</summary>
    static GenericMission OfferFrom(Scene s, int index)
    {
        for (int i = 1; i < index; ++i)
        {
            ConfigSaver.CONFIG_SAVER.parameters.listOfDoneMissions[i] = 1;
        }
        Step();
        return s.missions[index];
    }

    static GenericMission Accepted(Scene s, GenericMission m)
    {
        Enter(s, m);
        Accept();
        Step();
        return m;
    }

    static void RunWhileWorking(GenericMission m)
    {
        for (int i = 0; i < 1000 && m.GetActualMissionWorking(); ++i) Step();
    }

    static bool Drew(string text) => EngineHost.Drawn.Contains(text);

    static int Cash => ConfigSaver.CONFIG_SAVER.parameters.actualTotalCash;

    [Fact]
    public void MissionOffer_OnlyTheLowestToDoWithLetteredMarkers()
    {
        var s = NewScene();
        Assert.Same(s.missions[1], Offered(s));
        Assert.True(s.missions[1].indicator.activeSelf);
        Assert.False(s.missions[2].gameObject.activeSelf);
        Assert.Equal("B", BasicFunctions.GetTransformInChildsByName(s.missions[2].indicator.transform, "TextIndicator").GetComponent<TextMesh>().text);

        Enter(s, s.missions[1]);
        Assert.Equal(new[] { s.missions[1] }, s.missions.Values.Where(m => m.gameObject.activeSelf));
    }

    [Fact]
    public void Start_ContractThenAccept()
    {
        var s = NewScene();
        var m = s.missions[1];
        Enter(s, m);
        Assert.True(BasicFunctions.GetTransformInChildsByName(s.missionManager.transform, "MissionStarted").GetComponent<AudioSource>().isPlaying);
        Assert.True(Drew(m.GetDescriptionText()) && Drew("[ACCEPT]"));

        Accept();
        Step();
        Assert.True(Drew("MISSION STARTED!"));
        Assert.Equal(State.working, m.state);
    }

    [Fact]
    public void Start_NothingForAnotherObjectOrAMissionNotOffered()
    {
        var s = NewScene();
        EngineHost.Trigger(s.missions[1].GetComponent<Collider>(), new GameObject("Stranger").AddComponent<Collider>());
        EngineHost.Trigger(s.missions[2].GetComponent<Collider>(), s.playerCollider);
        Step();
        Assert.Equal(State.inactive, s.missions[1].state);
        Assert.Equal(State.inactive, s.missions[2].state);
    }

    [Fact]
    public void FinishAndPay_BannersThenCashAndSave()
    {
        var s = NewScene();
        var m = Accepted(s, OfferFrom(s, 103));
        Step(20);
        Assert.False(Drew("MISSION COMPLETED!"));
        Step(2);
        Assert.True(Drew("MISSION COMPLETED!"));
        Step(22);
        Assert.True(Drew("You get 500$"));
        Assert.Equal(500, Cash);
        Assert.Equal(State.done, m.state);
        Assert.Contains("<actualTotalCash>500</actualTotalCash>", File.ReadAllText(Path.Combine(folder, "config.xml")));
    }

    [Fact]
    public void FinishAndPay_LinkedMissionStartsAtOnce()
    {
        var s = NewScene();
        var m = Accepted(s, OfferFrom(s, 3));
        EngineHost.Trigger(((GenericMetContactFindObjectMission)m).contactOrMoneyObject.GetComponent<Collider>(), s.playerCollider);
        RunWhileWorking(m);
        Assert.Equal(State.initialising, s.missions[103].state);
    }

    [Fact]
    public void FinishAndPay_SuperSimpleMissionPaysSilentlyOnTheNextFrames()
    {
        var s = NewScene();
        var m = OfferFrom(s, 103);
        m.superSimpleMission = true;
        Accepted(s, m);
        Step(2);
        Assert.Equal(State.done, m.state);
        Assert.Equal(500, Cash);
        Assert.False(Drew("MISSION COMPLETED!") || Drew("You get 500$"));
        Assert.False(BasicFunctions.GetTransformInChildsByName(s.missionManager.transform, "GetMoneySound").GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void FailAndRetry_LandingAfterMoreThanASecond()
    {
        var s = NewScene();
        var m = Accepted(s, OfferFrom(s, 2));
        Fly(s, s.plane, 50);
        Assert.True(Drew("MISSION FAILED!"));
        Assert.Equal(string.Empty, s.hud.MissionInformationText);
        Assert.Equal(State.inactive, m.state);

        Step();
        Enter(s, m);
        Assert.Equal(State.showingContract, m.state);
    }

    [Fact]
    public void Save_CashAndDoneMissionsSurviveAReload()
    {
        var s = NewScene();
        var m = Accepted(s, s.missions[1]);
        ((GenericAvoidPoliceMission)m).enemyList.ForEach(e => e.life = 0f);
        RunWhileWorking(m);

        s = NewScene();
        Assert.Equal(500, Cash);
        Assert.Same(s.missions[2], Offered(s));
    }

    [Fact]
    public void Assassins_CountTheActiveLivingOnesThenFinish()
    {
        var s = NewScene();
        var m = (GenericAvoidPoliceMission)Accepted(s, s.missions[1]);
        Assert.All(m.enemyList, e => Assert.True(e.gameObject.activeSelf && e.playerOwnChaseMode && e.transform.position == m.transform.position));
        Step();
        Assert.True(Drew("2 ASSASSINS STILL ALIVE!"));
        m.enemyList[0].life = 0f;
        Step();
        Assert.True(Drew("1 ASSASSINS STILL ALIVE!"));

        m.enemyList[1].gameObject.SetActive(false);
        Step(40);
        Assert.Equal(State.working, m.state);
        Step(3);
        Assert.Equal(State.finishing, m.state);
        Assert.All(m.enemyList, e => Assert.False(e.gameObject.activeSelf));
    }

    [Fact]
    public void AvoidPolice_SirenWhileItRuns()
    {
        var s = NewScene();
        var m = (GenericAvoidPoliceMission)Accepted(s, OfferFrom(s, 11));
        Assert.True(s.characterManager.specialSirenSituation);
        m.enemyList.ForEach(e => e.life = 0f);
        Step(45);
        Assert.Equal(State.finishing, m.state);
        Assert.False(s.characterManager.specialSirenSituation);
    }

    [Fact]
    public void Fly_Over22SecondsUnbrokenFinishes()
    {
        var s = NewScene();
        var m = Accepted(s, OfferFrom(s, 6));
        Drive(s, s.helicopter);
        s.helicopter.onTheAir = true;
        Step(215);
        Assert.True(Drew("21 SECONDS FLYING!"));
        Assert.Equal(State.working, m.state);
        Step(10);
        Assert.Equal(State.finishing, m.state);
    }

    [Fact]
    public void Fly_WrongAircraftDoesNotCountAndAShortHopRestarts()
    {
        var s = NewScene();
        var m = Accepted(s, OfferFrom(s, 2));
        Drive(s, s.helicopter);
        s.helicopter.onTheAir = true;
        Step(30);
        Assert.DoesNotContain(EngineHost.Drawn, line => line.EndsWith("SECONDS FLYING!"));

        Drive(s, s.plane);
        s.plane.onTheAir = true;
        Step(9);
        s.plane.onTheAir = false;
        Step();
        Assert.Equal(State.working, m.state);
        s.plane.onTheAir = true;
        Step(3);
        Assert.True(Drew("0 SECONDS FLYING!"));
    }

    [Fact]
    public void FindObject_ReachingTheContactFinishes()
    {
        var s = NewScene();
        var m = (GenericMetContactFindObjectMission)Accepted(s, OfferFrom(s, 10));
        Assert.True(m.contactOrMoneyObject.activeSelf);
        Step();
        Assert.True(Drew("YOU HAVE 120 SECONDS LEFT!"));

        EngineHost.Trigger(m.contactOrMoneyObject.GetComponent<Collider>(), s.playerCollider);
        Step();
        Assert.False(m.contactOrMoneyObject.activeSelf);
        Assert.Equal(State.finishing, m.state);
    }

    [Fact]
    public void FindObject_TimingOutFailsAndTheMissionCanStartAgain()
    {
        var s = NewScene();
        var m = Accepted(s, OfferFrom(s, 12));
        Step(1195);
        Assert.Equal(State.working, m.state);
        Step(10);
        Assert.Equal(State.inactive, m.state);
        Enter(s, m);
        Assert.Equal(State.showingContract, m.state);
    }

    [Fact]
    public void StealAVehicle_DriveFarLeaveAndRun()
    {
        var s = NewScene();
        var m = (GenericStoleAVehicleMission)Accepted(s, OfferFrom(s, 14));
        Step();
        Assert.True(Drew("FIND THE VEHICLE!"));
        Drive(s, s.plane);
        Step();
        Assert.True(Drew("THIS IS NOT THE VEHICLE!"));

        Drive(s, m.genericVehicle);
        m.genericVehicle.transform.position += new Vector3(0f, 0f, 300f);
        Step();
        Assert.True(Drew("300m"));
        m.genericVehicle.transform.position += new Vector3(0f, 0f, 400f);
        Step(2);
        Assert.True(Drew("LEAVE THE VEHICLE!"));
        GetOut(s);
        Step(2);
        Assert.True(Drew("RUN FROM THE VEHICLE!"));
        s.player.transform.position += new Vector3(150f, 0f, 0f);
        Step(2);
        Assert.False(m.genericVehicle.gameObject.activeSelf);
        Assert.Equal(State.finishing, m.state);
    }

    [Fact]
    public void Story_FinishesOnTheFirstWorkingFrame()
    {
        var s = NewScene();
        var m = OfferFrom(s, 107);
        Enter(s, m);
        Assert.True(Drew(m.GetDescriptionText()));
        Accept();
        Step();
        Assert.Equal(State.finishing, m.state);
        RunWhileWorking(m);
        Assert.Equal(500, Cash);
    }

    [Fact]
    public void MissionMarkers_ClampedWhenFarOverTheSpotWhenNearHiddenOtherwise()
    {
        var s = NewScene();
        var marker = s.missions[1].indicator.transform;
        s.player.transform.rotation = Quaternion.Euler(0f, 30f, 0f);
        Step(2);
        Assert.Equal(new Vector3(25f, 400f, 0f), marker.position);
        Assert.Equal(210f, marker.eulerAngles.y);
        s.player.transform.position = new Vector3(90f, 0f, 10f);
        Step();
        Assert.Equal(new Vector3(100f, 400f, 0f), marker.position);

        var hidden = s.missions[2];
        Assert.Equal(BasicDefines.TOO_FAR_POSITION, hidden.indicator.transform.position);
        Assert.False(hidden.GetComponent<Renderer>().enabled || hidden.GetComponent<Collider>().enabled);
        Enter(s, s.missions[1]);
        Assert.Equal(BasicDefines.TOO_FAR_POSITION, marker.position);

        // A mission that the manager never gave a marker still runs its states.
        var unmarked = new GameObject("Unmarked").AddComponent<GenericSimpleStoryMission>();
        unmarked.state = State.initialising;
        Step();
        Assert.Equal(State.showingContract, unmarked.state);
    }

    [Fact]
    public void MiniMap_ArrowAndCameraFollowThePlayer()
    {
        var s = NewScene();
        s.player.transform.position = new Vector3(10f, 0f, 20f);
        s.player.transform.rotation = Quaternion.Euler(0f, 30f, 0f);
        Step();
        var arrow = GameObject.Find("PlayerArrowPrefab(Clone)").transform;
        Assert.Equal(new Vector3(10f, 300f, 20f), arrow.position);
        Assert.Equal(210f, arrow.eulerAngles.y);
        Assert.Equal(new Vector3(10f, 500f, 20f), s.miniMapCamera.transform.position);
        Assert.Equal(new Vector3(90f, 30f, 0f), s.miniMapCamera.transform.eulerAngles);
    }

    [Fact]
    public void ObjectMarkers_GreenTurnedAndPlaced()
    {
        var s = NewScene();
        var m = (GenericAvoidPoliceMission)Accepted(s, s.missions[1]);
        var enemy = m.enemyList[0].transform;
        enemy.rotation = Quaternion.Euler(0f, 45f, 0f);
        Step(2);
        var marker = GameObject.Find("EnemyArrowPrefab(Clone)");
        Assert.Equal(Color.green, marker.GetComponent<Renderer>().material.color);
        Assert.Equal(225f, marker.transform.eulerAngles.y);
        Assert.Equal(new Vector3(100f, 400f, 0f), marker.transform.position);
        enemy.position = new Vector3(200f, 0f, 0f);
        Step();
        Assert.Equal(new Vector3(125f, 400f, 0f), marker.transform.position);

        s = NewScene();
        s.player.transform.rotation = Quaternion.Euler(0f, 30f, 0f);
        Accepted(s, OfferFrom(s, 3));
        Step(2);
        Assert.Equal(210f, GameObject.Find("PlaceIndicatorPrefab(Clone)").transform.eulerAngles.y);
    }

    [Fact]
    public void AIMarkers_ParkedOnceTheCharacterDies()
    {
        var s = NewScene();
        var m = (GenericAvoidPoliceMission)Accepted(s, s.missions[1]);
        var marker = Object.FindObjectsOfType<AIMiniMapIndicator>().First(a => a.linkedCharacter == m.enemyList[0]).transform;
        marker.position = Vector3.zero;
        Step();
        Assert.Equal(Vector3.zero, marker.position);
        m.enemyList[0].life = 0f;
        Step();
        Assert.Equal(BasicDefines.TOO_FAR_POSITION, marker.position);
    }

    [Fact]
    public void FollowUI_DrawsItsTwoLabels()
    {
        NewScene();
        Assert.Equal(new[] { "Bear revenge!!", "Basic follow script, with randomized animator.speed to unsync followers" }, EngineHost.Drawn.Take(2));
    }
}
