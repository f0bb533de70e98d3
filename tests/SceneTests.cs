using UnityEngine;
using VallezaFramework;
using Xunit;
using static Program;

public class SceneTests
{
    public SceneTests()
    {
        BuildScene();
        Play(1);
        Raise("OnInit");
    }

    static bool Shown(string name) => Entity(name).activeSelf;
    static bool Armed(string name) => Entity(name).GetComponent<BoxCollider>().enabled;
    static float Z(string name) => Entity(name).transform.localPosition.z;

    [Fact]
    public void OnInitArmsOnlyTheFirstPart()
    {
        Assert.False(Shown("TypeOfModelA"));
        Assert.True(Shown("hrq_tian"));
        Assert.True(Armed("hrq_fm_pj_4"));
        Click("hrq_fm_pj_1");
        Play(3);
        Assert.False(Armed("hrq_fm_pj_1"));
        Assert.False(Shown("tx8"));
    }

    [Fact]
    public void ClickingTheFirstPartRunsItsSequenceOnceAndThenArmsTheSecond()
    {
        Click("hrq_fm_pj_4");
        Play(1);
        Touch("hrq_fm_pj_4");
        Play(1);
        Assert.Equal(0.839f, Z("hrq_fm_pj_4"), 4);
        Assert.False(Shown("hrq_fam01"));
        Assert.True(Shown("tx1"));
        Assert.False(Shown("tx3"));
        Play(1);
        Assert.True(Shown("tx3"));
        Play(16.875f);
        Assert.False(Armed("hrq_fm_pj_1"));
        Play(0.125f);
        Assert.True(Armed("hrq_fm_pj_1"));
    }

    [Fact]
    public void TouchingTheArmedSecondPartRunsItsEffectsToTheEnd()
    {
        Click("hrq_fm_pj_4");
        Play(20);
        Touch("hrq_fm_pj_1");
        Play(21.75f);
        Assert.False(Shown("tx11"));
        Play(0.125f);
        Assert.True(Shown("tx11"));
        Assert.False(Shown("hrq_fam02"));
    }

    [Fact]
    public void OnEndPartWayPutsTheSceneBackAndCancelsPendingTasks()
    {
        Click("hrq_fm_pj_4");
        Play(10);
        Raise("OnEnd");
        Play(20);
        Assert.True(Shown("TypeOfModelA"));
        Assert.True(Shown("hrq_fam01"));
        Assert.False(Shown("tx4"));
        Assert.False(Shown("tx5"));
        Assert.False(Armed("hrq_fm_pj_1"));
        Assert.Equal(0.6889511f, Z("hrq_fm_pj_4"));
    }

    [Fact]
    public void OnEndDuringTheSpinStopsThePartWhereItIsPutBack()
    {
        Click("hrq_fm_pj_4");
        Play(1);
        Raise("OnEnd");
        Play(2);
        Assert.Equal(0.6889511f, Z("hrq_fm_pj_4"));
    }

    [Fact]
    public void SetZoomFollowParentReachesHiddenParticleSystems()
    {
        Entity("framework").GetComponent<ParticleSystemSceneComponent>().SetZoomFollowParent();
        Assert.Equal(ParticleSystemScalingMode.Hierarchy, Entity("hidden effect").GetComponent<ParticleSystem>().scalingMode);
    }

    [Fact]
    public void ReleasingAProcessRestoresTheStateBeforeItsFirstDisplay()
    {
        var entities = EntityFrameComponent.Instance;
        entities.DisplayEntity("process", true, new[] { "tx1", "hrq_fam01" });
        entities.DisplayEntity("process", false, new[] { "tx1", "hrq_fam01" });
        entities.EntityReleaseProcess("process");
        Assert.False(Shown("tx1"));
        Assert.True(Shown("hrq_fam01"));
    }
}
