/// <summary>Counts the requests waiting for their reply, while the network spinner would show.</summary>
public class WaitNetworkManager
{
    static WaitNetworkManager _instance = new WaitNetworkManager();
    public static WaitNetworkManager Get { get { return _instance; } }

    int WaitCount = 0;

    public void Show() { WaitCount++; }

    public void Hide()
    {
        if (WaitCount > 0)
            WaitCount--;
    }

    /// <summary>Hides the spinner whatever is still waiting.</summary>
    public void HideForce() { WaitCount = 0; }
}
