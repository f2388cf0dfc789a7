using UnityEngine;
using Xunit;

public class ProgressTests : GameTest
{
    [Fact]
    public void HintPointsAtTheFirstUnfinishedAreaUntilAllAreDone()
    {
        unlockScene areas = null;
        showHint hint = null;
        Scene(() =>
        {
            Scenes.MainCamera();
            areas = Make("Areas").AddComponent<unlockScene>();
            areas.IsWorkDone = new bool[2];
            hint = Make("Hint").AddComponent<showHint>();
            (hint.Hand, hint.unlcScene, hint.timeDelay, hint.position) = (Make("HintHand"), areas.gameObject, 1f, new[] { new Vector2(-2, 1), new Vector2(2, -1) });
            hint.Hand.SetActive(false);
        });
        Host.Frames(61);
        Assert.True(hint.Hand.activeSelf);
        Assert.Equal(new Vector3(-2, 1, 0), hint.transform.position);
        Tap(new Vector3(5, 3, 0));
        Assert.False(hint.Hand.activeSelf);

        areas.UpdateStatus(0);
        Host.Frames(61);
        Assert.Equal(new Vector3(2, -1, 0), hint.transform.position);
        areas.UpdateStatus(1);
        hint.Hand.SetActive(false);
        Host.Frames(65);
        Assert.True(showHint.Iscomplete);
        Assert.False(areas.IsWorkDone[0] || areas.IsWorkDone[1]);
        areas.UpdateStatus(0);
        areas.UpdateStatus(1);
        Host.Frame();
        Assert.True(areas.IsWorkDone[0]);
        Host.Frames(70);
        Assert.False(hint.Hand.activeSelf);
    }

    [Fact]
    public void AllTaskUnlocksAStageOnceAllItsTasksAreDone()
    {
        GameObject next = null;
        AllTask.checkUpTask[0] = true;
        Scene(() =>
        {
            next = Make("NextLevel");
            Make("Tasks").AddComponent<AllTask>().nextLevel = next;
            UnlockedArray items = Make("Items").AddComponent<UnlockedArray>();
            items.Heal = new[] { 1 };
        });
        Assert.False(AllTask.checkUpTask[0] || next.activeSelf);
        for (int i = 0; i < 3; i++) AllTask.mamaCareTask[i] = true;
        Host.Frame();
        Assert.False(next.activeSelf);
        AllTask.mamaCareTask[3] = true;
        Host.Frame();
        Assert.True(next.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("Level2"));
        Assert.Equal(new[] { 1 }, (int[])UnlockedArray.ItemsList[UnlockedArray.ItemsList.Count - 4]);
    }
}
