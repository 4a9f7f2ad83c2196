namespace LR.App
{
	/// <summary>
	/// Configuration of an application, handed by CmdLineApp to its forms.
	/// </summary>
	public class AppConfig
	{
	}
}
