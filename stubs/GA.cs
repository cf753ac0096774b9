// Stand-in for the game analytics service (GA): each event is printed instead of sent.
public class GA
{
	public static readonly GA Instance = new GA();

	public void GAEventDialogAdServed() => Send("DialogAdServed");
	public void GAEventStore(string item) => Send("Store:" + item);
	public void GAEventMoreGames() => Send("MoreGames");

	static void Send(string name) => UnityEngine.Debug.Log("[analytics] event " + name);
}
