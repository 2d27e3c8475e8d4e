using Sfs2X.Entities.Data;
using Xunit;

public class ReplayTests
{
    [Fact]
    public void ReplayRandomGivesBackWhatTheBattleRecorded()
    {
        var normal = new NormalRandomAdapter();
        var ints = new[] { normal.random(0, 100), normal.random(0, 100), normal.random(5, 9) };
        var floats = new[] { normal.random(0f, 1f), normal.random(2f, 3f) };

        var saved = SFSObject.NewFromJsonData(normal.toSFSObject().ToJson());
        var replay = new ReplayRandomAdapter(saved.GetSFSArray("f"), saved.GetSFSArray("i"));

        Assert.False(replay.isEmpty());
        foreach (var i in ints) Assert.Equal(i, replay.random(0, 100));
        foreach (var f in floats) Assert.Equal(f, replay.random(0f, 1f));
        Assert.True(replay.isEmpty());
    }
}
