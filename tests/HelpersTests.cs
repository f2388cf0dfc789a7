using UnityEngine;
using Xunit;

public class AnimationHelpersTests : GameTest
{
    [Fact]
    public void MakeCircleLaysFourItemsAtQuarterTurns()
    {
        GameObject[] items = new GameObject[4];
        Scene(() =>
        {
            MakeCircle circle = Make("Circle").AddComponent<MakeCircle>();
            for (int i = 0; i < 4; i++) items[i] = Make("item" + i, circle.transform);
            circle.colors = items;
            circle.radiusX = 2f;
            circle.radiusY = 1f;
        });
        Host.Frame();
        Assert.Equal(new Vector3(0, 1, 0), items[0].transform.localPosition);
        Assert.Equal(new Vector3(2, 0, 0), items[1].transform.localPosition);
        Assert.Equal(new Vector3(0, -1, 0), items[2].transform.localPosition);
        Assert.Equal(new Vector3(-2, 0, 0), items[3].transform.localPosition);
        Assert.Equal(new Vector3(0.5f, 0.5f, 1f), items[2].transform.localScale);
    }
}
