using System.Collections.Generic;

/// <summary>
/// Told by ReplaySystemController when a new world map replay list has arrived.
/// </summary>
public interface WorldmapReplayListCallback
{
    void updateReplayList(List<WorldMapReplayData> replayList);
}
