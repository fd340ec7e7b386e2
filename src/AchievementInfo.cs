/// <summary>
/// Holds one achievement's id, percent progress and completed flag, each settable after
/// construction through its public property.
/// </summary>
public class AchievementInfo {
	public AchievementInfo(string id, double progress, bool completed) {
		this.Id = id;
		this.PercentCompleted = progress;
		this.Completed = completed;
	}
	
	public string Id {get; set; }
	
	public double PercentCompleted { get; set; }
	
	public bool Completed { get; set; }
}
