using System.Resources;

/// <summary>
/// The translated texts: GetString(key) reads the embedded string table I18nManager.resx.
/// </summary>
public class I18nManager : ResourceManager
{
	public I18nManager() : base("I18nManager", typeof(I18nManager).Assembly)
	{
	}
}
