/// <summary>
/// The missions that MissionAI runs; Mission3 is the night mission.
/// </summary>
public enum Mission
{
    Mission1,
    Mission2,
    Mission3
}
