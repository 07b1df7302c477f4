namespace ImportDiscovery
{
	////////////////////////////////////////////////////////////////////
	/// <summary>
	/// The media the untitled spots come from, by the service's medium ids.
	/// </summary>
	public enum eMedium
	{
		Radio = 1,
		NetworkRadio = 13
	}

	////////////////////////////////////////////////////////////////////
	public enum eLanguage
	{
		English = 1,
		Spanish = 2
	}

	////////////////////////////////////////////////////////////////////
	/// <summary>
	/// The language a spot is marked with; sent to the service as a language code, so it keeps
	/// eLanguage's numbering.
	/// </summary>
	public enum eSkipOption
	{
		English = eLanguage.English,
		Spanish = eLanguage.Spanish
	}
}
