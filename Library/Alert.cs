/// <summary>The same alerts as Alerts.Alert, for pages without "using Alerts;".</summary>
public class Alert : Alerts.Alert
{
}
